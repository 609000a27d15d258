/*
 * Hooks the click of the monster stored in Game.Instance.ClosestLowLevelMonster, which
 * NGUICenterOnMonster sets, so that lookup must run first. A click sends buttonPressed and
 * deactivates the optional object. The listener is removed a frame later.
 */
using UnityEngine;
using System.Collections;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GUI)]
    public class NGUIPressMonster : FsmStateAction
    {
        UIModalButton but;

        public FsmGameObject deactivateStateOnPress;
        public FsmEvent buttonPressed;

        public override void OnEnter()
        {
            // Requires ClosestLowLevelMonster to be set and to carry a UIModalButton.
            but = Game.Instance.ClosestLowLevelMonster.gameObject.GetComponent<UIModalButton>();
            EventDelegate.Add(but.onClick, new EventDelegate.Callback(ButtonPressed));
            Finish();
        }


        public void ButtonPressed()
        {
            GameManager.Instance.StartCoroutine(IButtonPressed());
        }

        IEnumerator IButtonPressed()
        {
            yield return new WaitForEndOfFrame();
            Fsm.Event(buttonPressed);
            if (deactivateStateOnPress != null) { NGUITools.SetActive(deactivateStateOnPress.Value, false); }
            yield return new WaitForEndOfFrame();
            EventDelegate.Remove(but.onClick, new EventDelegate.Callback(ButtonPressed));
        }
    }
}
