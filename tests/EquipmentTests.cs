/*
 * Tests cover hero equipment: definitions parsed from JSON, upgrades gated by owned count and max
 * level, equipping and unequipping with their server requests, and bonus sums over equipped items.
 * Changes made between StoreInitialState and CommitModifiedState are expected to reach the server
 * once the loop runs. A preset commit and re-equipping the same item are expected to send nothing.
 */
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class EquipmentTests : EngineTest
{
	/// <summary>
	/// All definitions share the group set1; maxLevel defaults to 3, which matches the three helm
	/// levels.
	/// </summary>
	private static EquipmentItemDefinition Definition(int id, string type, string levels, int maxLevel = 3)
	{
		return new EquipmentItemDefinition().Init(JSON.Parse("{\"id\":" + id + ",\"name\":\"Piece\",\"type\":\"" + type +
			"\",\"group\":\"set1\",\"maxLevel\":" + maxLevel + ",\"levels\":" + levels + "}"));
	}

	/// <summary>
	/// Each helm level gives a time, a silver cost, a required count and bonuses keyed by bonus
	/// type index.
	/// </summary>
	private const string HelmLevels = "{\"1\":{\"time\":60,\"silver\":100,\"requirements\":2,\"bonuses\":{\"0\":1.5}}," +
		"\"2\":{\"time\":120,\"silver\":200,\"requirements\":3,\"bonuses\":{\"0\":2.5,\"1\":1}}," +
		"\"3\":{\"time\":240,\"silver\":400,\"requirements\":5,\"bonuses\":{\"0\":4}}}";

	private static HeroEquipmentState Hero()
	{
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":1}}");
		// The helm and a single-level weapon become the available definitions, and the hero's
		// equipment is reset to empty.
		Game.Instance.AvailableEquipmentItems = new List<EquipmentItemDefinition>
		{
			Definition(1, "Helmet", HelmLevels),
			Definition(2, "Weapon", "{\"1\":{\"time\":60,\"silver\":100,\"requirements\":2,\"bonuses\":{\"0\":3,\"2\":7}}}", 1)
		};
		HeroEquipmentState hero = Game.Instance.HeroCurrentEquipment;
		hero.ReloadEquipment(new List<EquipmentItemState>());
		return hero;
	}

	[Fact]
	public void EquipmentUpgradesEquipsAndSumsItsBonuses()
	{
		HeroEquipmentState hero = Hero();
		Add<GameManager>();
		EquipmentItemDefinition helm = Game.Instance.AvailableEquipmentItems[0];
		Assert.Equal("helmet", helm.ItemType);
		Assert.Equal(3, helm.Levels.Length);
		// Level 2's second bonus is type 1 with value 1.
		Assert.Equal(new KeyValuePair<int, float>(1, 1f), helm.Levels[1].BonusesList[1]);

		// Four helms exceed level 2's requirement of 3, so an upgrade is offered. After it, the
		// test expects one copy left and no further upgrade, since level 3 requires 5.
		hero.UpdateEquipmentState(helm, 4);
		EquipmentItemState state = hero.CurrentEquipmentItems[0];
		Assert.Equal(1, state.CurrentLevel);
		Assert.True(state.IsUpgradeAvailable);
		state.SendUpgradeStart();
		state.Upgrade();
		Assert.Equal(1, state.ItemsOwned);
		Assert.False(state.IsUpgradeAvailable);

		hero.StoreInitialState("helmet");
		hero.EquipItem(state);
		hero.CommitModifiedState();
		EngineLoop.Run(0.3f);
		Assert.Equal("{\"equipmentId\":1,\"slotId\":1}", Server.LastRequest("equipment.equip").Message);

		hero.UpdateEquipmentState(Game.Instance.AvailableEquipmentItems[1], 1);
		hero.EquipItem(hero.CurrentEquipmentItems[1]);
		// With the helm at level 2 (type 0: 2.5) and the weapon at level 1 (type 0: 3), type 0
		// sums to 5.5; type 1 comes only from the helm, giving 1.
		Assert.Equal(5.5f, hero.GetEquippedBonus((Bonuses.Type)0));
		Assert.Equal(1f, hero.GetEquippedBonus((Bonuses.Type)1));

		hero.StoreInitialState("helmet");
		hero.RemoveItem(state);
		hero.CommitModifiedState();
		EngineLoop.Run(0.3f);
		Assert.Equal("{\"equipmentId\":1,\"slotId\":1}", Server.LastRequest("equipment.unequip").Message);
		// After the helm is removed, only the weapon's 3 remains for type 0.
		Assert.Equal(3f, hero.GetEquippedBonus((Bonuses.Type)0));
	}

	[Fact]
	public void UpgradeNeedsMoreThanTheRequiredCountAndStopsAtMaxLevel()
	{
		HeroEquipmentState hero = Hero();
		// Three helms are expected not to unlock level 2, whose requirement is 3, while the
		// further call with 1 is expected to unlock it. The weapon has maxLevel 1, so even 9
		// copies offer no upgrade.
		hero.UpdateEquipmentState(Game.Instance.AvailableEquipmentItems[0], 3);
		Assert.False(hero.CurrentEquipmentItems[0].IsUpgradeAvailable);
		hero.UpdateEquipmentState(Game.Instance.AvailableEquipmentItems[0], 1);
		Assert.True(hero.CurrentEquipmentItems[0].IsUpgradeAvailable);

		hero.UpdateEquipmentState(Game.Instance.AvailableEquipmentItems[1], 9);
		Assert.False(hero.CurrentEquipmentItems[1].IsUpgradeAvailable);
	}

	[Fact]
	public void PresetCommitSendsNothingAndReequippingTheSameItemSendsNothing()
	{
		HeroEquipmentState hero = Hero();
		Add<GameManager>();
		hero.UpdateEquipmentState(Game.Instance.AvailableEquipmentItems[0], 1);
		EquipmentItemState state = hero.CurrentEquipmentItems[0];
		hero.StoreInitialState("helmet");
		hero.EquipItem(state);
		// The commit with true is expected to send nothing. Equipping the already equipped item
		// and committing normally also sends nothing, checked across every equipment route.
		hero.CommitModifiedState(true);
		hero.StoreInitialState("helmet");
		hero.EquipItem(state);
		hero.CommitModifiedState();
		EngineLoop.Run(0.3f);

		Assert.True(state.IsEquipped);
		Assert.Empty(Server.Requests.FindAll(r => r.Route.StartsWith("equipment.")));
	}
}
