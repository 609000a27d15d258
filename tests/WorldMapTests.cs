/*
 * Drives the world-domination map window through a signed-in game with a 60-country map, an event
 * in round 3 and server replies set per route. It checks how the server's region rows become
 * region sides, points, colours and labels, and how the round timer advances and ends. It also
 * checks how clicking regions opens their panels, and how investing flags sends a request and
 * animates the points. Open follows the event screen's order: GoToRound fetches the round's
 * regions, SetActiveEvent hands the map the event, and showing the window starts the 5-second
 * refresh. The rows for regions 1 and 2 map to countries 8 and 53.
 */
using System;
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using WPMF;
using Xunit;

public class WorldMapTests : UITest
{
	private const string Event = "{\"id\":5,\"title\":\"World domination\",\"type\":\"flags\",\"startAt\":\"2017-07-28T13:49:00.000Z\"," +
		"\"finishAt\":\"2017-07-28T18:49:00.000Z\",\"roundDuration\":3600,\"totalRounds\":5,\"faction\":1,\"totalFlags\":12}";

	// Region 1 (map id 8) contested and held by faction 1, region 2 (map id 53) held by faction 2.
	private const string Rows = "{\"rows\":{\"1\":{\"owner\":1,\"defenderFlags\":30,\"attackerFlags\":10,\"status\":\"contested\"}," +
		"\"2\":{\"owner\":2,\"defenderFlags\":40,\"attackerFlags\":0,\"status\":\"held\"}}}";

	private static readonly DateTime Start = new DateTime(2017, 7, 28, 13, 49, 0, DateTimeKind.Utc);

	private readonly GameManager manager;
	private readonly WorldMap2D worldMap;
	private readonly UIWorldMap map;
	private readonly UIPanel window;
	private readonly WorldDominationEvent wd;

	public WorldMapTests()
	{
		manager = SignedIn();
		Add<UIModal>();
		Add<UINotification>();
		worldMap = Add<WorldMap2D>("worldMap");
		Child(worldMap.gameObject, "Contested");
		// Sixty countries named by their index give the map ids that the regions point at, such as
		// 8 and 53.
		Country[] countries = new Country[60];
		for (int i = 0; i < countries.Length; i++)
			countries[i] = new Country(i.ToString());
		worldMap.countries = countries;

		window = Hidden<UIPanel>("uiWorldMap");
		map = window.gameObject.AddComponent<UIWorldMap>();
		map.mapPositioner.gameObject.AddComponent<BoxCollider>();
		// The progress bar is 200 wide, so a region's left side is 200 times its share of the
		// points: 30 of 40 gives 150.
		map.progress.width = 200;
		map.alliesColor = Color.blue;
		map.axisColor = Color.red;
		// Region 1, contested and held by faction 1, is expected to get this material.
		map.contestedAlliesMaterial = new Material();
		manager.uiWindows.uiWorldMap = window;
		manager.uiScripts.uiWorldMap = map;

		// Round 3 of 5, 3559.5 s before it ends.
		Game.Instance.TimeOffset = Start.AddSeconds(3 * 3600 - 3559.5) - DateTime.UtcNow;
		// The event is built after the offset is set, so its round is computed from the shifted
		// clock.
		wd = new WorldDominationEvent(JSON.Parse(Event));
		Game.Instance.GameEvents = new List<GameEvent> { wd };
		// 40 flags of a maximum of 50, which fill the flag input and the availability text.
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"id\":5,\"totalFlags\":40,\"currentFlags\":40,\"maxFlags\":50}"));
		// Region 1 gets a 5% troop-attack bonus, which the region panel shows.
		Region first = Game.Instance.RegionsWorldDomination[0];
		first.BonusType = Bonuses.Type.TroopAttack;
		first.BonusAmount = 5;
		Server.SetReply("worldDomination.regions", 200, Rows);
	}

	private static Region First
	{
		get { return Game.Instance.RegionsWorldDomination[0]; }
	}

	private static JSONNode Sent(string route)
	{
		return JSON.Parse(Server.LastRequest(route).Message);
	}

	/// <summary>
	/// As the event screen does: the map goes to the event's round, then is told the event and shown.
	/// </summary>
	private void Open()
	{
		map.GoToRound(wd);
		// Running the loop lets the regions reply be applied before SetActiveEvent and Show.
		EngineLoop.Run(0.3f);
		map.SetActiveEvent(wd);
		UIWindow.Show(window, true);
		EngineLoop.Frame(0.1f);
	}

	[Fact]
	public void OpeningTheMapShowsRoundOwnersPointsNamesAndTimer()
	{
		Open();

		// The round popup lists rounds from 1 up to the current round.
		Assert.Equal(new[] { "1", "2", "3" }, map.roundsPopup.items);
		Assert.Equal("3", map.roundsPopup.value);
		Assert.Equal("3/5 Rounds", map.roundsText.text);
		// 3559.5 s left is 00:59:19.5, so only the prefix is fixed.
		Assert.StartsWith("00:59:1", map.timeLeft.text);
		JSONNode sent = Sent("worldDomination.regions");
		Assert.Equal(5, ConvertJson.ToInt32(sent.GetValue("eventId")));
		Assert.Equal(3, ConvertJson.ToInt32(sent.GetValue("round")));

		Region second = Game.Instance.RegionsWorldDomination[1];
		Assert.Equal(Faction.Faction1, First.Side);
		Assert.Equal(30, First.AlliedPoints);
		Assert.Equal(10, First.AxisPoints);
		Assert.Equal(Faction.Faction2, second.Side);
		Assert.Equal(0, second.AlliedPoints);
		Assert.Equal(40, second.AxisPoints);
		// Region 2, held by faction 2, takes the axis colour, red.
		Assert.Equal(Color.red, second.Color);

		Assert.Same(map.contestedAlliesMaterial, worldMap.countries[8].surfaceMaterial);
		Assert.Equal(Color.red, worldMap.countries[53].surfaceColor);
		Assert.Contains("Region A1", worldMap.labels);
		Assert.Contains("Region X12", worldMap.labels);
		Transform outlines = worldMap.transform.Find("Contested");
		Assert.Equal(24, outlines.childCount);
		// A region's border stays off until the region is clicked.
		Assert.False(First.Border.activeSelf);

		Assert.Equal("Allies", map.factionInfo.factionName.text);
		Assert.Equal("40/50 Flags available", map.factionInfo.availableFlags.text);
		// The map positioner's collider is off here; it is on only while the flag animation runs.
		Assert.False(map.mapPositioner.GetComponent<BoxCollider>().enabled);

		// The open map asks for the current round again every 5 seconds.
		int asked = Server.Requests.FindAll(r => r.Route == "worldDomination.regions").Count;
		EngineLoop.Run(5f);
		Assert.Equal(asked + 1, Server.Requests.FindAll(r => r.Route == "worldDomination.regions").Count);
		Assert.Equal(3, ConvertJson.ToInt32(Sent("worldDomination.regions").GetValue("round")));
	}

	[Fact]
	public void TimerMovesToTheNextRoundAndStopsWhenTheEventEnds()
	{
		Open();
		// This moves game time to 10800.5 s, half a second into round 4.
		Game.Instance.TimeOffset += TimeSpan.FromSeconds(3560);
		EngineLoop.Run(1f);

		Assert.Equal(4, wd.warRound);
		Assert.Equal(new[] { "1", "2", "3", "4" }, map.roundsPopup.items);
		Assert.Equal(4, ConvertJson.ToInt32(Sent("worldDomination.regions").GetValue("round")));
		EngineLoop.Run(1f);
		Assert.Equal("4/5 Rounds", map.roundsText.text);

		// Three more hours put game time at 21600.5 s, past the finish at 18000 s, so the timer
		// shows the end and the last round, 5/5.
		Game.Instance.TimeOffset += TimeSpan.FromHours(3);
		EngineLoop.Run(1f);
		Assert.Equal("Event finished", map.timeLeft.text);
		Assert.Equal("5/5 Rounds", map.roundsText.text);
		map.timeLeft.text = string.Empty;
		// Once the event has finished the timer stops writing, so a cleared label stays empty.
		EngineLoop.Run(2f);
		Assert.Equal(string.Empty, map.timeLeft.text);
	}

	[Fact]
	public void ClickingRegionsOpensAndTogglesTheirPanels()
	{
		Open();
		worldMap.ClickCountry(8, 0);

		Assert.True(map.regionInfo.activeSelf);
		Assert.Equal("Region A1", map.regionName.text);
		Assert.Equal("5% Troop attack", map.bonusRegion.text);
		// A faction-1 player sees their own 30 points on the left; 30 of 40 gives a left side 150
		// wide and shows the left arrow.
		Assert.Equal("30", map.leftSidePointsLabel.text);
		Assert.Equal("10", map.rightSidePointsLabel.text);
		Assert.Equal(150, map.leftSide.width);
		Assert.True(map.leftSideArrow.activeSelf);
		// The slider starts full, and the input holds all 40 current flags.
		Assert.Equal(1f, map.flagSlider.value);
		Assert.Equal("40", map.flagInput.value);
		Assert.True(map.investFlagsButton.isEnabled);
		Assert.True(First.Border.activeSelf);
		EngineLoop.Run(1f);
		// After a second the map has flown to country 8 and stopped.
		Assert.Equal(8, worldMap.flyToCountryIndex);
		Assert.False(worldMap.isFlyingToActive);

		// Clicking the same region again closes its panel.
		worldMap.ClickCountry(8, 0);
		Assert.False(map.regionInfo.activeSelf);

		// Region 2 is held, not contested, so the not-contested panel opens instead.
		worldMap.ClickCountry(53, 0);
		Assert.False(map.regionInfo.activeSelf);
		Assert.True(map.regionNotContested.activeSelf);
		Assert.Equal("Region A2", map.regionNameNotContested.text);
		Assert.Equal(new Color(240 / 255f, 48 / 255f, 52 / 255f, 1), map.regionSliderNotContested.color);
	}

	[Fact]
	public void AClickOutsideTheRegionsKeepsTheOpenPanelsRegionForTheRefresh()
	{
		Open();
		worldMap.ClickCountry(8, 0);
		Server.SetReply("worldDomination.regions", 200, Rows.Replace("30", "55"));
		// Country 1 belongs to no region: the click leaves the open panel as it is, and the next
		// 5-second refresh updates it to 55.
		worldMap.ClickCountry(1, 0);
		EngineLoop.Run(5.3f);

		Assert.True(map.regionInfo.activeSelf);
		Assert.Equal("Region A1", map.regionName.text);
		Assert.Equal("55", map.leftSidePointsLabel.text);
	}

	[Fact]
	public void OtherFactionSeesItsOwnPointsOnTheLeftAndNoFlagsTurnControlsOff()
	{
		// For faction 2 the points swap sides: 10 on the left, and 10 of 40 gives a bar 50 wide
		// with the right arrow.
		wd.UserFaction = Faction.Faction2;
		// With no flags the input shows 0, and the invest button, slider handle and slider
		// background are all off.
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"id\":5,\"totalFlags\":40,\"currentFlags\":0}"));
		Open();
		worldMap.ClickCountry(8, 0);

		Assert.Equal("10", map.leftSidePointsLabel.text);
		Assert.Equal("30", map.rightSidePointsLabel.text);
		Assert.Equal(50, map.leftSide.width);
		Assert.True(map.rightSideArrow.activeSelf);
		Assert.Equal("0", map.flagInput.value);
		Assert.False(map.investFlagsButton.isEnabled);
		Assert.False(map.sliderHandle.isEnabled);
		Assert.False(map.sliderBackgroundCollider.enabled);
	}

	[Fact]
	public void InvestingFlagsTellsTheServerAndCountsThePointsUp()
	{
		Open();
		worldMap.ClickCountry(8, 0);
		// The input is clamped to the 40 flags held; non-numeric text becomes 0 and disables the
		// button.
		map.flagInput.value = "100";
		Assert.Equal("40", map.flagInput.value);
		map.flagInput.value = "abc";
		Assert.Equal("0", map.flagInput.value);
		Assert.False(map.investFlagsButton.isEnabled);
		map.flagInput.value = "25";
		Assert.True(map.investFlagsButton.isEnabled);

		Server.SetReply("worldDomination.placeFlags", 200, "{\"flags\":{\"id\":5,\"totalFlags\":40,\"currentFlags\":15}}");
		// The map's 5-second refresh of the round comes back with the flags placed.
		Server.SetReply("worldDomination.regions", 200, Rows.Replace("30", "55"));
		// The controls go off at once while the request is out.
		map.investFlagsButton.gameObject.SendMessage("OnClick");
		Assert.False(map.investFlagsButton.isEnabled);
		Assert.False(map.sliderHandle.isEnabled);
		JSONNode sent = Sent("worldDomination.placeFlags");
		Assert.Equal(1, ConvertJson.ToInt32(sent.GetValue("regionId")));
		Assert.Equal(3, ConvertJson.ToInt32(sent.GetValue("round")));
		// The request carries region 1, round 3 and 25 flags.
		Assert.Equal(25, ConvertJson.ToInt32(sent.GetValue("amount")));

		List<string> shown = new List<string> { map.leftSidePointsLabel.text };
		// Records each new value the left label takes over 5 s of 0.05-second frames; at frame 20
		// the positioner's collider is on while the animation runs.
		for (int i = 0; i < 100; i++)
		{
			EngineLoop.Frame(0.05f);
			if (shown[shown.Count - 1] != map.leftSidePointsLabel.text)
				shown.Add(map.leftSidePointsLabel.text);
			if (i == 20)
				Assert.True(map.mapPositioner.GetComponent<BoxCollider>().enabled);
		}

		// Ten flags land, each adding 2; the 5 left over join the count on one of them.
		List<int> steps = new List<int>();
		for (int i = 1; i < shown.Count; i++)
			steps.Add(int.Parse(shown[i]) - int.Parse(shown[i - 1]));
		// Sorting makes the position of the larger step irrelevant.
		steps.Sort();
		Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 7 }, steps);
		Assert.Equal("55", map.leftSidePointsLabel.text);
		Assert.Equal(55, First.AlliedPoints);
		Assert.Equal(0, map.leftSide.transform.childCount);
		Assert.Equal(15, Game.Instance.Flags.CurrentFlags);
		Assert.Equal("15/50 Flags available", map.factionInfo.availableFlags.text);
		Assert.Equal("0", map.flagInput.value);
		// The final width is 200 × 55 / 65 = 169.2, shown as 169.
		Assert.Equal(169, map.leftSide.width);
		// After the animation the positioner collider is off again and the slider is back on; the
		// flag count comes from the reply's 15.
		Assert.False(map.mapPositioner.GetComponent<BoxCollider>().enabled);
		Assert.True(map.sliderHandle.isEnabled);
		Assert.True(map.sliderBackgroundCollider.enabled);
	}

	[Fact]
	public void RefusedInvestmentShowsTheModalAndTurnsControlsBackOn()
	{
		Open();
		worldMap.ClickCountry(8, 0);
		Server.SetReply("worldDomination.placeFlags", 500, "{}");
		map.investFlagsButton.gameObject.SendMessage("OnClick");
		EngineLoop.Run(0.3f);

		// A refused placement shows the general modal, turns the controls back on and changes
		// neither the flags nor the points.
		Assert.True(manager.uiModals.generalModal.gameObject.activeSelf);
		Assert.Equal("Flags", manager.uiModals.generalModal.title.text);
		Assert.Equal("Problem with investing flags", manager.uiModals.generalModal.description.text);
		Assert.True(map.investFlagsButton.isEnabled);
		Assert.True(map.sliderHandle.isEnabled);
		Assert.Equal(40, Game.Instance.Flags.CurrentFlags);
		Assert.Equal(30, First.AlliedPoints);
	}

	[Fact]
	public void PreviousRoundFromThePopupAndAPastEventInHistoryMode()
	{
		Open();
		// From here on a change in the popup selects a past round.
		EventDelegate.Set(map.roundsPopup.onChange, map.SelectPreviousRound);
		Server.SetReply("worldDomination.regions", 200, "{\"rows\":{\"1\":{\"owner\":2,\"defenderFlags\":8,\"attackerFlags\":3,\"status\":\"held\"}}}");
		map.roundsPopup.value = "1";
		EngineLoop.Run(1.2f);

		Assert.Equal(1, ConvertJson.ToInt32(Sent("worldDomination.regions").GetValue("round")));
		Assert.Equal(Faction.Faction2, First.Side);
		Assert.Equal(8, First.AxisPoints);
		// A past round shows "Round finished" and its own number.
		Assert.Equal("Round finished", map.timeLeft.text);
		Assert.Equal("1/5 Rounds", map.roundsText.text);

		UIWindow.CloseAll();
		// History mode: an event that has ended, with 6 rounds, asks for event 4, round 6, and
		// shows no flag count.
		map.GoToRound(new GameEventHistory { Id = 4, Rounds = 6, UserFaction = Faction.Faction2 });
		UIWindow.Show(window, true);
		EngineLoop.Run(0.3f);

		JSONNode sent = Sent("worldDomination.regions");
		Assert.Equal(4, ConvertJson.ToInt32(sent.GetValue("eventId")));
		Assert.Equal(6, ConvertJson.ToInt32(sent.GetValue("round")));
		Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, map.roundsPopup.items);
		Assert.Equal("Event finished", map.timeLeft.text);
		Assert.Equal("6/6 Rounds", map.roundsText.text);
		Assert.Equal("Axis", map.factionInfo.factionName.text);
		Assert.Equal(string.Empty, map.factionInfo.availableFlags.text);
		// The outlines under Contested still number 24, the same count as in the live view.
		Assert.Equal(24, worldMap.transform.Find("Contested").childCount);

		map.roundsPopup.value = "2";
		EngineLoop.Run(0.3f);
		Assert.Equal("2/6 Rounds", map.roundsText.text);
		Assert.Equal(2, ConvertJson.ToInt32(Sent("worldDomination.regions").GetValue("round")));
	}

	[Fact]
	public void RegionsRefusedByTheServerCloseTheWindows()
	{
		Open();
		Server.SetReply("worldDomination.regions", 500, "{}");
		map.GoToRound(wd);
		EngineLoop.Run(0.3f);

		// A refused regions request closes the map window and empties the window history.
		Assert.False(window.gameObject.activeSelf);
		Assert.Equal(0, UIWindow.mHistory.size);
	}

	[Fact]
	public void ContestedRowGoesToItsRegionOnTheMap()
	{
		// Only the round's regions are loaded here and the window is never opened; the row's click
		// opens it.
		map.GoToRound(wd);
		EngineLoop.Run(0.3f);
		UIGameEventRegionIsContested row = Add<UIGameEventRegionIsContested>();
		row.SetVisuals(First, wd);

		Assert.Equal("realm1", row.icon.spriteName);
		Assert.Equal("Region A1", row.regionName.text);
		// 30 of 40 points fill the left progress to 0.75.
		Assert.Equal(0.75f, row.progressLeft.value);
		Assert.Equal("30", row.pointsLeft.text);
		Assert.Equal("10", row.pointsRight.text);

		row.goToRegion.gameObject.SendMessage("OnClick");
		Assert.True(window.gameObject.activeSelf);
		Assert.True(map.regionInfo.activeSelf);
		Assert.Equal("Region A1", map.regionName.text);
		Assert.Equal(8, worldMap.flyToCountryIndex);
	}

	[Fact]
	public void FactionInfoForAnActiveAndAPastEvent()
	{
		wd.UserFaction = Faction.Faction2;
		Game.Instance.Flags = new ItemFlags(JSON.Parse("{\"id\":5,\"totalFlags\":60,\"currentFlags\":60,\"maxFlags\":50}"));
		UIFactionInfo info = Add<UIFactionInfo>();
		info.axisTitleColor = Color.yellow;
		info.SetupVisualsActiveEvent();

		Assert.Equal("Axis", info.factionName.text);
		Assert.Equal("realm2", info.factionIcon.spriteName);
		Assert.Equal(2, info.flagAnimation.GetInteger("Play State"));
		Assert.Equal(Color.yellow, info.factionBackground.color);
		// 60 flags over the maximum of 50 turn the availability text red.
		Assert.Equal("60/50 Flags available", info.availableFlags.text);
		Assert.Equal(Color.red, info.availableFlags.color);

		// A past event shows the faction stored on it and keeps the flags container.
		info.SetupVisualsHistoryEvent(new GameEventHistory { Id = 4, Rounds = 6, UserFaction = Faction.Faction1 });
		Assert.Equal("Allies", info.factionName.text);
		Assert.Equal(1, info.flagAnimation.GetInteger("Play State"));
		Assert.True(info.flagsContainer.activeSelf);
		info.SetupVisualsHistoryEvent(new GameEventHistory { Id = 3, Rounds = 6, UserFaction = Faction.None });
		// With no faction, the flags container is hidden and the background turns white.
		Assert.False(info.flagsContainer.activeSelf);
		Assert.Equal(11, info.factionBackground.leftAnchor.absolute);
		Assert.Equal(Color.white, info.factionBackground.color);

		UIGameEventFactionWD block = Add<UIGameEventFactionWD>();
		block.SetFaction(Faction.Faction2);
		Assert.Equal("realm2", block.icon.spriteName);
		Assert.Equal("Axis", block.factionName.text);
		// Faction.None is named "None".
		block.SetFaction(Faction.None);
		Assert.Equal("None", block.factionName.text);
	}
}
