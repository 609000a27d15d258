/*
 * Tests the current-event screen and its widgets for user, alliance, KvK and world-domination
 * events. The constructor signs in and sets canned member-list replies. It also gives the screen's
 * block and row prefabs the widgets and scripts they need, and registers the leaderboard prize
 * window. Each test builds an event from JSON made by the Event, Wd, KvK and Alliance helpers,
 * opens it at a chosen game time, runs the engine loop, and then reads the scroll view's child
 * blocks by position and type. Block names and positions follow the order in which the screen
 * stacks them.
 */
using System;
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class EventTests : UITest
{
	/// <summary>
	/// Same moment as startAt in Dates; At measures game time from here, and finishAt is 86400
	/// seconds later.
	/// </summary>
	private static readonly DateTime Start = new DateTime(2017, 7, 28, 13, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Ends with a comma so that Event can place it straight before the caller's remaining fields.
	/// </summary>
	private const string Dates = "\"startAt\":\"2017-07-28T13:00:00.000Z\",\"finishAt\":\"2017-07-29T13:00:00.000Z\",";

	// Tiers at 100, 200 and 300; rank 1 wins five of item 27 (or of gift 2), ranks 2-3 one of item 26 (or gift 1).
	private const string Prizes = "\"prizes\":{\"prize1\":{\"pointsNeeded\":100,\"items\":[{\"amount\":1,\"id\":\"26\"}]}," +
		"\"prize2\":{\"pointsNeeded\":200,\"items\":[{\"amount\":2,\"id\":\"26\"},{\"amount\":3,\"id\":\"27\"}]}," +
		"\"prize3\":{\"pointsNeeded\":300,\"items\":[]}},\"prizesTop100\":{\"1\":[{\"amount\":5,\"id\":\"27\",\"giftType\":2}]," +
		"\"2-3\":[{\"amount\":1,\"id\":\"26\",\"giftType\":1}]}";

	/// <summary>
	/// Four members in descending points; the participation block shows the first three and the
	/// full list shows all four.
	/// </summary>
	private const string Members = "{\"members\":[{\"id\":1,\"name\":\"Ann\",\"points\":1500},{\"id\":2,\"name\":\"Bob\",\"points\":900}," +
		"{\"id\":3,\"name\":\"Cid\",\"points\":40},{\"id\":4,\"name\":\"Dan\",\"points\":5}]}";

	// Region 1 contested, held by faction 1 (30 flags to 10); region 2 held by faction 2.
	private const string Rows = "{\"rows\":{\"1\":{\"owner\":1,\"defenderFlags\":30,\"attackerFlags\":10,\"status\":\"contested\"}," +
		"\"2\":{\"owner\":2,\"defenderFlags\":40,\"attackerFlags\":0,\"status\":\"held\"}}}";

	/// <summary>
	/// Signed-in manager whose windows and script slots the constructor and tests wire up.
	/// </summary>
	private readonly GameManager manager;
	internal readonly UICurrentEvent screen;
	/// <summary>
	/// Leaderboard prize window that the leaders' buttons open; PrizeRows reads its grid.
	/// </summary>
	private readonly UIGameEventLeaderboardPrizes prizes;

	/// <summary>
	/// Gives the reward ids 26 and 27 the titles "Title &lt;id&gt;" and icons "icon&lt;id&gt;" that
	/// the prize assertions compare against.
	/// </summary>
	private class TestItem : Item
	{
		public override string GetTitle() { return "Title " + Id; }

		public override string GetDescription() { return string.Empty; }

		public override string GetIconSpriteName() { return "icon" + Id; }
	}

	/// <summary>
	/// Order matters: SignedIn supplies the manager used by every later step, and the items and
	/// member replies exist before any event is opened.
	/// </summary>
	public EventTests()
	{
		manager = SignedIn();
		Add<UIModal>();
		Add<UINotification>();
		// Makes the ids in the prize JSON resolve to TestItem instances.
		Game.Instance.Items.Categories["rewards"] = new List<Item> { new TestItem { Id = "26" }, new TestItem { Id = "27" } };
		Server.SetReply("event.allianceMembers", 200, Members);
		Server.SetReply("event.kvkAllianceMembers", 200, Members);

		// The window is deactivated before its script is added, so the script's Awake and OnEnable
		// wait until a click activates it; the first test then sees it active.
		manager.uiWindows.eventPrizes.gameObject.SetActive(false);
		prizes = manager.uiWindows.eventPrizes.gameObject.AddComponent<UIGameEventLeaderboardPrizes>();
		// Position rows carry a UILabel on the row object itself, which is how PrizeRows tells
		// them apart from prize rows.
		prizes.positionPrefab.AddComponent<UILabel>();
		Row<UIGameEventPrizeListing>(prizes.prizePrefab);
		manager.uiScripts.uiGameEventLeaderboardPrizes = prizes;

		// The screen's block prefabs are widgets; its rows are widgets carrying their scripts.
		screen = EventScreen();
		// The goto button's label is read later through GetComponentInChildren in the KvK header
		// check.
		Child(screen.eventHeaderPrefab.gotoButton.gameObject, "Label").AddComponent<UILabel>();
		Row<UIGameEventPointListing>(screen.scorePointsPrefab.rowPrefab);
		Row<UIGameEventLeaderboardsPrizeDisplay>(screen.eventLeadersPrizesPrefab.rowPrefab);
		Row<UIGameEventAllianceMemberDisplay>(screen.eventAllianceParticipationPrefab.rowPrefab);
		Row<UIGameEventPointCategoryListing>(screen.scorePointsCategoryPrefab.rowPrefab);
		// Each of the three tier displays fills its own rewards grid from its listing prefab.
		foreach (UIGameEventPrizeDisplay tier in new[] { screen.eventPrizesPrefab.prize1, screen.eventPrizesPrefab.prize2, screen.eventPrizesPrefab.prize3 })
			Row<UIGameEventPrizeListing>(tier.prizeItemListing);
		Row<UIGameEventPrizeListing>(screen.eventPrizesWDWinnersPrefab.prize1.prizeItemListing);
		// The regions block needs a widget on its contested-row prefab and an anchor on its grid
		// before it can lay rows out.
		screen.regionsStatusPrefab.contestedRegionComponent.gameObject.AddComponent<UIWidget>();
		screen.regionsStatusPrefab.grid.gameObject.AddComponent<UIAnchor>();
		screen.eventAllianceMembers.gameObject.AddComponent<UIPanel>();
		Row<UIGameEventAllianceMemberDisplay>(screen.eventAllianceMembers.memberPrefab);
		screen.kvkEventHowItWorks.gameObject.AddComponent<UIPanel>();
		Row<UIGameEventPointListing>(screen.kvkEventHowItWorks.pointsListing);
	}

	/// <summary>
	/// Deactivates the prefab first, then adds a UIWidget and the row script T and returns T.
	/// Because the object is inactive, T's Awake waits until it is activated.
	/// </summary>
	private static T Row<T>(GameObject go) where T : Component
	{
		go.SetActive(false);
		go.AddComponent<UIWidget>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The game clock, seconds after the events' start.
	/// </summary>
	private static void At(double seconds)
	{
		// TimeOffset is the gap between the wanted moment and the real clock, so game time equals
		// Start plus seconds. For example, At(-59.5) puts the clock 59.5 seconds before the event
		// starts.
		Game.Instance.TimeOffset = Start.AddSeconds(seconds) - DateTime.UtcNow;
	}

	private static void Click(Component button)
	{
		// SendMessage calls OnClick on every script of the button's object, as a real press would.
		button.gameObject.SendMessage("OnClick");
	}

	private static string Event(string title, string type, string rest)
	{
		// rest must not begin with a comma; the closing brace is added here.
		return "{\"title\":\"" + title + "\",\"type\":\"" + type + "\"," + Dates + rest + "}";
	}

	/// <summary>
	/// A world-domination event; points and amounts are its howToEarnPoints and howToEarnPointsRequirements.
	/// </summary>
	private static WorldDominationEvent Wd(int faction, string points = "\"trainTier1\":2,\"killTier1\":5", string amounts = "\"trainTier1\":100,\"killTier1\":20")
	{
		// Event id 5 with five rounds of 3600 seconds. The tests expect round 2 at 3600.5 seconds
		// and round 3 at 7200.5. Winners get two of item 27, and the losing faction's rank 1 gets
		// nine of item 26.
		return new WorldDominationEvent(JSON.Parse(Event("World domination", "flags", "\"id\":5,\"roundDuration\":3600,\"totalRounds\":5," +
			"\"faction\":" + faction + ",\"howToEarnPoints\":{" + points + "},\"howToEarnPointsRequirements\":{" + amounts + "}," +
			"\"winnerPrizes\":{\"prize1\":{\"items\":[{\"amount\":2,\"id\":\"27\"}]}},\"prizesTop100SecondPlace\":{\"1\":[{\"amount\":9,\"id\":\"26\"}]}," + Prizes)));
	}

	/// <summary>
	/// A KvK event between kingdoms 1 and 2 (shown as 11 and 12) with the given solo and alliance sections.
	/// </summary>
	private static KvKGameEvent KvK(string sections)
	{
		// Replaces the game's kingdom list so that kingdoms 1 and 2 display as 11 and 12.
		Game.Instance.Kingdoms = new KingdomsHandler((JSONArray)JSON.Parse("{\"k\":[{\"id\":1,\"displayId\":11},{\"id\":2,\"displayId\":12}]}").GetValue("k"));
		return new KvKGameEvent(JSON.Parse(Event("Kingdom war", "kill", "\"myKingdom\":1,\"otherKingdom\":2,\"howToEarnPoints\":{\"trainTier4\":5}," + sections)));
	}

	internal static AllianceGameEvent Alliance()
	{
		// 50 points, which is below the first tier at 100.
		return new AllianceGameEvent(JSON.Parse(Event("Gather", "gather", "\"howToEarnPoints\":{},\"points\":50," + Prizes)));
	}

	/// <summary>
	/// The default time is one hour and half a second after the start. Running 0.3 seconds lets the
	/// screen build its blocks, which do not exist before the loop runs.
	/// </summary>
	internal void Open(GameEvent ev, double at = 3600.5)
	{
		At(at);
		// The event becomes the game's only event.
		Game.Instance.GameEvents = new List<GameEvent> { ev };
		screen.OpenEvent(ev);
		screen.gameObject.SetActive(true);
		EngineLoop.Run(0.3f);
	}

	/// <summary>
	/// The window listing the contested regions or a category's requirements.
	/// </summary>
	private UIGameEventShowMoreWorldDomination ShowMore()
	{
		// Registered in manager.uiScripts so that the regions block's showMore button and a
		// category's more button fill this instance.
		UIGameEventShowMoreWorldDomination more = Hidden<UIGameEventShowMoreWorldDomination>();
		more.gameObject.AddComponent<UIPanel>();
		Row<UIGameEventRegionIsContested>(more.contestedRegionComponent);
		Row<UIGameEventPointListing>(more.pointsListing);
		manager.uiScripts.uiShowMoreWorldDomination = more;
		return more;
	}

	private List<string> Blocks()
	{
		List<string> names = new List<string>();
		foreach (Transform child in screen.scrollView.transform)
			names.Add(child.name.Replace("Prefab(Clone)", string.Empty));
		return names;
	}

	private T Block<T>(int index) where T : Component
	{
		// index is a child position, so it shifts whenever a block before it is added or removed.
		return screen.scrollView.transform.GetChild(index).GetComponent<T>();
	}

	private static UIGameEventLeaderboardsPrizeDisplay Leader(UIGameEventEventLeaders leaders, int index)
	{
		return leaders.grid.transform.GetChild(index).GetComponent<UIGameEventLeaderboardsPrizeDisplay>();
	}

	/// <summary>
	/// The prize window's rows: a bracket's position, then its prizes' titles.
	/// </summary>
	private List<string> PrizeRows()
	{
		List<string> rows = new List<string>();
		foreach (Transform row in prizes.grid.transform)
		{
			UILabel position = row.GetComponent<UILabel>();
			// A row with its own UILabel is a position row, such as "1" or "2-3"; any other row is
			// a prize listing and yields its title.
			rows.Add(position != null ? position.text : row.GetComponent<UIGameEventPrizeListing>().title.text);
		}
		return rows;
	}

	[Fact]
	public void UserEventStacksItsBlocksShowsPointsTiersAndLeadersAndCountsDown()
	{
		// A user event of 150 points with a difficulty and two point sources, opened one hour in.
		Open(new UserGameEvent(JSON.Parse(Event("Train troops", "train", "\"difficultyTitle\":\"Hard\"," +
			"\"howToEarnPoints\":{\"trainTier1\":2,\"defeatMonster5\":40},\"points\":150," + Prizes))));

		Assert.Equal(new[] { "eventTitle", "eventDifficulty", "eventTimer", "eventPoints", "scorePoints", "eventPrizes", "eventLeadersPrizes" }, Blocks());
		UIGameEventDescription title = Block<UIGameEventDescription>(0);
		Assert.Equal("Train troops", title.textLabel.text);
		Assert.Equal("Hard", Block<UIGameEventDescription>(1).textLabel.text);
		UIGameEventTimer timer = Block<UIGameEventTimer>(2);
		Assert.Equal("Ends in", timer.eventTimerTitle.text);
		// 86400 - 3600.5 = 82799.5 seconds remain, which is 22:59:59.5 and is shown as 22:59:59.
		Assert.Equal("22:59:59", timer.eventTimer.text);
		Assert.Equal("150", timer.eventPoints.text);
		UIGameEventPoints points = Block<UIGameEventPoints>(3);
		// Expected bar value 0.3333 + 0.25 = 0.583.
		Assert.Equal(0.3333f + 150f / 200 / 3, points.eventProgressBar.value, 3);
		Assert.Equal(new[] { "100", "300" }, new[] { points.step1Points.text, points.step3Points.text });
		Transform score = Block<UIGameEventScorePoints>(4).grid.transform;
		// The key trainTier1 renders as "Train 1 tier 1 troops" and defeatMonster5 as "Defeat a
		// level 5 monster", each beside its points.
		Assert.Equal(new[] { "Train 1 tier 1 troops", "Defeat a level 5 monster" }, Texts<UIGameEventPointListing>(score, r => r.pointEventTitle));
		Assert.Equal(new[] { "2", "40" }, Texts<UIGameEventPointListing>(score, r => r.points));

		// 150 points reach the first tier only.
		UIGameEventPrizes tiers = Block<UIGameEventPrizes>(5);
		Assert.Equal("mark_check", tiers.prize1.prizeStatusIcon.spriteName);
		Assert.Equal("mark_x", tiers.prize2.prizeStatusIcon.spriteName);
		Assert.Equal("Level 2", tiers.prize2.prizeLevel.text);
		Assert.Equal("200", tiers.prize2.prizePoints.text);
		Assert.Equal(new[] { "Title 26", "Title 27" }, Texts<UIGameEventPrizeListing>(tiers.prize2.rewardsGrid.transform, r => r.title));
		// The last of the two reward rows has its border hidden; the same holds for the single
		// leader row and the third member row below.
		Assert.False(tiers.prize2.rewardsGrid.transform.GetChild(1).GetComponent<UIGameEventPrizeListing>().border.activeSelf);
		// A user event's tiers hide extraCategories, unlike world domination.
		Assert.False(tiers.prize1.extraCategories.activeSelf);
		UIGameEventEventLeaders leaders = Block<UIGameEventEventLeaders>(6);
		Assert.Equal("Event leaders", leaders.titleLabel.text);
		// The grid shows only the rank-1 bracket; both brackets appear in the prize window opened
		// below.
		Assert.Equal(1, leaders.grid.transform.childCount);
		Assert.Equal("icon27", Leader(leaders, 0).icon.spriteName);
		Assert.Equal("5", Leader(leaders, 0).amount.text);
		Assert.False(Leader(leaders, 0).border.gameObject.activeSelf);

		// Moving the clock to 59.5 seconds before the start gives the "Upcoming: " title prefix, a
		// "Starts in" title and 00:00:59.
		At(-59.5);
		EngineLoop.Run(1f);
		Assert.Equal("Upcoming: Train troops", title.textLabel.text);
		Assert.Equal("Starts in", timer.eventTimerTitle.text);
		Assert.Equal("00:00:59", timer.eventTimer.text);

		Click(leaders.button);
		Assert.True(prizes.gameObject.activeSelf);
		Assert.Equal("Event leaders", prizes.title.text);
		// Each bracket's position row is followed by its prize titles.
		Assert.Equal(new[] { "1", "Title 27", "2-3", "Title 26" }, PrizeRows());
	}

	[Fact]
	public void AllianceEventListsTheTopThreeMembersAndAllianceGifts()
	{
		// Deactivated so that the later assertion shows the mail button opened it.
		manager.uiWindows.composeMessage.gameObject.SetActive(false);
		Open(Alliance());

		Assert.Equal(new[] { "eventTitle", "eventTimer", "eventPoints", "scorePoints", "eventPrizes", "eventLeadersPrizes", "eventAllianceParticipation" }, Blocks());
		Assert.Equal("Alliance points", Block<UIGameEventTimer>(1).eventPointsTitle.text);
		// 50 of 100 points fills half of the first third: 0.167.
		Assert.Equal(50f / 100 / 3, Block<UIGameEventPoints>(2).eventProgressBar.value, 3);
		Assert.Equal("mark_x", Block<UIGameEventPrizes>(4).prize1.prizeStatusIcon.spriteName);
		UIGameEventEventLeaders leaders = Block<UIGameEventEventLeaders>(5);
		// The leaders row shows the gift icon because the bracket's prize has a giftType.
		Assert.Equal("alliance_gift", Leader(leaders, 0).icon.spriteName);
		Transform members = Block<UIGameEventEventLeaders>(6).grid.transform;
		Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Texts<UIGameEventAllianceMemberDisplay>(members, r => r.memberName));
		// Member points are shown with a thousands separator.
		Assert.Equal("1,500", members.GetChild(0).GetComponent<UIGameEventAllianceMemberDisplay>().points.text);
		Assert.False(members.GetChild(2).GetComponent<UIGameEventAllianceMemberDisplay>().border.gameObject.activeSelf);
		// The game keeps all four members even though the block shows three.
		Assert.Equal(4, Game.Instance.AllianceEventMembers.Count);

		Click(leaders.button);
		Assert.Equal("Top 10 alliance prizes", prizes.title.text);
		UIGameEventPrizeListing gift = prizes.grid.transform.GetChild(1).GetComponent<UIGameEventPrizeListing>();
		Assert.Equal("alliance_gift", gift.icon.spriteName);
		Assert.Equal("5", gift.amount.text);

		// The members button opens the full list; a member's mail button writes to that member.
		Click(Block<UIGameEventEventLeaders>(6).button);
		Transform all = screen.eventAllianceMembers.grid.transform;
		Assert.True(screen.eventAllianceMembers.gameObject.activeSelf);
		Assert.Equal(4, all.childCount);
		// One frame passes between opening the list and clicking the mail button.
		EngineLoop.Frame(0.1f);
		Click(all.GetChild(1).GetComponent<UIGameEventAllianceMemberDisplay>().mailButton);
		// Clicking Bob's row sets the message destination to his id and name.
		Assert.Equal(2, manager.MessageDestination.UserId);
		Assert.Equal("Bob", manager.MessageDestination.UserName);
		Assert.True(manager.uiWindows.composeMessage.gameObject.activeSelf);
	}

	[Fact]
	public void MembersErrorReplyLeavesTheListEmptyAndShowsTheNotice()
	{
		// Replaces the constructor's reply so that the members request fails with status 500.
		Server.SetReply("event.allianceMembers", 500, "{}");
		Open(Alliance());

		Assert.Equal(0, Block<UIGameEventEventLeaders>(6).grid.transform.childCount);
		Assert.Equal("Action not completed", UINotification.Instance.title.text);
	}

	[Fact]
	public void PickerOpensTheKvKEventWithItsHeaderSoloAndAllianceSections()
	{
		// KvK with both a solo section of 150 points and an alliance section of 250 points, each
		// carrying the same Prizes tiers.
		KvKGameEvent kvk = KvK("\"solo\":{\"points\":150," + Prizes + "},\"alliance\":{\"points\":250," + Prizes + "}");
		Game.Instance.GameEvents = new List<GameEvent> { Alliance(), kvk };
		// The picker opens events on this screen through the current-event slot.
		manager.uiScripts.uiGameEvent.currentEvent = screen;
		UIEventTypePicker picker = Add<UIEventTypePicker>();
		// The picker is set to the KvK event type, so clicking it opens the KvK event rather than
		// the alliance event.
		picker.GameEventType = GameEvent.EventType.KVKEvent;

		At(3600.5);
		Click(picker);
		EngineLoop.Run(0.3f);

		Assert.Equal(new[] { "eventTitle", "eventHeader", "eventHowItWorks", "eventTimer", "eventPoints", "scorePoints", "eventPrizes",
			"eventLeadersPrizes", "eventPoints", "eventPrizes", "eventLeadersPrizes", "eventAllianceParticipation" }, Blocks());
		UIGameEventHeader header = Block<UIGameEventHeader>(1);
		Assert.Equal("Kingdom 11 vs kingdom 12", header.titleLabel.text);
		Assert.Equal("Go to kingdom 12", header.gotoButton.GetComponentInChildren<UILabel>().text);
		Assert.True(header.killHolder.activeSelf);
		Assert.False(header.defaultHolder.activeSelf);
		// The timer keeps the player's own points; the alliance's 250 fill only their own bar.
		Assert.Equal("150", Block<UIGameEventTimer>(3).eventPoints.text);
		Assert.True(Block<UIGameEventPoints>(8).titleParent.activeSelf);
		// Expected value 0.6666 + 0.2778 = 0.944.
		Assert.Equal(0.6666f + 250f / 300 / 3, Block<UIGameEventPoints>(8).eventProgressBar.value, 3);
		// A KvK event asks for members on the kvk route rather than the alliance route.
		Assert.NotNull(Server.LastRequest("event.kvkAllianceMembers"));

		// The how-it-works block's button opens the KvK explanation window, which lists the
		// event's point sources.
		Click(Block<UIGameEventDescription>(2).button);
		Assert.True(screen.kvkEventHowItWorks.gameObject.activeSelf);
		Assert.Equal("Kingdom war", screen.kvkEventHowItWorks.title.text);
		Assert.Equal(new[] { "Train 1 tier 4 troops" }, Texts<UIGameEventPointListing>(screen.kvkEventHowItWorks.grid.transform, r => r.pointEventTitle));

		// Block 10 is the alliance section's leaders; its prize window uses the alliance title and
		// the gift icons.
		Click(Block<UIGameEventEventLeaders>(10).button);
		Assert.Equal("Top 10 alliance prizes", prizes.title.text);
		Assert.Equal("alliance_gift", prizes.grid.transform.GetChild(1).GetComponent<UIGameEventPrizeListing>().icon.spriteName);
	}

	[Fact]
	public void KvKEventWithOnlyTheAllianceSectionFillsItAndAFlagChangeLeavesTheScreen()
	{
		// Without a solo section, the solo points, score, prizes and leaders blocks are left out,
		// as the block list below shows.
		Open(KvK("\"alliance\":{\"points\":250," + Prizes + "}"));

		Assert.Equal(new[] { "eventTitle", "eventHeader", "eventHowItWorks", "eventTimer", "eventPoints", "eventPrizes", "eventLeadersPrizes",
			"eventAllianceParticipation" }, Blocks());
		Assert.Equal(0.6666f + 250f / 300 / 3, Block<UIGameEventPoints>(4).eventProgressBar.value, 3);
		// 250 points passes the 200-point second tier.
		Assert.Equal("mark_check", Block<UIGameEventPrizes>(5).prize2.prizeStatusIcon.spriteName);

		Server.SetReply("worldDomination.placeFlags", 200, "{\"flags\":{\"currentFlags\":3}}");
		bool placed = false;
		// The callback receives true after the placeFlags reply succeeds.
		manager.WorldDominationPlaceFlags(1, 1, 1, ok => placed = ok);
		EngineLoop.Run(0.3f);
		Assert.True(placed);
	}

	[Fact]
	public void WorldDominationBuildsOnItsMapRoundWithRegionsCategoriesAndBothFactionsPrizes()
	{
		// 40 of 50 available flags, shown as "40/50 Flags available".
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"totalFlags\":150,\"currentFlags\":40,\"maxFlags\":50}"));
		Server.SetReply("worldDomination.regions", 200, Rows);
		At(3600.5);
		WorldDominationEvent wd = Wd(1);
		Game.Instance.GameEvents = new List<GameEvent> { wd };
		screen.OpenEvent(wd);
		screen.gameObject.SetActive(true);
		// Nothing is built until the loop runs and the regions reply arrives.
		Assert.Empty(Blocks());
		EngineLoop.Run(0.3f);

		// At 3600.5 seconds the regions request asks for round 2.
		Assert.Equal(2, ConvertJson.ToInt32(JSON.Parse(Server.LastRequest("worldDomination.regions").Message).GetValue("round")));
		Assert.Equal(new[] { "eventWDGoToMap", "eventHowItWorksWD", "eventTimerWD", "eventPoints", "regionsStatus", "scorePointsCategory",
			"eventPrizes", "eventPrizesWDWinners", "eventLeadersPrizes", "eventLeadersPrizes" }, Blocks());
		UIGameEventMapInfo info = Block<UIGameEventMapInfo>(0);
		Assert.Equal("Allies", info.factionName.text);
		Assert.Equal("40/50 Flags available", info.availableFlags.text);
		UIGameEventTimerWD timer = Block<UIGameEventTimerWD>(2);
		Assert.Equal("2/5", timer.currentRound.text);
		Assert.Equal("00:59:59", timer.eventTimer.text);
		Assert.Equal("150", timer.eventPoints.text);
		Assert.Equal(0.3333f + 150f / 200 / 3, Block<UIGameEventPoints>(3).eventProgressBar.value, 3);
		UIGameEventRegionsStatus regions = Block<UIGameEventRegionsStatus>(4);
		// In Rows, only region 1 belongs to faction 1, and only region 1 is contested, which gives
		// one row and no showMore button.
		Assert.Equal("1/24 Regions controlled", regions.regionsOwned.text);
		Assert.Equal(1, regions.grid.transform.childCount);
		Assert.False(regions.showMore.gameObject.activeSelf);
		Assert.Equal(new[] { "Train troops", "Kill troops" },
			Texts<UIGameEventPointCategoryListing>(Block<UIGameEventPointsCategory>(5).grid.transform, r => r.pointEventTitle));
		UIGameEventPrizes tiers = Block<UIGameEventPrizes>(6);
		Assert.Equal("Prizes for the winning faction", tiers.tooltip.text);
		// World domination shows the tiers' extra categories, unlike a user event.
		Assert.True(tiers.prize1.extraCategories.activeSelf);
		Assert.Equal(new[] { "Title 27" }, Texts<UIGameEventPrizeListing>(Block<UIGameEventPrizesWinnersWD>(7).prize1.rewardsGrid.transform, r => r.title));
		Assert.Equal("icon27", Leader(Block<UIGameEventEventLeaders>(8), 0).icon.spriteName);
		UIGameEventEventLeaders losers = Block<UIGameEventEventLeaders>(9);
		Assert.Equal("Top 100 of the losing faction", losers.titleLabel.text);
		// The losing faction's block reads prizesTop100SecondPlace: nine of item 26.
		Assert.Equal("9", Leader(losers, 0).amount.text);

		Click(losers.button);
		Assert.Equal("Top 100 of the losing faction", prizes.title.text);
		Assert.Equal(new[] { "1", "Title 26" }, PrizeRows());

		// Flags placed over the maximum turn the count red.
		Server.SetReply("worldDomination.placeFlags", 200, "{\"flags\":{\"totalFlags\":150,\"currentFlags\":60}}");
		manager.WorldDominationPlaceFlags(1, 2, 20, ok => { });
		EngineLoop.Run(0.3f);
		// 60 placed flags over a maximum of 50.
		Assert.Equal("60/50 Flags available", info.availableFlags.text);
		Assert.Equal(Color.red, info.availableFlags.color);

		Click(info.mapButton);
		Assert.True(manager.uiWindows.uiWorldMap.gameObject.activeSelf);
		// The map's rounds popup lists rounds 1 to the current round, 2.
		Assert.Equal(new[] { "1", "2" }, manager.uiScripts.uiWorldMap.roundsPopup.items);

		// The round's end moves the screen to the next round.
		At(7200.5);
		// Two seconds of running lets the round change issue the next regions request.
		EngineLoop.Run(2f);
		Assert.Equal(3, ConvertJson.ToInt32(JSON.Parse(Server.LastRequest("worldDomination.regions").Message).GetValue("round")));
		Assert.Equal("3/5", timer.currentRound.text);
	}

	[Fact]
	public void WorldDominationTitlesEveryScoreAndRequirementRowOfAnEventWithAllItsKeys()
	{
		// The requirement keys the game groups: troop tiers trained, injured and killed, each resource gathered,
		// research, construction and a monster level.
		List<string> keys = new List<string>();
		// Three actions times four tiers gives 12 keys, plus one key per ResourceType name and
		// three more.
		foreach (string action in new[] { "train", "injure", "kill" })
		{
			for (int tier = 1; tier <= 4; tier++)
				keys.Add(action + "Tier" + tier);
		}
		foreach (string resource in Enum.GetNames(typeof(ResourceType)))
			keys.Add("gather" + resource);
		keys.AddRange(new[] { "research", "construction", "defeatMonster5" });
		// Each key is worth 3 points and needs an amount of 3.
		string json = string.Join(",", keys.ConvertAll(k => "\"" + k + "\":3"));
		Server.SetReply("worldDomination.regions", 200, Rows);
		UIGameEventShowMoreWorldDomination more = ShowMore();
		Open(Wd(1, json, json));

		// Block 5 is the categories block, as in the previous test, because the regions reply is
		// the same.
		Transform categories = Block<UIGameEventPointsCategory>(5).grid.transform;
		Assert.Equal(new[] { "Train troops", "Injure troops", "Kill troops", "Gather resources", "Build and research", "Defeat monsters" },
			Texts<UIGameEventPointCategoryListing>(categories, r => r.pointEventTitle));
		List<string> rows = new List<string>();
		foreach (Transform category in categories)
		{
			// Each more button refills the shared show-more table with that category's rows, so
			// the rows from all categories accumulate in order.
			Click(category.GetComponent<UIGameEventPointCategoryListing>().moreButton);
			rows.AddRange(Texts<UIGameEventPointListing>(more.table.transform, r => r.pointEventTitle));
		}
		// Every key yields exactly one titled row across the categories.
		Assert.Equal(keys.Count, rows.Count);
		// Each title starts with a capitalised word and ends with a lowercase letter.
		Assert.All(rows, row => Assert.Matches("^[A-Z][a-z]+ .*[a-z]$", row));
		Assert.Contains("Gather 3 wood", rows);
	}

	[Fact]
	public void EndedEventStopsTheTimerResetsThePointsAndClosesTheWindows()
	{
		// A shown "events" window, which the end of the event closes.
		UIPanel events = Hidden<UIPanel>("events");
		UIWindow.Show(events);
		AllianceGameEvent ev = Alliance();
		// Half a second before the finish, the remaining 0.5 seconds shows as 00:00:00.
		Open(ev, 86399.5);
		UIGameEventTimer timer = Block<UIGameEventTimer>(1);
		Assert.Equal("00:00:00", timer.eventTimer.text);
		Assert.Equal(50, ev.Details.Points);

		At(86400.5);
		EngineLoop.Run(1f);
		// Once the event has ended, its points are reset to 0 and the timer stays at zero.
		Assert.Equal(0, ev.Details.Points);
		Assert.Equal("00:00:00", timer.eventTimer.text);
		Assert.False(events.gameObject.activeSelf);

		// Moving the clock to 100 seconds before the start leaves the title at "Ends in", unlike
		// the upcoming case in the first test.
		At(-100);
		EngineLoop.Run(2f);
		Assert.Equal("Ends in", timer.eventTimerTitle.text);
	}

	[Fact]
	public void HistoryRowsShowTheEntryAndHeadersAndCollectTheFactionReward()
	{
		JSONArray items = (JSONArray)JSON.Parse("{\"r\":[{\"amount\":2,\"id\":\"27\"}]}").GetValue("r");
		UIGameEventHistoryEntry entry = Add<UIGameEventHistoryEntry>();
		int setups = 0;
		// Arguments are position, tag, name, kingdom, items and the callback that the view-prize
		// button runs.
		entry.Set("4", "ABC", "Name", "12", items, () => setups++);
		Assert.Equal("4", entry.position.text);
		// The tag is wrapped in angle brackets before the name.
		Assert.Equal("<ABC>Name", entry.playerName.text);
		Assert.Equal("Kingdom: 12", entry.kingdomName.text);
		Click(entry.viewPrizeButton);
		Assert.Equal(1, setups);
		// The button also fills the prize window with the entry's position and its items.
		Assert.Equal(new[] { "4", "Title 27" }, PrizeRows());
		// A null kingdom and null items hide the kingdom label and the prize button.
		entry.Set("5", "ABC", "Name", null, null, () => setups++);
		Assert.False(entry.kingdomName.gameObject.activeSelf);
		Assert.False(entry.viewPrizeButton.gameObject.activeSelf);

		UIGameEventHistoryHeaderKvK header = Add<UIGameEventHistoryHeaderKvK>();
		// The last argument set to false shows kingdom 2 as the winner.
		header.Set("Kingdom war", "28.07", "29.07", "11 vs 12", false);
		Assert.Equal("Kingdom war", header.title.text);
		Assert.Equal("28.07 - 29.07", header.date.text);
		Assert.Equal("11 vs 12", header.kingdomVsKingdomLabel.text);
		Assert.False(header.kingdom1Win.activeSelf);
		Assert.True(header.kingdom2Win.activeSelf);

		UICollectRewardModal modal = manager.uiModals.collectRewardModal;
		// The reward modal's item prefab needs Amount, Label and Icon children before it can show
		// a reward.
		Child(modal.resourceItemGo, "Amount").AddComponent<UILabel>();
		Child(modal.resourceItemGo, "Label").AddComponent<UILabel>();
		Child(modal.resourceItemGo, "Icon").AddComponent<UISprite>();
		modal.resourceItemGo.AddComponent<UIWidget>();
		UIGameEventHistoryWDStatusRow row = Add<UIGameEventHistoryWDStatusRow>();
		// Arguments include the status text, the flag count, the icon, the region, a reward flag
		// of true, event id 5 and the prize items.
		row.Set("Allies", "1,200", "realm1", "Region A1", true, 5, items);
		Assert.Equal("Allies", row.eventStatus.text);
		Assert.Equal("Region A1", row.faction.text);
		Assert.Equal("Flags: 1,200", row.factionPoints.text);
		Assert.True(row.rewardButton.gameObject.activeSelf);

		Click(row.rewardButton);
		EngineLoop.Frame(0.1f);
		Assert.True(modal.gameObject.activeSelf);
		Assert.Equal("Winner prize", modal.titleLabel.text);
		Assert.Equal(1, modal.itemsGrid.transform.childCount);
		Click(modal.collectButton);
		EngineLoop.Run(0.3f);
		// Collecting sends the row's event id, 5, and then closes the modal.
		Assert.Equal(5, ConvertJson.ToInt32(JSON.Parse(Server.LastRequest("worldDomination.collectReward").Message).GetValue("eventId")));
		Assert.False(modal.gameObject.activeSelf);
	}

	[Fact]
	public void RegionsStatusListsThreeContestedShowMoreListsAllAndTheSideAndRequirementWindows()
	{
		WorldDominationEvent wd = Wd(1);
		List<Region> regions = Game.Instance.RegionsWorldDomination;
		// Regions 0 and 1 belong to faction 1 and regions 2 to 4 to faction 2. Regions 0 to 3 are
		// contested. Allied points are 10, 20, 30, 40 and 50, and axis points are 10 each.
		for (int i = 0; i < 5; i++)
		{
			regions[i].Side = i < 2 ? Faction.Faction1 : Faction.Faction2;
			regions[i].Status = i < 4 ? "contested" : "held";
			regions[i].AlliedPoints = 10 * (i + 1);
			regions[i].AxisPoints = 10;
		}
		regions[0].BonusType = Bonuses.Type.TroopAttack;
		regions[0].BonusAmount = 5;
		UIGameEventShowMoreWorldDomination more = ShowMore();
		UIGameEventRegionsStatus status = Add<UIGameEventRegionsStatus>();
		status.contestedRegionComponent.gameObject.AddComponent<UIWidget>();
		status.grid.gameObject.AddComponent<UIAnchor>();

		status.SetupVisuals(wd);
		Assert.Equal("2/24 Regions controlled", status.regionsOwned.text);
		// Two of the 24 regions held: 0.083.
		Assert.Equal(2f / 24, status.regionsOwnedProgress.value, 3);
		// Four regions are contested but the block lists three and shows showMore.
		Assert.Equal(3, status.grid.transform.childCount);
		UIGameEventRegionIsContested third = status.grid.transform.GetChild(2).GetComponent<UIGameEventRegionIsContested>();
		Assert.Equal("realm2", third.icon.spriteName);
		Assert.Equal(new[] { "30", "10" }, new[] { third.pointsLeft.text, third.pointsRight.text });
		// The third row is region 2: 30 allied against 10 axis, so 30 / 40 = 0.75.
		Assert.Equal(0.75f, third.progressLeft.value, 3);
		Assert.True(status.showMore.gameObject.activeSelf);

		Click(status.showMore);
		Assert.True(more.gameObject.activeSelf);
		Assert.Equal("War status", more.title.text);
		Assert.Equal(4, more.table.transform.childCount);

		UIEventStatusWindowRegions side = Add<UIEventStatusWindowRegions>();
		side.gameObject.AddComponent<UIWidget>();
		Row<UIRegionsItemListing>(side.regionItem);
		// Lists faction 1's regions, 0 and 1.
		side.SetRegions(wd, Faction.Faction1);
		Assert.Equal("Allies", side.regionsSide.text);
		Assert.Equal(2, side.grid.transform.childCount);
		UIRegionsItemListing first = side.grid.transform.GetChild(0).GetComponent<UIRegionsItemListing>();
		Assert.Equal("realm1", first.icon.spriteName);
		// Region 0's bonus of 5 with TroopAttack.
		Assert.Equal("5% Troop attack", first.bonus.text);

		UIGameEventPointCategoryListing category = Add<UIGameEventPointCategoryListing>();
		// This category uses Wd's defaults: 2 points for trainTier1 and a requirement of 100.
		category.Set("flagsTrainRequirement", wd);
		Click(category.moreButton);
		Assert.Equal("How to score points", more.title.text);
		Assert.Equal(new[] { "Train 100 tier 1 troops" }, Texts<UIGameEventPointListing>(more.table.transform, r => r.pointEventTitle));
		// 2 points times the amount of 100 gives 200.
		Assert.Equal(new[] { "200" }, Texts<UIGameEventPointListing>(more.table.transform, r => r.points));
	}

	[Fact]
	public void MapInfoShowsTheAxisSideTurnsRedOverTheMaximumAndTheFactionBlockNamesTheSide()
	{
		// Faction 2 is the Axis side: icon realm2 and flag animation state 2.
		Game.Instance.GameEvents = new List<GameEvent> { Wd(2) };
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"currentFlags\":50,\"maxFlags\":50}"));
		UIGameEventMapInfo info = Add<UIGameEventMapInfo>();
		// Used when the flags equal the maximum, 50 of 50; any count above the maximum turns red.
		info.axisFlagsTextColor = Color.blue;
		int clicks = 0;

		// The callback runs when the map button is clicked.
		info.SetupVisuals(() => clicks++);
		Assert.Equal("Axis", info.factionName.text);
		Assert.Equal("realm2", info.factionIcon.spriteName);
		Assert.Equal(2, info.flagAnimation.GetInteger("Play State"));
		Assert.Equal("50/50 Flags available", info.availableFlags.text);
		Assert.Equal(Color.blue, info.availableFlags.color);
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"currentFlags\":51}"));
		info.UpdateFlags();
		Assert.Equal(Color.red, info.availableFlags.color);
		Click(info.mapButton);
		Assert.Equal(1, clicks);

		UIGameEventFactionWD faction = Add<UIGameEventFactionWD>();
		faction.SetFaction(Faction.Faction1);
		Assert.Equal("Allies", faction.factionName.text);
		Assert.Equal("realm1", faction.icon.spriteName);
		// Faction.None names the side "None".
		faction.SetFaction(Faction.None);
		Assert.Equal("None", faction.factionName.text);
	}
}
