/*
 * Checks the world-domination event parsed from JSON, and the built-in sample string, against the
 * fields the game reads. These are the round number from the game clock, the factions, point
 * requirements grouped by category, prize tiers and top-100 brackets. The current round comes from
 * Game.Instance.TimeOffset when the event is built, and getFaction reads the events in
 * Game.Instance.GameEvents. Both are therefore set before the assertions that depend on them.
 */
using System;
using Boo.Lang;
using SimpleJson;
using Xunit;

public class WorldDominationTests : EngineTest
{
	private const string Event = "{\"id\":5,\"title\":\"World domination\",\"type\":\"flags\",\"startAt\":\"2017-07-28T13:49:00.000Z\"," +
		"\"finishAt\":\"2017-07-29T09:00:00.000Z\",\"roundDuration\":3600,\"totalRounds\":5,\"faction\":1," +
		"\"factions\":{\"1\":[3,4],\"2\":[7]},\"totalFlags\":12," +
		"\"howToEarnPoints\":{\"trainTier1\":2,\"killTier1\":5,\"researchAny\":3,\"constructionAny\":3,\"heal\":1}," +
		"\"howToEarnPointsRequirements\":{\"trainTier1\":100,\"killTier1\":20}," +
		"\"prizes\":{\"prize1\":{\"pointsNeeded\":200,\"items\":[{\"amount\":1,\"id\":26}]},\"prize2\":{\"pointsNeeded\":500,\"items\":[]}," +
		"\"prize3\":{\"pointsNeeded\":1500,\"items\":[]}},\"winnerPrizes\":{\"prize1\":{\"items\":[{\"amount\":2,\"id\":27}]}}," +
		"\"prizesTop100\":{\"1\":[{\"amount\":1,\"id\":69}],\"4-5\":[{\"amount\":1,\"id\":136}]},\"prizesTop100SecondPlace\":{\"1\":[]}}";

	private static readonly DateTime Start = new DateTime(2017, 7, 28, 13, 49, 0, DateTimeKind.Utc);

	[Fact]
	public void SampleHoldsDatesPointsPrizeTiersAndBrackets()
	{
		// The sample's values differ from Event below: it has its own prize items and eight
		// top-100 brackets.
		Hash data = Add<WorldDominationString>().WorldDominationEventString;

		Assert.Equal("2017-07-28T13:49:00.000Z", data["startAt"]);
		Assert.Equal("2017-07-29T09:00:00.000Z", data["finishAt"]);
		Assert.Equal("20", ((Hash)data["howToEarnPoints"])["trainTier2"]);
		Hash prize3 = (Hash)((Hash)data["prizes"])["prize3"];
		Assert.Equal("1500", prize3["pointsNeeded"]);
		Assert.Equal(new[] { "65", "27", "340" }, Array.ConvertAll((Hash[])prize3["items"], i => (string)i["id"]));
		Hash top = (Hash)data["prizesTop100"];
		Assert.Equal(8, top.Count);
		Assert.Equal("136", ((Hash[])top["4-5"])[0]["id"]);
	}

	[Fact]
	public void EventFromJsonHoldsRoundFactionsRequirementsAndPrizes()
	{
		// Game time is 7250 s after the start; with 3600-second rounds that falls in the third
		// round, which runs from 7200 to 10800 s.
		Game.Instance.TimeOffset = Start.AddSeconds(7250) - DateTime.UtcNow;
		WorldDominationEvent wd = new WorldDominationEvent(JSON.Parse(Event));
		// getFaction looks the front up through the event list, so the event is registered there.
		Game.Instance.GameEvents = new System.Collections.Generic.List<GameEvent> { wd };

		Assert.Equal(3, wd.warRound);
		Assert.Equal("World domination", wd.Title);
		Assert.Equal(Faction.Faction1, wd.UserFaction);
		Assert.Equal(new[] { 3, 4 }, wd.frontsInFaction1);
		Assert.Equal(100, wd.RequirementsAmount["trainTier1"]);
		// Each category groups the point keys it covers, and the five keys yield three categories.
		Assert.Equal(new[] { "researchAny", "constructionAny" }, wd.RequirementCategory["FlagsBuildResearchRequirement"]);
		Assert.Equal(new[] { "killTier1" }, wd.RequirementCategory["flagsKillRequirement"]);
		Assert.Equal(3, wd.RequirementCategory.Count);
		Assert.Equal(12, wd.Details.Points);
		Assert.Equal(new[] { 200, 500, 1500 }, wd.Details.Rewards.ConvertAll(r => r.PointsNeeded));
		Assert.Equal(GameEventPrizeWinnersWD.EventPrizeType.Item, wd.Details.aditionalRewards[0].PrizeType);
		Assert.Equal(2, wd.Details.TopPrizes.Count);
		Assert.Empty(wd.Details.TopPrizesSecondary["1"]);

		Assert.Equal(Faction.Faction1, WorldDominationEvent.getFaction(4));
		Assert.Equal(Faction.Faction2, WorldDominationEvent.getFaction(7));
		// Fronts 3 and 4 belong to faction 1, front 7 to faction 2, and an unlisted front to none.
		Assert.Equal(Faction.None, WorldDominationEvent.getFaction(9));
	}

	[Fact]
	public void EventNotStartedIsRoundZeroAndResetClearsItsPoints()
	{
		// A minute before the start the round is 0.
		Game.Instance.TimeOffset = Start.AddSeconds(-60) - DateTime.UtcNow;
		WorldDominationEvent wd = new WorldDominationEvent(JSON.Parse(Event));

		Assert.Equal(0, wd.warRound);
		wd.ResetPoints();
		Assert.Equal(0, wd.Details.Points);
		Game.Instance.GameEvents = new System.Collections.Generic.List<GameEvent>();
		// With the event list empty, no front has a faction.
		Assert.Equal(Faction.None, WorldDominationEvent.getFaction(4));
	}
}
