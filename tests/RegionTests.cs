/*
 * Checks regions and the war zone against the shared game state: the twenty-four world-domination
 * regions built at start, localized region names, and the war-zone circle and coordinate
 * conversions that read the kingdom list set in the third test.
 */
using I2.Loc;
using SimpleJson;
using UnityEngine;
using Xunit;

public class RegionTests : EngineTest
{
	[Fact]
	public void GameBuildsTheTwentyFourRegionsFromRegionsInfo()
	{
		Assert.Equal(24, Game.Instance.RegionsWorldDomination.Count);
		Region first = Game.Instance.RegionsWorldDomination[0];
		Assert.Equal(1, first.IDPlaceFlags);
		Assert.Equal(8, first.IDWorldMap);
		Assert.Equal(new[] { 53, 19, 57 }, first.Neighbours);
		Assert.Equal(Faction.None, first.Side);
		Assert.Equal("Region X12", Game.Instance.RegionsWorldDomination[23].Name);
		Assert.False(first.IsContested());
		// Only the lower-case status counts as contested; the next test shows that "Contested"
		// with a capital letter does not.
		first.Status = "contested";
		Assert.True(first.IsContested());
	}

	[Fact]
	public void RegionNameFollowsTheLanguageAndAnUnknownOneIsEmpty()
	{
		Region region = new Region(1, 8, "FlagsRegionA1", Faction.Faction1, new int[0], Color.white, "Contested", 0, 0, default(Bonuses.Type), 5);
		Assert.Equal("Region A1", region.Name);
		Assert.False(region.IsContested());
		LocalizationManager.CurrentLanguage = "Hebrew";
		Assert.Equal("1A noigeR", region.Name);
		Assert.Equal(string.Empty, new Region(2, 9, "FlagsRegionZ", Faction.None, new int[0], Color.white, "", 0, 0, default(Bonuses.Type), 0).Name);
	}

	[Fact]
	public void WarZoneIsTheCircleAroundTheKingdomsWonder()
	{
		Game.Instance.Kingdoms = new KingdomsHandler((JSONArray)JSON.Parse("[{\"id\":1,\"displayId\":10,\"x\":0,\"y\":0}," +
			"{\"id\":2,\"displayId\":12,\"x\":512,\"y\":0}]").Value);
		Game.Instance.WarZoneRadius = 30;

		// Kingdom 2 sits at x 512, y 0, and its expected centre (768, 512) fits an offset of (256,
		// 512) from the kingdom's corner; (256, 520) below is 8 tiles from kingdom 1's centre.
		Assert.Equal(new Vector2(768, 512), WarZone.GetCenterGridCoordinates(2));
		Assert.True(WarZone.IsTileInForest(new Vector2(768 + 29, 512)));
		// 29 tiles out is inside and 30 is not, so the radius bound is exclusive.
		Assert.False(WarZone.IsTileInForest(new Vector2(768 + 30, 512)));
		Assert.True(WarZone.IsTileInForest(new Vector2(256, 520)));
		Assert.Equal(2, Game.Instance.Kingdoms.GetRealKingdomId(12));
		Assert.Equal(-1, Game.Instance.Kingdoms.GetRealKingdomId(13));
		Assert.Equal(-1, Game.Instance.Kingdoms.GetRealKingdomId(new Vector2(1100, 5)));
		Assert.Equal(new Vector2(542, 40), Game.Instance.Kingdoms.GetGridPosition(30, 40, 12));
	}
}
