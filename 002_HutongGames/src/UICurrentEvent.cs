/*
 * Builds and keeps current a scrolling NGUI screen for one game event, which can be a
 * kingdom-versus-kingdom event, a user event, an alliance event or a world-domination event.
 * OpenEvent stores the event. OnEnable then stacks block instances in the scroll view
 * (SetupVisuals), fills them from the event's data (UpdateEventDisplay, which calls
 * UpdateEventDisplaySelected once per section), and starts a ticker once per second. A
 * world-domination event first waits for the world map to move to its current round. GameManager
 * notifications refresh the points and flag count, and every refresh schedules a delayed
 * re-layout. Each block gets button callbacks that open prize, member or how-it-works windows, fed
 * with the event-detail object for that section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class UICurrentEvent : MonoBehaviour
{
    /// <summary>
    /// Its scrollView is set to scrollView both at enable and in SetupVisuals, so drags on this
    /// surface move this screen's list.
    /// </summary>
    public UIDragScrollView scrolViewDrag;
    public UIScrollView scrollView;

    /// <summary>
    /// Shown by OnOpenAllianceMembersAllianceKind after the shared leaderboard-prize window has
    /// been given the event details.
    /// </summary>
    [Header("Windows")]
    public UIGameEventAllianceMembers eventAllianceMembers;
    /// <summary>
    /// Both how-it-works windows receive the whole event through PickEvent just before they are
    /// shown, so they hold no state between openings.
    /// </summary>
    public UIGameEventHowItWorks kvkEventHowItWorks;
    public UIGameEventHowItWorks worldDominationEventHowItWorks;

    /// <summary>
    /// Every prefab below is instantiated through AddAnchoredChild, so each prefab root must carry
    /// a UIGameEventBlock as well as the component named by its field type.
    /// </summary>
    [Header("Components")]
    public UIGameEventDescription eventTitlePrefab;
    public UIGameEventDescription eventDifficultyPrefab;
    public UIGameEventHeader eventHeaderPrefab;
    public UIGameEventDescription eventHowItWorksPrefab;
    public UIGameEventPoints eventPointsPrefab;
    public UIGameEventTimer eventTimerPrefab;
    public UIGameEventScorePoints scorePointsPrefab;
    public UIGameEventPrizes eventPrizesPrefab;
    /// <summary>
    /// Both fields share one component type. The leaders prefab fills the ranking rows, and the
    /// participation prefab fills the alliance-member rows built by IGetEventsMembers.
    /// </summary>
    public UIGameEventEventLeaders eventLeadersPrizesPrefab;
    public UIGameEventEventLeaders eventAllianceParticipationPrefab;

    /// <summary>
    /// Used only for world-domination events.
    /// </summary>
    [Header("Components - World Map")]
    public UIGameEventMapInfo eventWDGoToMapPrefab;
    /// <summary>
    /// UpdateTimer casts this prefab's timer to UIGameEventTimerWD, so the prefab must carry that
    /// subclass.
    /// </summary>
    public UIGameEventTimer eventTimerWDPrefab;
    public UIGameEventPrizesWinnersWD eventPrizesWDWinnersPrefab;
    public UIGameEventDescription eventHowItWorksWDPrefab;
    public UIGameEventRegionsStatus regionsStatusPrefab;
    public UIGameEventPointsCategory scorePointsCategoryPrefab;

    /// <summary>
    /// Live instances created by SetupVisuals. They are reassigned only when SetupVisuals creates
    /// the matching block again, so a field can still point at an instance from an earlier build.
    /// </summary>
    private UIGameEventDescription eventTitleComponent;
    private UIGameEventDescription eventDifficultyComponent;
    private UIGameEventDescription howItWorksComponent;
    private UIGameEventHeader eventHeaderComponent;
    private UIGameEventTimer eventTimerComponent;
    private UIGameEventScorePoints scorePointsComponent;


    /// <summary>
    /// Single is the solo section of a KvK event and the only section of user, alliance and
    /// world-domination events.
    /// </summary>
    private UIGameEventPoints eventPointsComponentSingle;
    private UIGameEventPrizes eventPrizesComponentSingle;
    private UIGameEventEventLeaders eventLeadersPrizesComponentSingle;

    /// <summary>
    /// Additional is the alliance section of a KvK event. For world domination, only the leaders
    /// field is used, for the losers ranking.
    /// </summary>
    private UIGameEventPoints eventPointsComponentAdditional;
    private UIGameEventPrizes eventPrizesComponentAdditional;
    private UIGameEventEventLeaders eventLeadersPrizesComponentAdditional;

    /// <summary>
    /// Created only for alliance events and KvK events with alliance participation. These are the
    /// same cases in which UpdateEventDisplaySelected runs with isUserKind false and starts
    /// IGetEventsMembers, which fills it.
    /// </summary>
    private UIGameEventEventLeaders membersParticipationComponent;

    private UIGameEventPointsCategory eventScorePointsCategory;
    private UIGameEventMapInfo wdGoToMapComponent;
    private UIGameEventRegionsStatus regionsStatusComponent;
    private UIGameEventPrizesWinnersWD eventPrizesComponentWinnersWD;

    /// <summary>
    /// Set by OpenEvent. Every method below branches on its GameEventType and casts it to the
    /// matching subclass.
    /// </summary>
    private GameEvent activeEvent;
    /// <summary>
    /// Recomputed as UTC plus Game.Instance.TimeOffset each time it is used, so it tracks the
    /// game's clock rather than the device's.
    /// </summary>
    private DateTime currentTime;

    #region unity methods
    /// <summary>
    /// Only stores the event. The screen is built in OnEnable, so call this before activating the
    /// object; calling it on an already active screen rebuilds nothing until the next enable.
    /// </summary>
    public void OpenEvent(GameEvent _activeEvent)
    {
        activeEvent = _activeEvent;
    }
    void OnEnable()
    {
        // Building first means the handlers added next find the blocks already created (or, for
        // world domination, still pending) when they first fire.
        CallMethodsOnEnable();
        // These are static events, so each += here is paired with -= in OnDisable. Without that
        // pairing, every re-enable would add another handler, and a disabled screen would keep
        // reacting.
        GameManager.UpdateEventPoints += UpdateEventDisplay;
        GameManager.UpdateFlags += UpdateFlags;
    }

    void OnDisable()
    {
        // Stops the ticker started by CallMethodsOnEnable or by a round change; the name string
        // must match the method name exactly.
        CancelInvoke("UpdateTimer");
        GameManager.UpdateEventPoints -= UpdateEventDisplay;
        GameManager.UpdateFlags -= UpdateFlags;
    }
    #endregion

    #region initialize visuals 
    /// <summary>
    /// Initializes all necessary UI elements for desired event
    /// </summary>
    private void CallMethodsOnEnable()
    {
        // Reassigned on every enable as well as in SetupVisuals, so the drag target is correct
        // even before any block exists.
        scrolViewDrag.scrollView = scrollView;
        // A null activeEvent fails this type test and goes down the plain path.
        if (activeEvent is WorldDominationEvent)
        {
            WorldDominationEvent _ev = (WorldDominationEvent)activeEvent;
            // The build, refresh and ticker wait until the world map has moved to the event's
            // current round. The status passed to the callback is not checked here, so the screen
            // builds either way.
            GameManager.Instance.uiScripts.uiWorldMap.GoToRound(_ev, (status) =>
            {
                SetupVisuals();
                UpdateEventDisplay();
                // The first tick comes after 0.001 s, then one every second. Because this sits
                // inside the callback, no ticker runs before the map callback fires.
                InvokeRepeating("UpdateTimer", 0.001f, 1.0f);
            });
        }
        else
        {
            SetupVisuals();
            UpdateEventDisplay();
            InvokeRepeating("UpdateTimer", 0.001f, 1.0f);
        }
    }
    #endregion

    #region button actions
    /// <summary>
    /// Invoked by event or "Learn More" button of leaders row
    /// </summary>
    private void OnOpenLeaderboardPrizesUserKind()
    {
        // Picks the ranking data for the user-kind (solo) view. Only KvK events keep separate solo
        // and alliance details; every other kind passes its single Details object.
        GameEventComponent details = null;

        switch (activeEvent.GameEventType)
        {
            case GameEvent.EventType.KVKEvent:
                details = ((KvKGameEvent)activeEvent).SoloDetails;
                break;
            case GameEvent.EventType.UserEvent:
                details = ((UserGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.AllianceEvent:
                details = ((AllianceGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.WorldDomination:
                details = ((WorldDominationEvent)activeEvent).Details;
                break;
        }

        // An event type outside the four cases, or an event without details, leaves details null,
        // and nothing opens.
        if (details == null)
        {
            return;
        }

        UIGameEventLeaderboardPrizes prizeWindow =
                GameManager.Instance.uiWindows.eventPrizes.GetComponent<UIGameEventLeaderboardPrizes>();
        // The true flag is what separates this call from the alliance-kind handler, which passes
        // the same window false.
        prizeWindow.PickEvent(activeEvent.GameEventType, details, true);
        prizeWindow.DisplayPrizes(false);
    }

    /// <summary>
    /// Invoked by alliance button or "Learn More" button of leaders row
    /// </summary>
    private void OnOpenLeaderboardPrizesAllianceKind()
    {
        GameEventComponent details = null;

        // Mirrors OnOpenLeaderboardPrizesUserKind except that a KvK event supplies
        // AllianceDetails, and the window is picked with false.
        switch (activeEvent.GameEventType)
        {
            case GameEvent.EventType.KVKEvent:
                details = ((KvKGameEvent)activeEvent).AllianceDetails;
                break;
            case GameEvent.EventType.UserEvent:
                details = ((UserGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.AllianceEvent:
                details = ((AllianceGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.WorldDomination:
                details = ((WorldDominationEvent)activeEvent).Details;
                break;
        }

        if (details == null)
        {
            return;
        }

        UIGameEventLeaderboardPrizes prizeWindow =
                GameManager.Instance.uiWindows.eventPrizes.GetComponent<UIGameEventLeaderboardPrizes>();
        prizeWindow.PickEvent(activeEvent.GameEventType, details, false);
        prizeWindow.DisplayPrizes(false);
    }

    /// <summary>
    /// Invoked by alliance members button
    /// </summary>
    private void OnOpenAllianceMembersAllianceKind()
    {
        GameEventComponent details = null;

        switch (activeEvent.GameEventType)
        {
            case GameEvent.EventType.KVKEvent:
                details = ((KvKGameEvent)activeEvent).AllianceDetails;
                break;
            case GameEvent.EventType.UserEvent:
                details = ((UserGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.AllianceEvent:
                details = ((AllianceGameEvent)activeEvent).Details;
                break;
            case GameEvent.EventType.WorldDomination:
                details = ((WorldDominationEvent)activeEvent).Details;
                break;
        }

        if (details == null)
        {
            return;
        }

        //Alliance member window relies on leader prize component
        UIGameEventLeaderboardPrizes prizeWindow =
                GameManager.Instance.uiWindows.eventPrizes.GetComponent<UIGameEventLeaderboardPrizes>();
        // Only prepares the shared prize window with the alliance-kind details. Unlike the
        // leaderboard handlers, this does not call DisplayPrizes and shows the members window
        // instead.
        prizeWindow.PickEvent(activeEvent.GameEventType, details, false);

        UIWindow.Show(eventAllianceMembers.GetComponent<UIPanel>(), false);
    }

    private void OnOpenLeaderboardPrizesWorldDominationWinners()
    {
        GameEventComponent details = null;
        // A direct cast with no type check. This handler is wired only in the world-domination
        // branch of UpdateEventDisplay, so any other event type would throw here.
        details = ((WorldDominationEvent)activeEvent).Details;
        if (details == null)
        {
            return;
        }

        UIGameEventLeaderboardPrizes prizeWindow =
                GameManager.Instance.uiWindows.eventPrizes.GetComponent<UIGameEventLeaderboardPrizes>();
        // The winners and losers handlers differ only in the flag passed here (true here, false
        // there) and in the argument to DisplayPrizes (false here, true there).
        prizeWindow.PickEventWorldDomination(activeEvent.GameEventType, details, true);
        prizeWindow.DisplayPrizes(false);
    }

    private void OnOpenLeaderboardPrizesWorldDominationLosers()
    {
        GameEventComponent details = null;
        details = ((WorldDominationEvent)activeEvent).Details;
        if (details == null)
        {
            return;
        }

        UIGameEventLeaderboardPrizes prizeWindow =
                GameManager.Instance.uiWindows.eventPrizes.GetComponent<UIGameEventLeaderboardPrizes>();
        // Same details as the winners view, with both flags inverted.
        prizeWindow.PickEventWorldDomination(activeEvent.GameEventType, details, false);
        prizeWindow.DisplayPrizes(true);
    }

    private void OnOpenKvKHowItWorks()
    {
        // Wired to the KvK how-it-works block; the world-domination variant below targets its own
        // window.
        kvkEventHowItWorks.PickEvent(activeEvent);
        UIWindow.Show(kvkEventHowItWorks.GetComponent<UIPanel>(), false);
    }

    private void OnOpenWorldDominationHowItWorks()
    {
        worldDominationEventHowItWorks.PickEvent(activeEvent);
        UIWindow.Show(worldDominationEventHowItWorks.GetComponent<UIPanel>(), false);
    }

    private void WorldDominationGoToMap()
    {
        // The world map must hold the event before its window is shown, so these two calls keep
        // this order.
        GameManager.Instance.uiScripts.uiWorldMap.SetActiveEvent((WorldDominationEvent)activeEvent);
        UIWindow.Show(GameManager.Instance.uiWindows.uiWorldMap, true);

    }
    private void OnGoToOtherKingdom()
    {
        // Centre coordinates are truncated to int. The kingdom goes through GetDisplayKingdomId,
        // as in the header text built by UpdateEventDisplay, so the map receives the same id the
        // button names.
        GameManager.Instance.GoToMapCoordinates((int)WarZone.GetCenterDisplayCoordinates().x,
                                                (int)WarZone.GetCenterDisplayCoordinates().y,
                                                Game.Instance.Kingdoms.GetDisplayKingdomId(((KvKGameEvent)activeEvent).OtherKingdom));
    }
    #endregion

    #region inner methods
    private void SetupVisuals()
    {
        // Removes every block left by a previous build before stacking new ones.
        ClearList(scrollView.gameObject);
        scrolViewDrag.scrollView = scrollView;
        // localCorners[2] is the panel's top-right corner, so stacking starts at the panel's top
        // edge. The value is passed by reference into each SetLayout, which moves it on for the
        // next block.
        float lastHeigth = scrollView.GetComponent<UIPanel>().localCorners[2].y;

        // The old blocks are already cleared, so a missing event leaves an empty list.
        if (activeEvent == null)
        {
            return;
        }

        // The order of AddAnchoredChild calls in each case is the on-screen order. AfterRearrange
        // repeats the same order for the same fields, so a block added, removed or moved here must
        // be changed there too.
        switch (activeEvent.GameEventType)
        {
            case GameEvent.EventType.KVKEvent:
                {
                    eventTitleComponent = AddAnchoredChild(eventTitlePrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();

                    // The difficulty block is optional in every event kind. Later code tests its
                    // field for null rather than re-reading DifficultyTitle.
                    if (!string.IsNullOrEmpty(activeEvent.DifficultyTitle))
                    {
                        eventDifficultyComponent = AddAnchoredChild(eventDifficultyPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    }

                    eventHeaderComponent = AddAnchoredChild(eventHeaderPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventHeader>();
                    howItWorksComponent = AddAnchoredChild(eventHowItWorksPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    eventTimerComponent = AddAnchoredChild(eventTimerPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventTimer>();

                    // A KvK event can show a solo section, an alliance section, or both. Each
                    // section draws on its own set of fields, although both use the same points,
                    // prizes and leaders prefabs.
                    if (((KvKGameEvent)activeEvent).SoloParticipation)
                    {
                        eventPointsComponentSingle = AddAnchoredChild(eventPointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPoints>();
                        scorePointsComponent = AddAnchoredChild(scorePointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventScorePoints>();
                        eventPrizesComponentSingle = AddAnchoredChild(eventPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPrizes>();
                        // The solo KvK section uses the user-event tooltip; the alliance section
                        // below uses the KvK tooltip.
                        eventPrizesComponentSingle.SetTooltip(GameEvent.EventType.UserEvent);
                        eventLeadersPrizesComponentSingle = AddAnchoredChild(eventLeadersPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                    }

                    if (((KvKGameEvent)activeEvent).AllianceParticipation)
                    {
                        eventPointsComponentAdditional = AddAnchoredChild(eventPointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPoints>();
                        eventPrizesComponentAdditional = AddAnchoredChild(eventPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPrizes>();
                        eventPrizesComponentAdditional.SetTooltip(GameEvent.EventType.KVKEvent);
                        eventLeadersPrizesComponentAdditional = AddAnchoredChild(eventLeadersPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                        membersParticipationComponent = AddAnchoredChild(eventAllianceParticipationPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                    }
                    break;
                }
            // User and alliance events share the same layout. The one difference is the
            // member-participation block, which only alliance events get.
            case GameEvent.EventType.UserEvent:
            case GameEvent.EventType.AllianceEvent:
                {
                    eventTitleComponent = AddAnchoredChild(eventTitlePrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    if (!string.IsNullOrEmpty(activeEvent.DifficultyTitle))
                    {
                        eventDifficultyComponent = AddAnchoredChild(eventDifficultyPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    }
                    eventTimerComponent = AddAnchoredChild(eventTimerPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventTimer>();
                    eventPointsComponentSingle = AddAnchoredChild(eventPointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPoints>();
                    scorePointsComponent = AddAnchoredChild(scorePointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventScorePoints>();
                    eventPrizesComponentSingle = AddAnchoredChild(eventPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPrizes>();
                    eventPrizesComponentSingle.SetTooltip(GameEvent.EventType.UserEvent);
                    eventLeadersPrizesComponentSingle = AddAnchoredChild(eventLeadersPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();

                    if (activeEvent.GameEventType == GameEvent.EventType.AllianceEvent)
                    {
                        membersParticipationComponent = AddAnchoredChild(eventAllianceParticipationPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                    }
                    break;
                }
            // A world-domination event has no title, header or flat score block. It has a map
            // shortcut, region status, per-category score rows, a winners prize strip, and two
            // leaders blocks from the same prefab (winners, then losers).
            case GameEvent.EventType.WorldDomination:
                {
                    if (!string.IsNullOrEmpty(activeEvent.DifficultyTitle))
                    {
                        eventDifficultyComponent = AddAnchoredChild(eventDifficultyPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    }
                    wdGoToMapComponent = AddAnchoredChild(eventWDGoToMapPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventMapInfo>();
                    howItWorksComponent = AddAnchoredChild(eventHowItWorksWDPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventDescription>();
                    eventTimerComponent = AddAnchoredChild(eventTimerWDPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventTimer>();
                    eventPointsComponentSingle = AddAnchoredChild(eventPointsPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPoints>();
                    regionsStatusComponent = AddAnchoredChild(regionsStatusPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventRegionsStatus>();
                    eventScorePointsCategory = AddAnchoredChild(scorePointsCategoryPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPointsCategory>();
                    eventPrizesComponentSingle = AddAnchoredChild(eventPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPrizes>();
                    eventPrizesComponentSingle.SetTooltip(GameEvent.EventType.WorldDomination);
                    eventPrizesComponentWinnersWD = AddAnchoredChild(eventPrizesWDWinnersPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventPrizesWinnersWD>();
                    eventLeadersPrizesComponentSingle = AddAnchoredChild(eventLeadersPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                    eventLeadersPrizesComponentAdditional = AddAnchoredChild(eventLeadersPrizesPrefab.gameObject, ref lastHeigth).GetComponent<UIGameEventEventLeaders>();
                    break;
                }
        }
    }

    /// <summary>
    /// Runs half a second after each UpdateEventDisplay. It re-runs SetLayout on the existing
    /// blocks from the panel's top edge, so positions are recomputed after grids have been refilled
    /// with rows. Each refresh starts its own coroutine, so overlapping runs each lay out the same
    /// blocks again.
    /// </summary>
    private IEnumerator AfterRearrange()
    {
        yield return new WaitForSeconds(0.5f);
        // Same starting point as SetupVisuals, so the blocks are stacked from scratch rather than
        // nudged from their current positions.
        float lastHeigth = scrollView.GetComponent<UIPanel>().localCorners[2].y;
        switch (activeEvent.GameEventType)
        {
            case GameEvent.EventType.KVKEvent:
                {
                    // These calls must list the same blocks in the same order, and under the same
                    // conditions, as the KvK case of SetupVisuals.
                    eventTitleComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    if (eventDifficultyComponent != null)
                    {
                        eventDifficultyComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    }
                    eventHeaderComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    howItWorksComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventTimerComponent.SetLayout(scrollView.transform, ref lastHeigth);

                    if (((KvKGameEvent)activeEvent).SoloParticipation)
                    {
                        eventPointsComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                        scorePointsComponent.SetLayout(scrollView.transform, ref lastHeigth);
                        eventPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                        eventLeadersPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    }

                    if (((KvKGameEvent)activeEvent).AllianceParticipation)
                    {
                        eventPointsComponentAdditional.SetLayout(scrollView.transform, ref lastHeigth);
                        eventPrizesComponentAdditional.SetLayout(scrollView.transform, ref lastHeigth);
                        eventLeadersPrizesComponentAdditional.SetLayout(scrollView.transform, ref lastHeigth);
                        membersParticipationComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    }
                    break;
                }
            case GameEvent.EventType.UserEvent:
            case GameEvent.EventType.AllianceEvent:
                {
                    eventTitleComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    if (eventDifficultyComponent != null)
                    {
                        eventDifficultyComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    }
                    eventTimerComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventPointsComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    scorePointsComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    eventLeadersPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);

                    if (activeEvent.GameEventType == GameEvent.EventType.AllianceEvent)
                    {
                        membersParticipationComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    }
                    break;
                }
            case GameEvent.EventType.WorldDomination:
                {
                    // Same order as the world-domination case of SetupVisuals: map shortcut,
                    // description, timer, points, regions, categories, prizes, winner prizes,
                    // winners list, losers list.
                    if (eventDifficultyComponent != null)
                    {
                        eventDifficultyComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    }
                    wdGoToMapComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    howItWorksComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventTimerComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventPointsComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    regionsStatusComponent.SetLayout(scrollView.transform, ref lastHeigth);
                    eventScorePointsCategory.SetLayout(scrollView.transform, ref lastHeigth);
                    eventPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    eventPrizesComponentWinnersWD.SetLayout(scrollView.transform, ref lastHeigth);
                    eventLeadersPrizesComponentSingle.SetLayout(scrollView.transform, ref lastHeigth);
                    eventLeadersPrizesComponentAdditional.SetLayout(scrollView.transform, ref lastHeigth);
                    break;
                }
        }
    }

    /// <summary>
    /// Instantiates a prefab under the scroll view and places it at lastHeight. SetLayout updates
    /// lastHeight by reference, so successive calls stack. The prefab root must carry a
    /// UIGameEventBlock, or block is null and SetLayout throws.
    /// </summary>
    public GameObject AddAnchoredChild(GameObject child, ref float lastHeight)
    {
        GameObject go = NGUITools.AddChild(scrollView.gameObject, child);
        UIGameEventBlock block = go.GetComponent<UIGameEventBlock>();
        block.SetLayout(scrollView.transform, ref lastHeight);
        return go;
    }

    /// <summary>
    /// Runs on enable, on every GameManager.UpdateEventPoints, and after a world-domination round
    /// change. It refills the blocks created by SetupVisuals, so it needs the blocks for the
    /// current event type to exist.
    /// </summary>
    private void UpdateEventDisplay()
    {
        if (activeEvent == null)
        {
            return;
        }
        switch (activeEvent.GameEventType)
        {
            #region KvKEvent
            case GameEvent.EventType.KVKEvent:
                {
                    // Both kingdoms go through GetDisplayKingdomId before being put into the text,
                    // matching the id OnGoToOtherKingdom navigates to.
                    string myKingdom = Game.Instance.Kingdoms.GetDisplayKingdomId(((KvKGameEvent)activeEvent).MyKingdom).ToString();
                    string otherKingdom = Game.Instance.Kingdoms.GetDisplayKingdomId(((KvKGameEvent)activeEvent).OtherKingdom).ToString();

                    eventTimerComponent.SetupVisuals(ScriptLocalization.MyPoints, true);
                    // The combatants text has its {KINGDOM_A_NUMBER} placeholder replaced by this
                    // player's kingdom and {KINGDOM_B_NUMBER} by the opponent's. The button text's
                    // {KINGDOM_NUMBER} placeholder also becomes the opponent, whose kingdom the
                    // button opens.
                    eventHeaderComponent.SetupVisuals(ScriptLocalization.KvkCombatants.Replace("{KINGDOM_A_NUMBER}", myKingdom).
                        Replace("{KINGDOM_B_NUMBER}", otherKingdom), ScriptLocalization.KvkGoToKingdomButton.Replace("{KINGDOM_NUMBER}", otherKingdom),
                        OnGoToOtherKingdom, activeEvent.IsKillEvent());
                    howItWorksComponent.SetupVisuals(OnOpenKvKHowItWorks);

                    if (((KvKGameEvent)activeEvent).SoloParticipation)
                    {
                        // The solo section is filled with isUserKind true: leader rows use
                        // SetItem, and the timer shows this section's points.
                        UpdateEventDisplaySelected(((KvKGameEvent)activeEvent).SoloDetails, eventPointsComponentSingle, eventPrizesComponentSingle, eventLeadersPrizesComponentSingle, true);
                        eventPointsComponentSingle.SetUpVisuals(true, ScriptLocalization.Get("KvkMyPointsDescription"));
                        eventLeadersPrizesComponentSingle.SetupVisuals(ScriptLocalization.EventLeaders,
                                                                       ScriptLocalization.Get("EventLeadersDescription"),
                                                                       ScriptLocalization.PrizeTop100ReceivedReport,
                                                                       OnOpenLeaderboardPrizesUserKind);
                    }

                    if (((KvKGameEvent)activeEvent).AllianceParticipation)
                    {
                        // The alliance section is filled with isUserKind false. This keeps the
                        // solo section's timer points and score rows, shows gift rows, and starts
                        // the member request that fills membersParticipationComponent.
                        UpdateEventDisplaySelected(((KvKGameEvent)activeEvent).AllianceDetails, eventPointsComponentAdditional, eventPrizesComponentAdditional, eventLeadersPrizesComponentAdditional, false);
                        eventPointsComponentAdditional.SetUpVisuals(false);
                        eventLeadersPrizesComponentAdditional.SetupVisuals(ScriptLocalization.Top10AlliancePrizesTitle,
                                                                           ScriptLocalization.Get("Top10AlliancePrizesInfo"),
                                                                           ScriptLocalization.PrizeReceivedReport,
                                                                           OnOpenLeaderboardPrizesAllianceKind);
                        // Only the button callback is supplied; the nulls leave the participation
                        // block's titles to the block itself.
                        membersParticipationComponent.SetupVisuals(null, null, null, OnOpenAllianceMembersAllianceKind);
                    }
                    break;
                }
            #endregion

            #region UserEvent
            case GameEvent.EventType.UserEvent:
                {
                    UpdateEventDisplaySelected(((UserGameEvent)activeEvent).Details, eventPointsComponentSingle, eventPrizesComponentSingle, eventLeadersPrizesComponentSingle, true);
                    eventTimerComponent.SetupVisuals(ScriptLocalization.MyPoints, false);
                    eventPointsComponentSingle.SetUpVisuals(true, ScriptLocalization.Get("EventTooltip", LocalizationManager.IsRight2Left));
                    eventLeadersPrizesComponentSingle.SetupVisuals(ScriptLocalization.EventLeaders,
                                                                   ScriptLocalization.Get("EventLeadersDescription"),
                                                                   ScriptLocalization.PrizeTop100ReceivedReport,
                                                                   OnOpenLeaderboardPrizesUserKind);
                    break;
                }
            #endregion

            #region AllianceEvent
            case GameEvent.EventType.AllianceEvent:
                {
                    // An alliance event reuses the Single fields but passes isUserKind false, so
                    // leaders show gift rows and the member list is requested from the
                    // alliance-event endpoint.
                    UpdateEventDisplaySelected(((AllianceGameEvent)activeEvent).Details, eventPointsComponentSingle, eventPrizesComponentSingle, eventLeadersPrizesComponentSingle, false);
                    eventTimerComponent.SetupVisuals(ScriptLocalization.AlliancePointsText, false);
                    eventPointsComponentSingle.SetUpVisuals(true, ScriptLocalization.AllianceEventsContent);
                    eventLeadersPrizesComponentSingle.SetupVisuals(ScriptLocalization.Top10AlliancePrizesTitle,
                                                                   ScriptLocalization.Get("Top10AlliancePrizesInfo"),
                                                                   ScriptLocalization.PrizeTop10ReceivedReport,
                                                                   OnOpenLeaderboardPrizesAllianceKind);
                    membersParticipationComponent.SetupVisuals(null, null, null, OnOpenAllianceMembersAllianceKind);
                    break;
                }
            #endregion

            #region WorldDomination
            case GameEvent.EventType.WorldDomination:
                {
                    // Only world domination passes the two optional blocks. The losers list is
                    // filled from TopPrizesSecondary, and the winners strip from
                    // aditionalRewards[0].
                    UpdateEventDisplaySelected(((WorldDominationEvent)activeEvent).Details, eventPointsComponentSingle, eventPrizesComponentSingle, eventLeadersPrizesComponentSingle, true, eventLeadersPrizesComponentAdditional, eventPrizesComponentWinnersWD);

                    howItWorksComponent.SetupVisuals(OnOpenWorldDominationHowItWorks);
                    wdGoToMapComponent.SetupVisuals(WorldDominationGoToMap);
                    regionsStatusComponent.SetupVisuals((WorldDominationEvent)activeEvent);
                    eventPointsComponentSingle.SetUpVisuals(true, ScriptLocalization.FlagsEventTabMyFlagsSectionInfo);
                    eventLeadersPrizesComponentSingle.SetupVisuals(ScriptLocalization.FlagsEventTabTop100Winners,
                                                                   ScriptLocalization.Get("FlagsEventTabTop100Info"),
                                                                   ScriptLocalization.PrizeTop100ReceivedReport,
                                                                   OnOpenLeaderboardPrizesWorldDominationWinners);
                    eventLeadersPrizesComponentAdditional.SetupVisuals(ScriptLocalization.FlagsEventTabTop100Losers,
                                                                   ScriptLocalization.Get("FlagsEventTabTop100Info"),
                                                                   ScriptLocalization.PrizeTop100ReceivedReport,
                                                                   OnOpenLeaderboardPrizesWorldDominationLosers);
                    break;
                }
                #endregion
        }

        // Starts the delayed re-layout after every refill, because row counts in the grids may
        // have changed the blocks' sizes.
        StartCoroutine(AfterRearrange());
    }

    private void UpdateFlags()
    {
        // The text shown is, for example, "3/5 " followed by the localized flags-available word. Only
        // a map-conquest screen has the block.
        if (wdGoToMapComponent != null)
        {
            // Reads the live counts on each notification, so nothing is cached between updates.
            wdGoToMapComponent.UpdateFlags(Game.Instance.Flags.CurrentFlags + "/" + Game.Instance.MaxFlags + " " + ScriptLocalization.FlagsAvailable);
        }
    }

    /// <summary>
    /// Fills one section's points, prizes and leaders blocks from currentEventDetails. It indexes
    /// Rewards[0] to Rewards[2], so the details must hold at least three rewards. The two optional
    /// blocks are passed only for world domination.
    /// </summary>
    private void UpdateEventDisplaySelected(GameEventComponent currentEventDetails, UIGameEventPoints eventPoints, UIGameEventPrizes eventPrizes, UIGameEventEventLeaders eventLeadersPrizes, bool isUserKind,
                                            UIGameEventEventLeaders aditionaleventLeadersPrizes = null, UIGameEventPrizesWinnersWD aditionalEventPrizes = null)
    {
        currentTime = DateTime.UtcNow + Game.Instance.TimeOffset;
        bool displayExtraCategories = false;

        // Before StartDate, the title is prefixed and the timer labelled as a start countdown.
        // From the start onward, the plain title and the end label are used. UpdateTimer repeats
        // this same choice every second.
        if (activeEvent.StartDate > currentTime)
        {
            if (eventTitleComponent != null)
            {
                eventTitleComponent.SetupVisuals("Upcoming: " + activeEvent.Title);
            }
            eventTimerComponent.eventTimerTitle.text = ScriptLocalization.StartsIn;
        }
        else
        {
            if (eventTitleComponent != null)
            {
                eventTitleComponent.SetupVisuals(activeEvent.Title);
            }
            eventTimerComponent.eventTimerTitle.text = ScriptLocalization.EndsIn;
        }

        if (eventDifficultyComponent != null)
        {
            eventDifficultyComponent.SetupVisuals(activeEvent.DifficultyTitle);
        }

        // World domination measures progress in total flags held rather than in the details'
        // Points, for both the timer figure and the bar.
        if (activeEvent.GameEventType == GameEvent.EventType.WorldDomination)
        {
            eventTimerComponent.eventPoints.text = Utils.FormatNumber(Game.Instance.Flags.TotalFlags);
            eventPoints.eventProgressBar.value = GetEventWorldDominationProgressBarValue(currentEventDetails);
        }
        else
        {
            // This is false only for the alliance section of a KvK event. That keeps the timer
            // showing the solo section's points, which were written by the earlier solo call.
            if (activeEvent.GameEventType != GameEvent.EventType.KVKEvent || isUserKind)
            {
                eventTimerComponent.eventPoints.text = Utils.FormatNumber(currentEventDetails.Points);
            }
            eventPoints.eventProgressBar.value = GetEventProgressBarValue(currentEventDetails);
        }
        // The three milestone labels show each reward's PointsNeeded, in reward order.
        eventPoints.step1Points.text = Utils.FormatNumber(currentEventDetails.Rewards[0].PointsNeeded);
        eventPoints.step2Points.text = Utils.FormatNumber(currentEventDetails.Rewards[1].PointsNeeded);
        eventPoints.step3Points.text = Utils.FormatNumber(currentEventDetails.Rewards[2].PointsNeeded);

        if (activeEvent.GameEventType == GameEvent.EventType.WorldDomination)
        {
            displayExtraCategories = true;
            ClearList(eventScorePointsCategory.grid.gameObject);
            WorldDominationEvent _ev = (WorldDominationEvent)activeEvent;
            // One row per key of RequirementCategory. Each row receives the key together with the
            // whole event.
            foreach (var category in _ev.RequirementCategory)
            {
                GameObject newChild = AddRow(eventScorePointsCategory.grid.gameObject, eventScorePointsCategory.rowPrefab);
                UIGameEventPointCategoryListing prize = newChild.GetComponent<UIGameEventPointCategoryListing>();
                prize.Set(category.Key, _ev);
            }
            eventScorePointsCategory.grid.Reposition();
        }
        // A KvK event's score rows sit in its solo section, so its alliance section leaves them.
        else if (activeEvent.GameEventType != GameEvent.EventType.KVKEvent || isUserKind)
        {
            // One row per requirement, passing the requirement's key and value and the event to
            // SetLocalization.
            ClearList(scorePointsComponent.grid.gameObject);
            foreach (var point in activeEvent.Requirements)
            {
                GameObject newChild = AddRow(scorePointsComponent.grid.gameObject, scorePointsComponent.rowPrefab);
                UIGameEventPointListing prize = newChild.GetComponent<UIGameEventPointListing>();
                prize.SetLocalization(point.Key, point.Value, activeEvent);
            }
            scorePointsComponent.grid.Reposition();
        }
        // The rank numbers 1 to 3 match the reward index plus one. displayExtraCategories is true
        // only for world domination.
        eventPrizes.prize1.Set(currentEventDetails.Rewards[0], 1, displayExtraCategories);
        eventPrizes.prize2.Set(currentEventDetails.Rewards[1], 2, displayExtraCategories);
        eventPrizes.prize3.Set(currentEventDetails.Rewards[2], 3, displayExtraCategories);
        // Runs after the prizes are set, so the reached or default marking applies to the rewards
        // just written.
        CheckPrizeStatus(eventPrizes, currentEventDetails);

        if (aditionalEventPrizes != null)
        {
            aditionalEventPrizes.prize1.Set(currentEventDetails.aditionalRewards[0]);
        }

        if (isUserKind)
        {
            SimpleJson.JSONArray topPlayers;
            // Only the array under key "1" is shown. If it is missing, the grid is not cleared and
            // keeps any rows from the previous refresh.
            if (currentEventDetails.TopPrizes.TryGetValue("1", out topPlayers))
            {
                ClearList(eventLeadersPrizes.grid.gameObject);
                int count = 0;
                foreach (SimpleJson.JSONNode playerData in topPlayers)
                {
                    count++;
                    GameObject newChild = AddRow(eventLeadersPrizes.grid.gameObject, eventLeadersPrizes.rowPrefab, 70);
                    UIGameEventLeaderboardsPrizeDisplay row = newChild.GetComponent<UIGameEventLeaderboardsPrizeDisplay>();
                    row.SetItem(playerData);

                    // Hides the divider on the final row only. For example, with 3 players, rows 1
                    // and 2 keep their border and row 3 loses it.
                    if (count == topPlayers.Count)
                    {
                        NGUITools.SetActive(row.border.cachedGameObject, false);
                    }
                }
                eventLeadersPrizes.grid.Reposition();
            }

            // The secondary ranking is drawn only when a second leaders block was passed, which
            // only the world-domination call does. Its rows are built from the primary block's row
            // prefab.
            if (currentEventDetails.TopPrizesSecondary.TryGetValue("1", out topPlayers))
            {
                if (aditionaleventLeadersPrizes != null)
                {
                    ClearList(aditionaleventLeadersPrizes.grid.gameObject);
                    int count = 0;
                    foreach (SimpleJson.JSONNode playerData in topPlayers)
                    {
                        count++;
                        GameObject newChild = AddRow(aditionaleventLeadersPrizes.grid.gameObject, eventLeadersPrizes.rowPrefab, 70);
                        UIGameEventLeaderboardsPrizeDisplay row = newChild.GetComponent<UIGameEventLeaderboardsPrizeDisplay>();
                        row.SetItem(playerData);

                        if (count == topPlayers.Count)
                        {
                            NGUITools.SetActive(row.border.cachedGameObject, false);
                        }
                    }
                    aditionaleventLeadersPrizes.grid.Reposition();
                }
            }
        }
        else
        {
            SimpleJson.JSONArray topPlayers;
            if (currentEventDetails.TopPrizes.TryGetValue("1", out topPlayers))
            {
                ClearList(eventLeadersPrizes.grid.gameObject);
                int count = 0;
                foreach (SimpleJson.JSONNode playerData in topPlayers)
                {
                    count++;
                    GameObject newChild = AddRow(eventLeadersPrizes.grid.gameObject, eventLeadersPrizes.rowPrefab, 70);
                    UIGameEventLeaderboardsPrizeDisplay row = newChild.GetComponent<UIGameEventLeaderboardsPrizeDisplay>();
                    // Alliance-kind rows use SetGift instead of SetItem; the border handling is
                    // the same as for the user-kind list.
                    row.SetGift(playerData);

                    if (count == topPlayers.Count)
                    {
                        NGUITools.SetActive(row.border.cachedGameObject, false);
                    }
                }
                eventLeadersPrizes.grid.Reposition();
            }
            // Every alliance-kind refresh requests the member list again, and the request runs in
            // parallel with the re-layout coroutine.
            StartCoroutine(IGetEventsMembers());
        }
    }

    /// <summary>
    /// Fetches alliance members for the participation block. Alliance events use the alliance-event
    /// endpoint, and any other caller (the KvK alliance section) uses the KvK one. The coroutine
    /// waits for the request, which fills response.
    /// </summary>
    public IEnumerator IGetEventsMembers()
    {
        Response response = new Response();
        if(activeEvent.GameEventType == GameEvent.EventType.AllianceEvent)
        {
            yield return StartCoroutine(RequestManager.Instance.GetAllianceEventMembers(response));
        }
        else{
            yield return StartCoroutine(RequestManager.Instance.GetAllianceKVKEventMembers(response));
        }
        // The grid is emptied before the status check, so a failed request leaves no rows.
        ClearList(membersParticipationComponent.grid.gameObject);
        if (response.Code == 200)
        {            
            ClearList(membersParticipationComponent.grid.gameObject);

            SimpleJson.JSONArray responseMembers = (SimpleJson.JSONArray)DictionaryExtensions.GetValue(response.Message, "members");
            // The complete member array is kept on Game.Instance, while only the first three
            // members are displayed here.
            Game.Instance.AllianceEventMembers = responseMembers;

            // Shows at most three members, and fewer if fewer are returned.
            for (int i = 0; i < 3 && i < responseMembers.Count; ++i)
            {
                GameObject newChild = AddRow(membersParticipationComponent.grid.gameObject, membersParticipationComponent.rowPrefab, 70);
                UIGameEventAllianceMemberDisplay row = newChild.GetComponent<UIGameEventAllianceMemberDisplay>();
                row.Set(responseMembers[i]);

                // Hides the border on the last shown row. With 5 members that is i == 2; with 2
                // members it is i == 1, the last index.
                if (i == 2 || i == responseMembers.Count - 1)
                {
                    NGUITools.SetActive(row.border.cachedGameObject, false);
                }
            }
            membersParticipationComponent.grid.Reposition();
            membersParticipationComponent.grid.repositionNow = true;
        }
        // Only code 500 produces a notification and a log entry. Any other status besides 200 just
        // leaves the grid empty.
        if (response.Code == 500)
        {
            UINotification.Instance.Show(ScriptLocalization.ActionNotCompleted, ScriptLocalization.PleaseTryAgainLater, "error_icon");
            Debug.LogError(response.Message);
        }
    }

    /// <summary>
    /// Instantiates a row under parent and anchors its left and right edges to the scroll view,
    /// inset by anchorsValue. With 70, the row's left edge sits 70 units inside the scroll view's
    /// left edge, and its right edge 70 units inside the right edge.
    /// </summary>
    private GameObject AddRow(GameObject parent, GameObject prefab, int anchorsValue = 50)
    {
        GameObject newChild = NGUITools.AddChild(parent, prefab);
        UIWidget widget = newChild.GetComponent<UIWidget>();
        widget.leftAnchor.target = scrollView.transform;
        widget.rightAnchor.target = scrollView.transform;
        widget.leftAnchor.absolute = anchorsValue;
        widget.rightAnchor.absolute = -anchorsValue;
        // Re-evaluates the anchors at once with the new targets and offsets, so the row takes its
        // width before the grid repositions.
        widget.ResetAndUpdateAnchors();
        return newChild;
    }

    /// <summary>
    /// Destroys every child of holder, always taking index 0. The loop ends only because each
    /// destroy removes the child from holder at once; a removal deferred to the end of the frame
    /// would leave childCount unchanged.
    /// </summary>
    private void ClearList(GameObject holder)
    {
        while (holder.transform.childCount > 0)
        {
            NGUITools.Destroy(holder.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Each of the three prizes is marked reached when Points is at least its reward's
    /// PointsNeeded, and marked default otherwise. The three checks are independent, so every prize
    /// is reset on each refresh.
    /// </summary>
    private void CheckPrizeStatus(UIGameEventPrizes prizesComponent, GameEventComponent currentEventDetails)
    {
        if (currentEventDetails.Points >= currentEventDetails.Rewards[0].PointsNeeded)
        {
            prizesComponent.prize1.MarkReached();
        }
        else
        {
            prizesComponent.prize1.MarkDefault();
        }

        if (currentEventDetails.Points >= currentEventDetails.Rewards[1].PointsNeeded)
        {
            prizesComponent.prize2.MarkReached();
        }
        else
        {
            prizesComponent.prize2.MarkDefault();
        }

        if (currentEventDetails.Points >= currentEventDetails.Rewards[2].PointsNeeded)
        {
            prizesComponent.prize3.MarkReached();
        }
        else
        {
            prizesComponent.prize3.MarkDefault();
        }
    }

    /// <summary>
    /// Maps Points onto three equal thirds of the bar. With thresholds 100, 200 and 300: 50 points
    /// gives 50/100/3 = 0.1667, and 150 points gives 0.3333 + 150/200/3 = 0.5833. Because the
    /// division is in floats, a zero threshold gives infinity or NaN rather than an exception.
    /// </summary>
    private float GetEventProgressBarValue(GameEventComponent currentEventDetails)
    {
        if (currentEventDetails.Points <= currentEventDetails.Rewards[0].PointsNeeded)
        {
            return (float)currentEventDetails.Points / (float)currentEventDetails.Rewards[0].PointsNeeded / 3;
        }
        else if (currentEventDetails.Points <= currentEventDetails.Rewards[1].PointsNeeded)
        {
            return 0.3333f + (float)currentEventDetails.Points / (float)currentEventDetails.Rewards[1].PointsNeeded / 3;
        }
        else
        {
            return 0.6666f + (float)currentEventDetails.Points / (float)currentEventDetails.Rewards[2].PointsNeeded / 3;
        }
    }

    /// <summary>
    /// Same thirds mapping as GetEventProgressBarValue, applied to Game.Instance.Flags.TotalFlags
    /// instead of the details' Points. With thresholds 10, 20 and 30, for example, 5 flags gives
    /// 5/10/3 = 0.1667.
    /// </summary>
    private float GetEventWorldDominationProgressBarValue(GameEventComponent currentEventDetails)
    {
        if (Game.Instance.Flags.TotalFlags <= currentEventDetails.Rewards[0].PointsNeeded)
        {
            return (float)Game.Instance.Flags.TotalFlags / (float)currentEventDetails.Rewards[0].PointsNeeded / 3;
        }
        else if (Game.Instance.Flags.TotalFlags <= currentEventDetails.Rewards[1].PointsNeeded)
        {
            return 0.3333f + (float)Game.Instance.Flags.TotalFlags / (float)currentEventDetails.Rewards[1].PointsNeeded / 3;
        }
        else
        {
            return 0.6666f + (float)Game.Instance.Flags.TotalFlags / (float)currentEventDetails.Rewards[2].PointsNeeded / 3;
        }
    }

    /// <summary>
    /// Called once per second through InvokeRepeating. Before the start it counts down to
    /// StartDate. After the start it counts down to FinishDate, or, for world domination, to the
    /// end of the current round.
    /// </summary>
    private void UpdateTimer()
    {
        currentTime = DateTime.UtcNow + Game.Instance.TimeOffset;
        TimeSpan timePassed = TimeSpan.Zero;

        if (activeEvent.StartDate > currentTime)
        {
            // Despite its name, timePassed holds the remaining seconds that get formatted for the
            // timer label.
            timePassed = activeEvent.StartDate.Subtract(currentTime);

            if (eventTitleComponent != null)
            {
                eventTitleComponent.SetupVisuals("Upcoming: " + activeEvent.Title);
            }
            eventTimerComponent.eventTimerTitle.text = ScriptLocalization.StartsIn;
            eventTimerComponent.eventTimer.text = Utils.FormatTime((float)timePassed.TotalSeconds);
        }
        else
        {
            TimeSpan timeLeft = new TimeSpan();
            switch (activeEvent.GameEventType)
            {
                case GameEvent.EventType.UserEvent:
                case GameEvent.EventType.AllianceEvent:
                case GameEvent.EventType.KVKEvent:
                    timeLeft = activeEvent.FinishDate.Subtract(currentTime);
                    timePassed = timeLeft;
                    // No null check here, unlike the upcoming branch, so these three event types
                    // need the title block that SetupVisuals creates for them.
                    eventTitleComponent.SetupVisuals(activeEvent.Title);
                    break;
                case GameEvent.EventType.WorldDomination:
                    {
                        WorldDominationEvent _ev = (WorldDominationEvent)activeEvent;
                        // A round ends roundTime × warRound seconds after StartDate. For example,
                        // with roundTime 3600 and warRound 2, the deadline is StartDate plus 7200
                        // seconds.
                        int secondsToAdd = _ev.roundTime * _ev.warRound;
                        timeLeft = activeEvent.StartDate.AddSeconds(secondsToAdd).Subtract(currentTime);
                        timePassed = timeLeft;
                        ((UIGameEventTimerWD)eventTimerComponent).SetRound(_ev.warRound, _ev.totalRounds);
                    }
                    break;
            }

            eventTimerComponent.eventTimerTitle.text = ScriptLocalization.EndsIn;
            if (timeLeft <= TimeSpan.Zero)
            {
                if(activeEvent.GameEventType == GameEvent.EventType.WorldDomination)
                {
                    WorldDominationEvent _ev = (WorldDominationEvent)activeEvent;
                    // Advancing warRound moves the next tick's deadline one roundTime later, so
                    // the next tick measures against the following round's end.
                    _ev.warRound++;
                    // Past the event's FinishDate, the ticker stops, the event's points are reset,
                    // and control passes to UIWindow.ShowClean.
                    if (currentTime > _ev.FinishDate)
                    {
                        eventTimerComponent.eventTimer.text = "00:00:00";
                        CancelInvoke("UpdateTimer");
                        activeEvent.ResetPoints();
                        UIWindow.ShowClean(null, true);
                    }
                    else
                    {
                        // Before the final round, the map moves to the new round. A true status
                        // refreshes the screen; a false status stops the ticker and leaves through
                        // UIWindow.ShowClean.
                        GameManager.Instance.uiScripts.uiWorldMap.GoToRound(_ev, (status) =>
                        {
                            if (status)
                            {
                                UpdateEventDisplay();
                            }
                            else
                            {
                                CancelInvoke("UpdateTimer");
                                UIWindow.ShowClean(null, true);
                            }

                        });
                    }
                }
                else { 
                    // User, alliance and KvK events end here as soon as their remaining time
                    // reaches zero.
                    eventTimerComponent.eventTimer.text = "00:00:00";
                    CancelInvoke("UpdateTimer");
                    activeEvent.ResetPoints();
                    UIWindow.ShowClean(null, true);
                }
            }
            eventTimerComponent.eventTimer.text = Utils.FormatTime((float)timePassed.TotalSeconds);
            // The difficulty text is written again on every tick after the start, alongside the
            // timer.
            if (eventDifficultyComponent != null)
            {
                eventDifficultyComponent.SetupVisuals(activeEvent.DifficultyTitle);
            }
        }
    }
    #endregion
}
