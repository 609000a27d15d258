using System;
using System.Collections.Generic;
using I2.Loc;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The game's state on this device, filled from the server's replies.
/// </summary>
public class Game
{
	public static Game Instance { get; set; } = new Game();

	public User User { get; set; }

	/// <summary>
	/// The server's clock less this device's; the game clock is UTC now plus this.
	/// </summary>
	public TimeSpan TimeOffset { get; set; }

	/// <summary>
	/// The player's troops: tier, then type, then count.
	/// </summary>
	public JSONNode UserTroops { get; set; } = new JSONNode();

	/// <summary>
	/// The troop training under way; null when none is.
	/// </summary>
	public TrainTroopsTimer TrainTimer { get; set; }

	public WorldTile ClosestLowLevelMonster { get; set; }

	public Vector2 ClosestLowLevelMonsterPosition { get; set; }

	/// <summary>
	/// The player's buildings in the city.
	/// </summary>
	public List<Building> Buildings { get; set; } = new List<Building>();

	/// <summary>
	/// A farm stands at level 1 or more.
	/// </summary>
	public bool HasFarmBuildingBuilt()
	{
		return Buildings.Exists(b => b is Farm && b.Level > 0);
	}

	/// <summary>
	/// A barracks stands at level 1 or more.
	/// </summary>
	public bool HasBarrackBuildingBuilt()
	{
		return Buildings.Exists(b => b is Barracks && b.Level > 0);
	}

	public KingdomsHandler Kingdoms { get; set; } = new KingdomsHandler();

	public ItemsManager Items { get; set; } = new ItemsManager();

	public List<EquipmentItemDefinition> AvailableEquipmentItems { get; set; } = new List<EquipmentItemDefinition>();

	public HeroEquipmentState HeroCurrentEquipment { get; set; } = new HeroEquipmentState();

	/// <summary>
	/// The most flags a player may hold in the world-domination event.
	/// </summary>
	public int MaxFlags { get; set; }

	/// <summary>
	/// The radius, in tiles, of the war zone around each kingdom's wonder.
	/// </summary>
	public float WarZoneRadius { get; set; }

	/// <summary>
	/// The 24 regions of the world-domination map, in region-number order, as RegionsInfo lays them
	/// out; owners, points and status come later from the server.
	/// </summary>
	public List<Region> RegionsWorldDomination { get; set; } = BuildRegions();

	/// <summary>
	/// The player's resources by ResourceType number.
	/// </summary>
	public Dictionary<int, Resource> Resources { get; set; } = new Dictionary<int, Resource>();

	/// <summary>
	/// The player's resource of the type; one the server has not reported yet holds zero.
	/// </summary>
	public Resource getResource(int resourceType)
	{
		return Resources.GetOrInsertNew(resourceType);
	}

	private static List<Region> BuildRegions()
	{
		List<Region> regions = new List<Region>();
		for (int number = 1; number <= RegionsInfo.regionsIds.Count; number++)
		{
			regions.Add(new Region(number, RegionsInfo.regionsIds[number], RegionsInfo.regionsNames[number], Faction.None,
				RegionsInfo.regionsNeighbours[number], Color.white, string.Empty, 0, 0, default(Bonuses.Type), 0));
		}
		return regions;
	}

	public uint GoldAmount { get; set; }

	public HeroHandler HeroHandler { get; set; } = new HeroHandler();

	public HeroPresets HeroPresets { get; set; } = new HeroPresets();

	public List<Bookmark> Bookmarks { get; set; } = new List<Bookmark>();

	public uint BookmarksCapacity { get; set; }

	public uint MaxBookmarksCapacity { get; set; }

	public List<Rally> Rallies { get; set; } = new List<Rally>();

	public List<Rally> DefensiveRallies { get; set; } = new List<Rally>();

	public Requirements Requirements { get; set; }

	public Bonuses Bonuses { get; set; }

	/// <summary>
	/// The running events; null until they are loaded.
	/// </summary>
	public List<GameEvent> GameEvents { get; set; }

	/// <summary>
	/// The kinds of supply the game has, as the supply states look theirs up.
	/// </summary>
	public List<SuppliesItemDefinition> AvailableSuppliesItems { get; set; } = new List<SuppliesItemDefinition>();

	public HeroSuppliesState HeroCurrentSupplies { get; set; } = new HeroSuppliesState();

	/// <summary>
	/// The supply upgrade under way; null when none is.
	/// </summary>
	public UpgradeHeroSuppliesTimer UpgradeSuppliesTimer { get; set; }

	/// <summary>
	/// The equipment upgrade under way; null when none is.
	/// </summary>
	public UpgradeHeroEquipmentTimer UpgradeEquipmentTimer { get; set; }

	/// <summary>
	/// Drops the supplies whose time in a hero slot has run out.
	/// </summary>
	public void ClearExpiredSupplies()
	{
		HeroCurrentSupplies.CurrentSuppliesItems.RemoveAll(x => x.FinishAt > 0 && Utils.GetRemainingTime(x.FinishAt) <= 0f);
	}

	/// <summary>
	/// The store ids of the game's packs, as the server lists them.
	/// </summary>
	public List<string> GameStorePacks { get; set; } = new List<string>();

	/// <summary>
	/// The products the store returned for the packs, with its prices.
	/// </summary>
	public List<IAPProduct> GameProducts { get; set; } = new List<IAPProduct>();

	/// <summary>
	/// The game's store packs, shown with the store's prices.
	/// </summary>
	public List<IAPStoreProduct> InAppPurchaseStoreItems { get; set; } = new List<IAPStoreProduct>();

	/// <summary>
	/// 2 shows the promo pack at every start; otherwise every other start.
	/// </summary>
	public int PromosDisplayMode { get; set; }

	/// <summary>
	/// When the last rewarded video was watched, on the game clock.
	/// </summary>
	public DateTime LastViewedVideoAd { get; set; }

	/// <summary>
	/// The least time between two rewarded videos.
	/// </summary>
	public TimeSpan VideoAdsInterval { get; set; }

	/// <summary>
	/// The share of a timer's time left that a speed-up video takes off, between the least and most seconds.
	/// </summary>
	public float VideoAdsSpeedupPercent { get; set; }

	public float VideoAdsMinTimer { get; set; }

	public float VideoAdsMaxTimer { get; set; }

	/// <summary>
	/// The player's flags in the world-domination event, as the server last reported them.
	/// </summary>
	public ItemFlags Flags { get; set; } = new ItemFlags();

	/// <summary>
	/// The name players see for the side in the event; empty for no side.
	/// </summary>
	public string GetFactionName(GameEvent gameEvent, Faction faction)
	{
		return FactionName(faction);
	}

	public string GetFactionName(GameEventHistory gameEvent, Faction faction)
	{
		return FactionName(faction);
	}

	private static string FactionName(Faction faction)
	{
		switch (faction)
		{
			case Faction.Faction1:
				return ScriptLocalization.FlagsFactionAllies;
			case Faction.Faction2:
				return ScriptLocalization.FlagsFactionAxis;
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// The alliance's members in the running alliance event, as the server last listed them ({"id", "name",
	/// "points"}).
	/// </summary>
	public JSONArray AllianceEventMembers { get; set; } = new JSONArray();
}
