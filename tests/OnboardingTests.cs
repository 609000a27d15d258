/*
 * Runs onboarding PlayMaker actions inside tiny state machines and checks which event each one
 * sends, plus the guide objects that point the player at targets. Each machine has a "Step" state
 * holding the action under test and one state per event, so ActiveStateName tells which event
 * fired. The constructor resets GameManager's static onboarding fields and subscribed cells, signs
 * in a user at 30,40 with a closest monster at 31,42, and activates the onboarding holder. Several
 * actions read shared statics such as isBuildingInProgress, cityTiles and the guide's chosen
 * target, so tests set those before starting a machine.
 */
using GameServer;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using SimpleJson;
using UnityEngine;
using Xunit;

public class OnboardingTests : EngineTest
{
	private readonly GameManager manager;
	private readonly UIOnboardingHolder holder;
	private readonly UIRecommendedQuest recommended;

	public OnboardingTests()
	{
		// These fields are static and outlive a test, so each is reset before a new GameManager is
		// added.
		GameManager.onboardingCellsSubscriptionNr = 0;
		GameManager.isBuildingInProgress = false;
		GameManager.isBuildingType = 0;
		GameManager.cityTiles.Clear();
		GameManager.activeView = null;
		CellSubscriptionManager.SubscribedCells.Clear();
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\",\"x\":30,\"y\":40},\"closestMonster\":{\"x\":31,\"y\":42}}");
		manager = Add<GameManager>();
		holder = manager.uiScripts.uiOnboardingHolder;
		holder.gameObject.SetActive(true);
		// The recommended-quest highlight gets its component so guide tests can see its arrow
		// hidden.
		recommended = manager.uiComponents.highlightRecommendedQuest.AddComponent<UIRecommendedQuest>();
		EngineLoop.Run(0.3f);
	}

	/// <summary>
	/// A machine whose state "Step" holds the action; each event leads to a state of its own name.
	/// </summary>
	private static Fsm Machine(FsmStateAction action, params string[] events)
	{
		Fsm fsm = new Fsm();
		FsmState step = fsm.AddState("Step", action);
		foreach (string name in events)
		{
			// The transition's event and target state share a name.
			step.AddTransition(name, name);
			fsm.AddState(name);
		}
		// Starting the machine enters "Step" and runs the action at once, so actions that decide
		// immediately have already moved on when Machine returns.
		fsm.Start();
		return fsm;
	}

	private static FsmEvent E(string name)
	{
		return FsmEvent.GetFsmEvent(name);
	}

	private static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		// Parented without keeping world position, so the child's local position is the one set
		// later.
		go.transform.SetParent(parent.transform, false);
		return go.AddComponent<T>();
	}

	[Fact]
	public void WaitForMapWaitsForTheCellSubscriptionsThenGivesUp()
	{
		CellSubscriptionManager.SubscribedCells.Add(new Vector2(1f, 1f));
		CellSubscriptionManager.SubscribedCells.Add(new Vector2(1f, 2f));
		Fsm fsm = Machine(new OnBoardingWaitForMap(), "FINISHED");
		// Two subscribed cells and a counter still at 0: after 3 s the action is still waiting.
		EngineLoop.Run(3f);
		Assert.Equal("Step", fsm.ActiveStateName);

		// Once the counter reaches the number of subscribed cells, the action finishes on its next
		// check.
		GameManager.onboardingCellsSubscriptionNr = 2;
		EngineLoop.Run(0.3f);
		Assert.Equal("FINISHED", fsm.ActiveStateName);

		CellSubscriptionManager.SubscribedCells.Add(new Vector2(2f, 2f));
		fsm = Machine(new OnBoardingWaitForMap(), "FINISHED");
		// With three cells and a counter of 2 the counts never match, and the action gives up
		// somewhere between 10.5 s and 11.5 s.
		EngineLoop.Run(10.5f);
		Assert.Equal("Step", fsm.ActiveStateName);
		EngineLoop.Run(1f);
		Assert.Equal("FINISHED", fsm.ActiveStateName);
	}

	[Fact]
	public void BuildingCheckSkipsBuiltGoesToBuildInProgressElseNext()
	{
		foreach (int type in new[] { 6, 10 })
		{
			// Builds a fresh check each call so the machine reads the current statics and building
			// list.
			string Check()
			{
				OnboardingCheckBuildingConstructed check = new OnboardingCheckBuildingConstructed
				{
					typeBuilding = type, GoToNextStep = E("Next"), GoToBuildStep = E("Build"), SkipBuildingSteps = E("Skip")
				};
				return Machine(check, "Next", "Build", "Skip").ActiveStateName;
			}

			// A new Game per type keeps the first iteration's building out of the second.
			Game.Instance = new Game();
			GameManager.isBuildingInProgress = true;
			// A construction of another type in progress sends Next.
			GameManager.isBuildingType = type == 6 ? 10 : 6;
			Assert.Equal("Next", Check());
			GameManager.isBuildingType = type;
			// A construction of the same type in progress sends Build, with no such building or
			// with one not yet at level 1.
			Assert.Equal("Build", Check());
			Building building = type == 6 ? new Farm(3) : new Barracks(4);
			Game.Instance.Buildings.Add(building);
			Assert.Equal("Build", Check());
			building.Level = 1;
			// Level 1 reached: the building steps are skipped.
			Assert.Equal("Skip", Check());
		}
	}

	[Fact]
	public void ConstructionPushPutsTheBuildingOnItsTileAndTheCheckSkipsTheBuildStep()
	{
		OnboardingCheckBuildingConstructed check = new OnboardingCheckBuildingConstructed
		{
			typeBuilding = 6, GoToNextStep = E("Next"), GoToBuildStep = E("Build"), SkipBuildingSteps = E("Skip")
		};
		Game.Instance.Buildings.Add(new Farm(3));
		GameManager.isBuildingInProgress = true;
		GameManager.isBuildingType = 6;
		Assert.Equal("Build", Machine(check, "Next", "Build", "Skip").ActiveStateName);

		// The push carries type 6, tile 3 and level 1, which should raise the existing farm, not
		// add a second one.
		Server.Push("push.constructionFinished", "{\"type\":6,\"tile\":3,\"level\":1}");
		EngineLoop.Run(0.3f);
		Assert.Equal(1, Assert.Single(Game.Instance.Buildings).Level);
		// The pushed tile index selects the building tile the farm is stored in.
		Assert.Same(Game.Instance.Buildings[0], GameManager.buildingTiles[3]);
		Assert.False(GameManager.isBuildingInProgress);
		Assert.Equal("Skip", Machine(check, "Next", "Build", "Skip").ActiveStateName);
	}

	[Fact]
	public void TroopsCheckSkipsWithEnoughTroopsOrAnAttackedMonsterFreeWhileTrainingElseNext()
	{
		// needed is the number of tier-1, type-2 troops the step asks for.
		string Check(int needed)
		{
			OnBoardingCheckIfHasTroops check = new OnBoardingCheckIfHasTroops
			{
				troopTier = 1, troopType = 2, troopsNeeded = needed,
				GoToNextStep = E("Next"), GoToFreeStep = E("Free"), SkipTrainingSteps = E("Skip")
			};
			return Machine(check, "Next", "Free", "Skip").ActiveStateName;
		}

		Assert.Equal("Next", Check(10));
		Game.Instance.UserTroops = JSON.Parse("{\"1\":{\"2\":10,\"3\":50}}");
		// Exactly 10 troops against 10 needed still sends Next; only 9 needed skips, so the count
		// must exceed troopsNeeded.
		Assert.Equal("Next", Check(10));
		Assert.Equal("Skip", Check(9));
		Game.Instance.TrainTimer = new TrainTroopsTimer(SimpleJson.JSON.Parse("{}"));
		// A running training timer sends the free speed-up step before the troop count is enough.
		Assert.Equal("Free", Check(10));
		PlayerPrefs.SetInt("OnboardingMonsterAttacked", 0);
		// Once the OnboardingMonsterAttacked pref exists, even at 0, the step is skipped despite
		// the training.
		Assert.Equal("Skip", Check(10));
	}

	/// <summary>
	/// A progress bar for building type 6 on tile 4, and that tile with its free upgrade button.
	/// </summary>
	private UIQueueTimer BuildingBar(GameObject container)
	{
		// A research bar for another tile and type sits beside the farm bar, so only the matching
		// bar may count.
		Child<UIQueueTimer>(container, "research").QueueTimer = new UpgradeBuildingTimer(SimpleJson.JSON.Parse("{\"tile\":5,\"type\":7}"));
		UIQueueTimer bar = Child<UIQueueTimer>(container, "farm");
		bar.QueueTimer = new UpgradeBuildingTimer(SimpleJson.JSON.Parse("{\"tile\":4,\"type\":6}"));
		GameObject tile = new GameObject("tile 4");
		// The tile's UI child starts inactive; tests that need it find it with includeInactive.
		Child<UICityTile>(tile, "ui").gameObject.SetActive(false);
		GameManager.cityTiles[4] = tile;
		return bar;
	}

	[Fact]
	public void QueueFinishedEndsTheStepWhenTheBuildingsBarGoes()
	{
		GameObject container = new GameObject("bars");
		GameObject step = new GameObject("step");
		UIQueueTimer bar = BuildingBar(container);
		Fsm fsm = Machine(new OnboardingCheckQueueFinished
		{
			progressBarContainer = new FsmGameObject { Value = container }, StepToDeactivate = new FsmGameObject { Value = step }
		}, "FINISHED");
		// The action is given time to find the bars before the farm bar is removed.
		EngineLoop.Run(0.5f);
		Object.Destroy(bar.gameObject);
		EngineLoop.Run(0.2f);
		// With isBuildingInProgress false, the bar's disappearance does not end the step.
		Assert.Equal("Step", fsm.ActiveStateName);

		GameManager.isBuildingInProgress = true;
		bar = BuildingBar(container);
		EngineLoop.Run(0.2f);
		Object.Destroy(bar.gameObject);
		EngineLoop.Run(0.2f);
		// With a build in progress, losing the farm bar finishes the step and deactivates the
		// given step object.
		Assert.Equal("FINISHED", fsm.ActiveStateName);
		Assert.False(step.activeSelf);
	}

	[Fact]
	public void FreeSpeedUpHandsTheTimerToTheNamedStateOnce()
	{
		GameManager.isBuildingInProgress = true;
		GameObject container = new GameObject("bars");
		UIQueueTimer bar = BuildingBar(container);
		// storeButton starts empty so the test can see which button the handoff filled in.
		GetSpeedUpButton getButton = new GetSpeedUpButton { storeButton = new FsmGameObject() };
		Fsm fsm = new Fsm();
		fsm.AddState("Step", new OnboardingCheckQueueFinished
		{
			progressBarContainer = new FsmGameObject { Value = container }, timerButtonPressed = E("Free"),
			sendTimer = new FsmBool { Value = true }, sendTimerState = new FsmString { Value = "SpeedUp" }
		}).AddTransition("Free", "SpeedUp");
		fsm.AddState("SpeedUp", getButton).AddTransition("Free", "Step");
		fsm.Start();
		EngineLoop.Run(0.2f);

		bar.freeSpeedUpButton.SendMessage("OnClick");
		// The free speed-up press sends Free and hands the bar's button to the SpeedUp state's
		// action.
		Assert.Equal("SpeedUp", fsm.ActiveStateName);
		Assert.Same(bar.freeSpeedUpButton.gameObject, getButton.storeButton.Value);
		EventDelegate.Execute(GameManager.cityTiles[4].GetComponentInChildren<UICityTile>(true).freeUpgradeButton.onClick);
		// Pressing the tile's free upgrade afterwards does not send Free again, which would bring
		// the machine back to Step.
		Assert.Equal("SpeedUp", fsm.ActiveStateName);
	}

	[Fact]
	public void WaitForMarchCentresOnTheCastleFollowsTheUsersMarchUntilItArrives()
	{
		KingdomGridHandler grid = Add<KingdomGridHandler>();
		WorldTile castle = Child<WorldTile>(grid.scrollView.gameObject, "castle");
		// Matches the signed-in user's position 30,40, so this tile counts as the user's castle.
		castle.gridPosition = new Vector2(30f, 40f);
		castle.transform.localPosition = new Vector3(300f, -200f, 0f);
		MarchManager marches = Add<MarchManager>();
		March other = Add<March>();
		// A march of user 8, not the signed-in user 7, must not hold the step.
		other.cacheResource = new MarchCacheResource { UserId = 8 };
		other.TimeLeft = 9f;
		marches.Marches.Add(other);

		Fsm fsm = Machine(new OnboardingWaitForMarch(), "FINISHED");
		// Centring happens at entry: the clip offset equals the castle's local position.
		Assert.Equal(new Vector2(300f, -200f), grid.scrollView.panel.clipOffset);
		EngineLoop.Run(2.5f);
		// With no march of the user's own, the step finishes within 2.5 s.
		Assert.Equal("FINISHED", fsm.ActiveStateName);

		March own = Add<March>();
		own.cacheResource = new MarchCacheResource { UserId = 7 };
		own.TimeLeft = 5f;
		own.animator.transform.localPosition = new Vector3(50f, 60f, 0f);
		marches.Marches.Add(own);
		fsm = Machine(new OnboardingWaitForMarch(), "FINISHED");
		EngineLoop.Run(1f);
		// Following a march moves the scroll view by the negated animator position: 50,60 becomes
		// -50,-60.
		Assert.Equal(new Vector3(-50f, -60f, 0f), grid.scrollView.transform.localPosition);
		Assert.Equal("Step", fsm.ActiveStateName);
		own.TimeLeft = 0f;
		// Once TimeLeft reaches 0 the march counts as arrived and the step finishes.
		EngineLoop.Run(0.2f);
		Assert.Equal("FINISHED", fsm.ActiveStateName);
	}

	[Fact]
	public void PressSpecificButtonSendsTheNextStepOrEndsTheGuideWhenHidden()
	{
		UIButton upgrade = Add<UIButton>("upgrade");
		GameObject step = new GameObject("step");
		NGUIPressSpecificButton press = new NGUIPressSpecificButton
		{
			upgradeButton = upgrade, NextStep = E("Next"), EndGuide = E("End"), deactivateStateOnPress = new FsmGameObject { Value = step }
		};
		Fsm fsm = Machine(press, "Next", "End");
		upgrade.SendMessage("OnClick");
		// The press is not acted on in the same frame; the event goes out on the next frame.
		Assert.Equal("Step", fsm.ActiveStateName);
		EngineLoop.Frame(0.1f);
		Assert.Equal("Next", fsm.ActiveStateName);
		Assert.False(step.activeSelf);
		EngineLoop.Frame(0.1f);
		// A frame later the click listener is removed, so later presses send nothing.
		Assert.Empty(upgrade.onClick);

		upgrade.gameObject.SetActive(false);
		// If the button is hidden when the step starts, the guide ends at once.
		Assert.Equal("End", Machine(press, "Next", "End").ActiveStateName);
	}

	[Fact]
	public void PressDynamicButtonWaitsForTheActiveGuidesTile()
	{
		// The button sits under the build guide's target tile, which the action searches once that
		// guide is active.
		UIButton buildButton = Child<UIButton>(holder.buildGuide.targetTile.gameObject, "button");
		holder.buildGuide.gameObject.SetActive(true);
		Fsm fsm = Machine(new NGUIPressDynamicButton { buttonPressed = E("Pressed") }, "Pressed");
		Assert.Equal("Step", fsm.ActiveStateName);

		buildButton.SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		Assert.Equal("Pressed", fsm.ActiveStateName);
	}

	[Fact]
	public void PressMonsterWaitsForTheClosestMonster()
	{
		Add<UIModal>();
		UIModalButton monster = Add<UIModalButton>("monster");
		// The button's object also serves as the closest low-level monster, which the action
		// watches.
		Game.Instance.ClosestLowLevelMonster = monster.gameObject.AddComponent<WorldTile>();
		Fsm fsm = Machine(new NGUIPressMonster { buttonPressed = E("Pressed") }, "Pressed");

		monster.SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		Assert.Equal("Pressed", fsm.ActiveStateName);
	}

	[Fact]
	public void PressResearchCategoryPointsAtTheTabOrClosesTheGuideWithNothingToResearch()
	{
		GameObject parent = new GameObject("categories");
		UIButton tab = Child<UIButton>(parent, "Supply");
		tab.transform.localPosition = new Vector3(0f, -400f, 0f);
		tab.gameObject.AddComponent<UIWidget>().SetDimensions(200, 80);
		UISprite arrow = Add<UISprite>("arrow");
		arrow.SetDimensions(40, 40);
		NGUIPressResearchCategory press = new NGUIPressResearchCategory
		{
			parent = parent, arrow = arrow.gameObject, buttonPressed = E("Pressed"),
			left = Add<UIWidget>(), right = Add<UIWidget>(), bottom = Add<UIWidget>(), top = Add<UIWidget>()
		};
		// The category tab is found from the research type, so Supply_UnlockSupplySlot2 selects
		// the child named "Supply".
		holder.SetQuestGuide(UIQuestGuide.GuideType.Research, null, ResearchTypes.Type.Supply_UnlockSupplySlot2);
		Fsm fsm = Machine(press, "Pressed");
		EngineLoop.Frame(0.1f);
		Assert.Equal("arrow_down", arrow.spriteName);
		Assert.Same(tab.transform, arrow.topAnchor.target);
		// The arrow is centred on the tab: (200 - 40) / 2 = 80.
		Assert.Equal(80, arrow.leftAnchor.absolute);
		// The four mask widgets are anchored around the tab, with the right one starting at the
		// tab's right edge.
		Assert.Same(tab.transform, press.left.rightAnchor.target);
		Assert.Equal(1f, press.right.leftAnchor.relative);

		tab.SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		Assert.Equal("Pressed", fsm.ActiveStateName);

		holder.SetQuestGuide(UIQuestGuide.GuideType.Research, null, ResearchTypes.Type.NONE);
		// With no research to do the research guide is closed instead of pointed.
		Machine(press, "Pressed");
		Assert.False(holder.researchGuide.gameObject.activeSelf);
	}

	[Fact]
	public void CenterOnMonsterCentresOnALevelOneMonsterElseGoesToStep20()
	{
		KingdomGridHandler grid = Add<KingdomGridHandler>();
		WorldTile monster = Child<WorldTile>(grid.scrollView.gameObject, "monster");
		monster.gridPosition = new Vector2(31f, 42f);
		monster.isMonster = true;
		// Level 2 is above what the action accepts, so the first try goes to step 20.
		monster.level = 2;
		monster.transform.localPosition = new Vector3(-100f, 50f, 0f);

		string Center()
		{
			return Machine(new NGUICenterOnMonster { CenterFinished = E("Centred"), GoToStep20 = E("Step20") }, "Centred", "Step20").ActiveStateName;
		}

		Assert.Equal("Step20", Center());
		// The action stores the tile at the closest-monster grid position from login even when it
		// refuses it.
		Assert.Same(monster, Game.Instance.ClosestLowLevelMonster);
		monster.level = 1;
		Assert.Equal("Centred", Center());
		Assert.Equal(new Vector2(-100f, 50f), grid.scrollView.panel.clipOffset);
		// Moving the recorded position away from any tile sends step 20 again.
		Game.Instance.ClosestLowLevelMonsterPosition = new Vector2(1f, 1f);
		Assert.Equal("Step20", Center());
	}

	[Fact]
	public void LocateChildFindsTheBuildEntryPointsAtItAndSendsItsEvent()
	{
		GameObject parent = new GameObject("list");
		parent.AddComponent<UIScrollView>();
		UIGrid rural = Child<UIGrid>(parent, "Rural");
		rural.cellHeight = 100f;
		// Entries are named with an index and a building name; the build guide for type 6 picks "2
		// Farm".
		Child<UIButton>(rural.gameObject, "1 LumberCamp");
		UIButton farm = Child<UIButton>(rural.gameObject, "2 Farm");
		farm.gameObject.AddComponent<UIWidget>().SetDimensions(300, 100);
		UISprite arrow = Add<UISprite>("arrow");
		arrow.SetDimensions(60, 60);
		LocateChild locate = new LocateChild
		{
			parent = parent, arrow = arrow.gameObject, buttonPressed = E("Pressed"),
			left = Add<UIWidget>(), right = Add<UIWidget>(), bottom = Add<UIWidget>(), top = Add<UIWidget>()
		};
		holder.SetQuestGuide(UIQuestGuide.GuideType.Build, null, 6);
		Fsm fsm = Machine(locate, "Pressed");
		// The arrow stays hidden until the action has found its entry.
		Assert.False(arrow.gameObject.activeSelf);
		EngineLoop.Run(0.3f);

		Assert.Same(farm.gameObject, locate.child);
		Assert.True(arrow.gameObject.activeSelf);
		Assert.Equal("arrow_up", arrow.spriteName);
		// The arrow is centred on the entry: (300 - 60) / 2 = 120.
		Assert.Equal(120, arrow.leftAnchor.absolute);
		Assert.Same(farm.transform, locate.top.bottomAnchor.target);
		Assert.Equal(1f, locate.right.leftAnchor.relative);
		farm.SendMessage("OnClick");
		EngineLoop.Frame(0.1f);
		Assert.Equal("Pressed", fsm.ActiveStateName);
	}

	[Fact]
	public void QuestGuideSetsItsTargetHidesTheQuestArrowAndRestartsOnClose()
	{
		Transform tile = new GameObject("tile").transform;
		UIQuestGuide guide = holder.buildGuide;
		guide.fsm.Fsm.AddState("A").AddTransition("GO", "B");
		guide.fsm.Fsm.AddState("B");
		// With restart-on-enable off, a later return to "A" can only come from the guide itself.
		guide.fsm.Fsm.RestartOnEnable = false;

		Assert.True(recommended.arrow.activeSelf);
		guide.Set(tile, 6);
		// The building type maps to a name: 6 gives "Farm".
		Assert.Equal("Farm", guide.buildingName);
		Assert.False(recommended.arrow.activeSelf);
		Assert.Same(tile, guide.targetTile);
		// Set without a type keeps the previously set building type.
		guide.Set(tile);
		Assert.Equal(6, guide.buildingId);
		EngineLoop.Frame(0.1f);
		// The guide's machine is moved to "B" so the restart after closing is visible.
		guide.fsm.SendEvent("GO");
		guide.CloseGuide();
		Assert.Null(guide.targetTile);
		// Setting the guide after CloseGuide starts its machine again from "A".
		guide.Set(tile, 10);
		Assert.Equal("A", guide.fsm.Fsm.ActiveStateName);

		holder.upgradeGuide.Set(tile, 17);
		Assert.Equal("HallOfWar", holder.upgradeGuide.buildingName);
		holder.trainGuide.Set(tile, "cavalry", 3);
		Assert.Equal(3, holder.trainGuide.troopType);
		Assert.Equal(3, holder.trainGuide.troopTier);
		// An unknown troop name leaves the previous troop type unchanged.
		holder.trainGuide.Set(tile, "dragons", 2);
		Assert.Equal(3, holder.trainGuide.troopType);
		holder.researchGuide.Set(tile, ResearchTypes.Type.Supply_UnlockSupplySlot);
		Assert.Equal(ResearchTypes.Type.Supply_UnlockSupplySlot, holder.researchGuide.researchID);
		Assert.True(holder.researchGuide.gameObject.activeSelf);
	}

	[Fact]
	public void HolderPicksTheGuideAndNoneWhileTheKingdomViewIsOpen()
	{
		Transform tile = new GameObject("tile").transform;
		GameManager.activeView = manager.uiWindows.kingdomView;
		// While the kingdom view is active no guide is shown.
		holder.SetQuestGuide(UIQuestGuide.GuideType.Build, tile, 6);
		Assert.False(holder.buildGuide.gameObject.activeSelf);

		GameManager.activeView = null;
		holder.SetQuestGuide(UIQuestGuide.GuideType.Upgrade, tile, 10);
		Assert.Same(holder.upgradeGuide, holder.currentGuide);
		Assert.Equal("Barracks", holder.upgradeGuide.buildingName);
		holder.SetQuestGuide(UIQuestGuide.GuideType.Train, tile, "siege", 2);
		Assert.Same(holder.trainGuide, holder.currentGuide);
		// Troop names map to types: cavalry gives 3 and siege gives 4.
		Assert.Equal(4, holder.trainGuide.troopType);
		holder.SetCurrentOnboarding();
		Assert.Same(holder.onboardingTutorial, holder.curentOnboarding);
	}
}
