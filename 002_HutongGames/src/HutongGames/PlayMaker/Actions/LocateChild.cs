/*
 * Guides the player to one entry in a scrollable onboarding list, then frames that entry and
 * forwards its click to the state machine. OnEnter checks which guide is active (build, train or
 * research) and picks the category container (directParent), the target entry (child), its button
 * and the scroll distance (scrollOffset). OnUpdate scrolls the list each frame until that distance
 * is reached. It then finishes the action and calls ShowArrow, which anchors the four collider
 * widgets and the arrow to the entry after the frame ends. A click on the entry sends
 * buttonPressed and unhooks the listener.
 */
using UnityEngine;
using System.Collections;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.GUI)]
    public class LocateChild : FsmStateAction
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
        UIScrollView scrollView;
        /// <summary>
        /// Distance the list must scroll before the target counts as reached; HandleScroll stops
        /// once clipOffset.y drops below its negative. It is set by one of the GetOffset methods.
        /// </summary>
        float scrollOffset;

        /// <summary>
        /// The container under parent that holds the target entries: "Troop Listing",
        /// "Urban"/"Rural" or the research category. GetOffsetTrain and GetOffsetBuild read
        /// cellHeight from its UIGrid.
        /// </summary>
        GameObject directParent;

        string troopName;

        public override void OnEnter()
        {
            // The arrow stays hidden until SetArrowPosition has anchored it to the target.
            arrow.SetActive(false);
            scrollView = parent.GetComponent<UIScrollView>();
            // The three guide checks are separate ifs, not else-ifs, so if several guides are
            // active, each setup runs and the last one's child, button and offset are kept.
            if (GameManager.Instance.uiScripts.uiOnboardingHolder.buildGuide.gameObject.activeSelf)
                SetForBuild();
            if (GameManager.Instance.uiScripts.uiOnboardingHolder.trainGuide.gameObject.activeSelf)
            {
                directParent = parent.transform.Find("Troop Listing").gameObject;
                SetForTrain();
            }
            if (GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.gameObject.activeSelf)
            {
                directParent = parent.transform.Find(ResearchTypes.GetCategoryString(GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.researchID)).gameObject;

                SetForResearch();
            }
        }
        public override void OnUpdate()
        {
            if (scrollView != null)
            {
                HandleScroll();
            }
        }

        void HandleScroll()
        {
            // Each frame scrolls by a delta proportional to frame time, so the scroll speed does
            // not depend on frame rate.
            scrollView.Scroll(Time.deltaTime * -3.0f);
            // Example: with scrollOffset 610, the list keeps scrolling until clipOffset.y goes
            // below -610.
            if (scrollView.panel.clipOffset.y < -scrollOffset)
            {
                Finish();
                // Scroll(0) is called after Finish to stop further movement before the arrow is
                // placed.
                scrollView.Scroll(0.0f);
                ShowArrow();
            }
        }

        void SetForTrain()
        {
            int tier = GameManager.Instance.uiScripts.uiOnboardingHolder.trainGuide.troopTier;
            int type = GameManager.Instance.uiScripts.uiOnboardingHolder.trainGuide.troopType;
            // Tier 2, type 1 gives "Troop Tier: 2 Type: 1", the exact child name GetTrainChild
            // waits for.
            troopName = "Troop Tier: " + tier + " Type: " + type;

            if (parent != null)
            {
                scrollOffset = GetOffsetTrain(directParent, tier);
                StartCoroutine(GetTrainChild());
            }
        }

        IEnumerator GetTrainChild()
        {
            // A Transform converts to false while Find returns null, so this polls every frame
            // until an entry with troopName exists. Until then, child stays unset, and ShowArrow
            // returns early if scrolling ends first.
            yield return new WaitUntil(() => { return directParent.transform.Find(troopName); });

            child = directParent.transform.Find(troopName).gameObject;
            button = child.GetComponent<UIButton>();
            EventDelegate.Add(button.onClick, new EventDelegate.Callback(ButtonPressed));
        }

        float GetOffsetTrain(GameObject currentParent, int index)
        {
            float offset = 0f;
            float cellHeight = currentParent.GetComponent<UIGrid>().cellHeight;
            // Example: tier 5 with cellHeight 200 gives i = 3, so the offset is 600 - 50 + 60 =
            // 610.
            int i = index - 2;
            offset = (i * cellHeight) - (cellHeight * 0.25f) + 60f;
            return offset;
        }

        void SetForBuild()
        {
            string _key = GameManager.Instance.uiScripts.uiOnboardingHolder.buildGuide.buildingName;

            int key_position = 0;
            if (parent != null)
            {
                // The building key is lowercased only for the urban check; the name match below
                // uses the original case.
                if (BuildingsTypes.IsUrban(_key.ToLower()))
                {
                    directParent = parent.transform.Find("Urban").gameObject;
                }
                else
                {
                    directParent = parent.transform.Find("Rural").gameObject;
                }

                if (directParent != null)
                {
                    // Every matching name overwrites _key and key_position, so the last match
                    // wins. key_position is one-based; if nothing matches it stays 0 and _key
                    // keeps the guide's building name.
                    for (int i = 0; i < directParent.transform.childCount; i++)
                    {
                        GameObject obj = directParent.transform.GetChild(i).gameObject;
                        if (obj.name.Contains(_key))
                        {
                            _key = obj.name;
                            key_position = i + 1;
                        }
                    }

                    scrollOffset = GetOffsetBuild(directParent, key_position);

                    child = directParent.transform.Find(_key).gameObject;
                    button = child.GetComponent<UIButton>();
                    EventDelegate.Add(button.onClick, new EventDelegate.Callback(ButtonPressed));
                }
            }
        }

        float GetOffsetBuild(GameObject currentParent, int index)
        {
            float offset = 0f;
            float cellHeight = currentParent.GetComponent<UIGrid>().cellHeight;
            // Example: position 6 with cellHeight 100 gives i = 2, so the offset is 200 - 75 + 90
            // = 215.
            int i = index - 4;
            offset = (i * cellHeight) - (cellHeight * 0.75f) + 90f;

            return offset;
        }

        void SetForResearch()
        {
            ResearchTypes.Type researchType = GameManager.Instance.uiScripts.uiOnboardingHolder.researchGuide.researchID;
            int _key = 0;
            int key_position = 0;
            if (directParent != null)
            {
                // Unlike the build loop, this stops at the first entry whose researchType matches,
                // and key_position here is zero-based.
                for (int i = 0; i < directParent.transform.childCount; i++)
                {
                    UIResearchItem itemObj = directParent.transform.GetChild(i).gameObject.GetComponent<UIResearchItem>();
                    if (itemObj != null && researchType == itemObj.researchType)
                    {
                        // The offset comes from the number before the first '.' in the entry's
                        // name, not from its sibling position. A name that does not start with a
                        // number makes Convert.ToInt32 throw.
                        _key = System.Convert.ToInt32(itemObj.name.Split('.')[0]);
                        key_position = i;
                        break;
                    }
                }

                scrollOffset = GetOffsetResearch(directParent, _key);

                // If nothing matched, _key and key_position stay 0, so the first child is chosen.
                // The offset then is -203 - 152.25 + 90 = -265.25.
                child = directParent.transform.GetChild(key_position).gameObject;
                button = child.GetComponent<UIButton>();
                EventDelegate.Add(button.onClick, new EventDelegate.Callback(ButtonPressed));
            }
        }

        float GetOffsetResearch(GameObject currentParent, int index)
        {
            float offset = 0f;
            int cellHeight = 203;
            // Uses a fixed cell height of 203 instead of a UIGrid. Example: index 3 gives 406 -
            // 152.25 + 90 = 343.75.
            offset = ((index - 1) * cellHeight) - (cellHeight * 0.75f) + 90f;

            return offset;
        }

        void ShowArrow()
        {
            if (arrow == null || child == null)
                return;

            StartCoroutine(SetCollidersAnchors());

            // An entry below local y -350 gets a down arrow placed above it; any other entry gets
            // an up arrow placed below it.
            if (child.transform.localPosition.y < -350f)
            {
                arrow.GetComponent<UISprite>().spriteName = "arrow_down";
                StartCoroutine(SetArrowPosition(false, () =>
                {
                    arrow.SetActive(true);
                }));
            }
            else
            {
                arrow.GetComponent<UISprite>().spriteName = "arrow_up";
                StartCoroutine(SetArrowPosition(true, () =>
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
            // This centres the arrow horizontally on the entry. Example: entry width 300 and arrow
            // width 100 give 150 - 50 = 100 on each side.
            int anchorLength = childWidget.width / 2 - arrowSprite.width / 2;

            arrowSprite.leftAnchor.target = child.transform;
            arrowSprite.rightAnchor.target = child.transform;
            arrowSprite.leftAnchor.absolute = anchorLength;
            arrowSprite.rightAnchor.absolute = -anchorLength;
            arrowSprite.topAnchor.target = child.transform;
            arrowSprite.bottomAnchor.target = child.transform;
            // Down case: both vertical anchors are on the entry's top edge, 126 units apart, above
            // it. Up case: both are on its bottom edge, spanning 126 units below it.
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

            // Places left to the left of the entry, right to its right, bottom below it and top
            // above it, leaving the entry itself as the opening between them.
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
            // The coroutine runs on GameManager.Instance rather than through this action's
            // StartCoroutine.
            GameManager.Instance.StartCoroutine(IButtonPressed());
        }

        IEnumerator IButtonPressed()
        {
            yield return new WaitForEndOfFrame();
            Fsm.Event(buttonPressed);
            if (deactivateStateOnPress != null) { NGUITools.SetActive(deactivateStateOnPress.Value, false); }
            yield return new WaitForEndOfFrame();
            // Removal happens a frame after the event is sent and the object deactivated. A new
            // delegate for the same callback is used to remove the one added during setup.
            EventDelegate.Remove(button.onClick, new EventDelegate.Callback(ButtonPressed));
        }

    }
}
