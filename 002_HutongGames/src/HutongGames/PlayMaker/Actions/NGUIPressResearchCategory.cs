/*
 * Points the player at the research category button for the active research guide. It hooks that
 * button's click, frames it with four collider widgets and an arrow, and finishes at once. The
 * anchoring coroutines run on GameManager.Instance and complete at the end of the frame. A click
 * sends buttonPressed and later removes the listener. If the guide's researchID is NONE, the guide
 * is hidden instead, and Finish is called in either case.
 */
using UnityEngine;
using System.Collections;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GUI)]
    public class NGUIPressResearchCategory : FsmStateAction
    {
        public GameObject parent;
        public GameObject child;
        public GameObject arrow;

        public FsmGameObject deactivateStateOnPress;
        public FsmEvent buttonPressed;

        [Header("Colliders")]
        public UIWidget left;
        public UIWidget right;
        public UIWidget bottom;
        public UIWidget top;

        UIButton button;

        public override void OnEnter()
        {
            if (GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.gameObject.activeSelf)
            {
                if (GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.researchID != ResearchTypes.Type.NONE)
                {
                    // The category string is also the child's name under parent, so Find must
                    // succeed or gameObject access fails.
                    string _key = ResearchTypes.GetCategoryString(GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.researchID);

                    child = parent.transform.Find(_key).gameObject;
                    button = child.GetComponent<UIButton>();
                    EventDelegate.Add(button.onClick, new EventDelegate.Callback(ButtonPressed));
                    ShowArrow();
                }
                else
                {
                    GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.gameObject.SetActive(false);
                }
            }
            Finish();
        }
                
        /// <summary>
        /// Unlike the list-scrolling version, this shows the arrow before it is positioned and only
        /// checks arrow for null, so child must already be set.
        /// </summary>
        void ShowArrow()
        {
            if (arrow == null)
                return;

            GameManager.Instance.StartCoroutine(SetCollidersAnchors());

            arrow.SetActive(true);
            // An entry below local y -350 gets a down arrow above it; otherwise an up arrow below
            // it.
            if (child.transform.localPosition.y < -350f)
            {
                arrow.GetComponent<UISprite>().spriteName = "arrow_down";
                GameManager.Instance.StartCoroutine(SetArrowPosition(false, () =>
                {
                    arrow.SetActive(true);
                }));
            }
            else
            {
                arrow.GetComponent<UISprite>().spriteName = "arrow_up";
                GameManager.Instance.StartCoroutine(SetArrowPosition(true, () =>
                {
                    arrow.SetActive(true);
                }));
            }
        }

        IEnumerator SetArrowPosition(bool isUp, System.Action onCompleted)
        {
            yield return new WaitForEndOfFrame();

            UISprite arrowSprite = arrow.GetComponent<UISprite>();
            UIWidget childWidget = child.GetComponent<UIWidget>();
            // Example: child width 300 and arrow width 100 give 100, so the arrow is centred on
            // the child.
            int anchorLength = childWidget.width / 2 - arrowSprite.width / 2;

            arrowSprite.leftAnchor.target = child.transform;
            arrowSprite.rightAnchor.target = child.transform;
            arrowSprite.leftAnchor.absolute = anchorLength;
            arrowSprite.rightAnchor.absolute = -anchorLength;
            arrowSprite.topAnchor.target = child.transform;
            arrowSprite.bottomAnchor.target = child.transform;
            // Down: both vertical anchors sit on the child's top edge, spanning 126 units above.
            // Up: both sit on its bottom edge, spanning 126 units below.
            arrowSprite.topAnchor.relative = isUp ? 0 : 1;
            arrowSprite.bottomAnchor.relative = isUp ? 0 : 1;
            arrowSprite.topAnchor.absolute = isUp ? 0 : 126;
            arrowSprite.bottomAnchor.absolute = isUp ? -126 : 0;
            arrowSprite.ResetAndUpdateAnchors();

            if (onCompleted != null)
                onCompleted();
        }

        IEnumerator SetCollidersAnchors()
        {
            yield return new WaitForEndOfFrame();

            // Puts left to the child's left, right to its right, bottom below it and top above it,
            // framing the button.
            left.rightAnchor.target = child.transform;
            left.rightAnchor.absolute = 0;
            left.rightAnchor.relative = 0;
            right.leftAnchor.target = child.transform;
            right.leftAnchor.absolute = 0;
            right.leftAnchor.relative = 1;
            bottom.topAnchor.target = child.transform;
            bottom.topAnchor.absolute = 0;
            bottom.topAnchor.relative = 0;
            top.bottomAnchor.target = child.transform;
            top.bottomAnchor.absolute = 0;
            top.bottomAnchor.relative = 1;
            left.ResetAndUpdateAnchors();
            right.ResetAndUpdateAnchors();
            bottom.ResetAndUpdateAnchors();
            top.ResetAndUpdateAnchors();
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

            // button is null when the guide was inactive or researchID was NONE, so the removal is
            // skipped then.
            if (button != null)
                EventDelegate.Remove(button.onClick, new EventDelegate.Callback(ButtonPressed));
        }

    }
}
