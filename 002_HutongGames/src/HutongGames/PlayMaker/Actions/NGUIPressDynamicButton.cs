/*
 * Hooks the click of the first UIButton found under the active onboarding guide's target tile,
 * then finishes at once. The listener stays attached after the state moves on. A click sends
 * buttonPressed, deactivates deactivateStateOnPress and then removes the listener.
 */
using UnityEngine;
using System.Collections;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GUI)]
    public class NGUIPressDynamicButton : FsmStateAction
    {
        public GameObject gameobj;
        public UIButton button;

        public FsmGameObject deactivateStateOnPress;
        
        public FsmEvent buttonPressed;

        public override void OnEnter()
        {
            // The four guide checks run in order and each overwrites gameobj, so train wins over
            // research, which wins over upgrade, which wins over build. If none is active, gameobj
            // keeps its existing value.
            if (GameManager.Instance.uiScripts.uiOnboardingHolder.buildGuide.gameObject.activeSelf)
            {
                gameobj = GameManager.Instance.uiScripts.uiOnboardingHolder.buildGuide.targetTile.gameObject;
            }

            if (GameManager.Instance.uiScripts.uiOnboardingHolder.upgradeGuide.gameObject.activeSelf)
            {
                gameobj = GameManager.Instance.uiScripts.uiOnboardingHolder.upgradeGuide.targetTile.gameObject;
            }

            if (GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.gameObject.activeSelf)
            {
                gameobj = GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.targetTile.gameObject;
            }

            if (GameManager.Instance.uiScripts.uiOnboardingHolder.trainGuide.gameObject.activeSelf)
            {
                gameobj = GameManager.Instance.uiScripts.uiOnboardingHolder.trainGuide.targetTile.gameObject;
            }

            button = gameobj.GetComponentInChildren<UIButton>();
            EventDelegate.Add(button.onClick, new EventDelegate.Callback(ButtonPressed));
            // Finishing right away does not detach the listener; it is removed only in
            // IButtonPressed after a click.
            Finish();
        }

        public void ButtonPressed()
        {
            // The coroutine runs on GameManager.Instance, not through this action.
            GameManager.Instance.StartCoroutine(IButtonPressed());
        }

        IEnumerator IButtonPressed()
        {
            yield return new WaitForEndOfFrame();
            Fsm.Event(buttonPressed);
            if (deactivateStateOnPress != null) { NGUITools.SetActive(deactivateStateOnPress.Value, false); }
            yield return new WaitForEndOfFrame();
            EventDelegate.Remove(button.onClick, new EventDelegate.Callback(ButtonPressed));
        }
    }
}
