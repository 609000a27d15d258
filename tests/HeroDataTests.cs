/*
 * Checks that hero data models fill themselves from parsed JSON. The models covered are presets
 * copied into equipment, skills and march lists, a VIP level and state, flag counts with their
 * side effects on the game and the manager, and a kingdom pass report. Each test parses a literal,
 * builds the model and asserts the mapped fields, including the fallbacks when keys are missing.
 */
using System;
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;
using Xunit;

public class HeroDataTests : EngineTest
{
	[Fact]
	public void HeroPresetsKeepEquipmentSkillsAndMarch()
	{
		HeroPresets presets = new HeroPresets();
		Dictionary<int, int> values = new Dictionary<int, int> { { 4, 2 }, { 9, 1 } };
		PresetDefinition preset = new PresetDefinition { PresetSlot = 2, PresetName = "Attack", PresetsValues = values };

		presets.AddEquipmentPreset(preset);
		presets.AddSkillsPreset(preset);
		presets.AddMarchPreset(preset);

		// Same, not Equal: the equipment preset holds the caller's dictionary itself, so later
		// edits to it show through.
		Assert.Same(values, presets.AvailableEquipmentPresets[0].PresetValues);
		Assert.Equal("Attack", presets.AvailableSkillsPresets[0].SlotName);
		Assert.Equal(new[] { new KeyValuePair<int, int>(4, 2), new KeyValuePair<int, int>(9, 1) }, presets.AvailableSkillsPresets[0].AvailablePresetsSkills);
		Assert.Equal(2, presets.AvailableMarchPresets[0].SlotId);
		// March troops are read by key from the same values, so key 4 maps to 2.
		Assert.Equal(2, presets.AvailableMarchPresets[0].Troops[4]);
	}

	[Fact]
	public void VipLevelAndStateReadTheirJson()
	{
		VipLevel level = new VipLevel(JSON.Parse("{\"pointsNeeded\":500,\"benefits\":{\"bonuses\":{\"1\":\"5\",\"3\":\"10\"}," +
			"\"freeSpeedUp\":300,\"dailyQuestsBonus\":2,\"autoCompleteDailyQuests\":false,\"collectAll\":true}}"));
		Assert.Equal(500u, level.PointsNedeed);
		Assert.Equal("10", level.Bonuses[3]);
		Assert.Equal(300u, level.FreeSpeedUp);
		Assert.Equal(2u, level.DailyQuestsBonus);
		Assert.True(level.AutoCompleteDailyQuests);
		Assert.False(level.AutoCompleteVipQuests);
		Assert.True(level.CompleteAllQuests);

		VIPState active = new VIPState(JSON.Parse("{\"level\":3,\"points\":800,\"daysInARow\":4,\"nineDaysBonus\":true,\"expireAt\":\"2017-07-29T09:00:00.000Z\"}"));
		Assert.True(active.IsActive);
		Assert.True(active.NineDaysBonus);
		Assert.Equal(new DateTime(2017, 7, 29, 9, 0, 0), active.ExpireDate);
		// Without expireAt the state is not active.
		Assert.False(new VIPState(JSON.Parse("{\"level\":1,\"points\":0,\"daysInARow\":0,\"nineDaysBonus\":false}")).IsActive);
	}

	[Fact]
	public void FlagsReadCountsBonusesInPercentAndTheGameMaximum()
	{
		GameManager manager = Add<GameManager>();
		manager.shouldBlockMaxFlagsPrompt = true;
		Game.Instance.MaxFlags = 10;

		ItemFlags flags = new ItemFlags(JSON.Parse("{\"id\":5,\"totalFlags\":40.9,\"currentFlags\":4.9,\"maxFlags\":20," +
			"\"factionBonuses\":{\"1\":0.15,\"2\":0.05}}"));

		// Counts are truncated, not rounded: 40.9 becomes 40 and 4.9 becomes 4, while the bonus
		// 0.15 is stored as a percent, 15.
		Assert.Equal(40, flags.TotalFlags);
		Assert.Equal(4, flags.CurrentFlags);
		// A maxFlags key overrides the game-wide maximum of 10 and clears the manager's prompt
		// block.
		Assert.Equal(20, Game.Instance.MaxFlags);
		Assert.Equal(20, flags.MaxFlags);
		Assert.Equal(15f, flags.FactionBonuses[1], 3);
		Assert.False(manager.shouldBlockMaxFlagsPrompt);

		manager.shouldBlockMaxFlagsPrompt = true;
		// With no maxFlags key, the prompt block set just above stays on.
		new ItemFlags(JSON.Parse("{\"id\":5,\"totalFlags\":40,\"currentFlags\":20}"));
		Assert.True(manager.shouldBlockMaxFlagsPrompt);
	}

	[Fact]
	public void KingdomPassExpiredReportKeepsTheTilePosition()
	{
		KingdomPassExpiredRaport report = new KingdomPassExpiredRaport(JSON.Parse("{\"id\":9,\"type\":\"kingdomPassExpired\"," +
			"\"createdAt\":\"2017-07-29T09:00:00.000Z\",\"details\":{\"coordinates\":{\"x\":30,\"y\":40,\"k\":12}}}"));
		Assert.Equal(new Vector3(30, 40, 12), report.TilePosition);
		Assert.Equal(9u, report.Id);

		// A report without coordinates falls back to Vector3.zero.
		Assert.Equal(Vector3.zero, new KingdomPassExpiredRaport(JSON.Parse("{\"id\":10,\"details\":{}}")).TilePosition);
	}
}
