/*
 * Waits for a press of upgradeButton when it is active and otherwise sends EndGuide at once.
 * Either way, the action finishes immediately. A later press sends NextStep, deactivates the
 * optional object and, a frame after that, removes the listener.
 */
using UnityEngine;
using System.Collections;

namespace HutongGames.PlayMaker.Actions
{
     [ActionCategory(ActionCategory.GUI)]
    public class NGUIPressSpecificButton : FsmStateAction
    {
        public UIButton upgradeButton;
        public UIButton freeButton;

        public FsmGameObject deactivateStateOnPress;

        public FsmEvent NextStep;
        public FsmEvent EndGuide;

        public override void OnEnter()
        {
            // activeSelf reads only the button's own active flag, not whether its parents are
            // active.
            if (upgradeButton.gameObject.activeSelf)
            {
                EventDelegate.Add(upgradeButton.onClick, new EventDelegate.Callback(ButtonPressed));   
            }
            else
            {
                Fsm.Event(EndGuide);
            }

            Finish();
        }

        public void ButtonPressed()
        {
            GameManager.Instance.StartCoroutine(IButtonPressed());
        }

        IEnumerator IButtonPressed()
        {
            yield return new WaitForEndOfFrame();
            Fsm.Event(NextStep);
            if (deactivateStateOnPress != null) { NGUITools.SetActive(deactivateStateOnPress.Value, false); }
            yield return new WaitForEndOfFrame();
            // A new delegate for the same callback is used to remove the one added in OnEnter.
            EventDelegate.Remove(upgradeButton.onClick, new EventDelegate.Callback(ButtonPressed));
        }
    }
}
