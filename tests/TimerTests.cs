/*
 * Builds timers from their JSON and checks the description, help state and type string each one
 * reports.
 */
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;
using Xunit;

public class TimerTests : EngineTest
{
	[Fact]
	public void ResearchTimerDescribesTheResearchAndItsHelp()
	{
		ResearchTimer timer = new ResearchTimer(JSON.Parse("{\"id\":4,\"type\":2,\"level\":3,\"helps_requested\":1,\"helps_received\":0}"));

		Assert.Equal("Research Unlock Supply Slot 2 Level 3", timer.Description);
		Assert.True(timer.isHelpRequested());
		Assert.Equal("research", timer.GetStringType());
		// A timer without helps_requested is not help-requested, even though it has received
		// helps.
		Assert.False(new ResearchTimer(JSON.Parse("{\"type\":1,\"level\":1,\"helps_received\":2}")).isHelpRequested());
	}

	[Fact]
	public void EquipmentUpgradeTimerNamesTheEquipmentAndLevel()
	{
		// The equipment name in the description is looked up from this list by the details id 7.
		Game.Instance.AvailableEquipmentItems = new List<EquipmentItemDefinition>
		{
			new EquipmentItemDefinition().Init(JSON.Parse("{\"id\":7,\"name\":\"Boots\",\"type\":\"Boots\",\"group\":\"set2\",\"maxLevel\":0,\"levels\":{}}"))
		};
		List<string> logs = new List<string>();
		Application.logMessageReceived += (text, trace, type) => logs.Add(text);

		UpgradeHeroEquipmentTimer timer = new UpgradeHeroEquipmentTimer(JSON.Parse("{\"id\":1,\"details\":{\"id\":7,\"level\":2},\"helps_requested\":0}"));
		timer.Log();

		Assert.Equal("Upgrading Boots to level 2", timer.Description);
		Assert.False(timer.isHelpRequested());
		Assert.Equal("upgradeEquipment", timer.GetStringType());
		// Log writes a metrics line naming the help request for equipment upgrades, which the
		// handler above catches.
		Assert.Contains("Metrics: City View: Request Help: Request Help Upgrade Equipment", logs);
	}
}
