/*
 * Sends server pushes to a signed-in client and checks that open windows, overlays and game state
 * follow them. Each test sets up the window first, then pushes a message through the stub Server
 * and runs the engine loop so the handler runs before the asserts.
 */
using System;
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;

public class PushTests : UITest
{
	[Fact]
	public void RalliesPushUpdatesTheOpenHallOfWarsBadges()
	{
		SignedIn();
		Game.Instance.Rallies = new List<Rally> { new Rally(), new Rally() };
		UIHallOfWarWindow window = Hidden<UIHallOfWarWindow>();
		GameObject warHolder = Child(window.gameObject, "warHolder");
		GameObject defenseHolder = Child(window.gameObject, "defenseHolder");
		window.warRallyTabNotification.transform.SetParent(warHolder.transform, false);
		window.defenseRallyTabNotification.transform.SetParent(defenseHolder.transform, false);

		// Opening the window counts the two rallies onto the war badge and hides the defence badge
		// with none.
		window.gameObject.SetActive(true);
		Assert.True(warHolder.activeSelf);
		Assert.Equal("2", window.warRallyTabNotification.text);
		Assert.False(defenseHolder.activeSelf);

		// An empty war list hides the war badge; three defensive rallies show "3".
		Server.Push("push.rallies", "{\"rallies\":[],\"defensiveRallies\":[{},{},{}]}");
		EngineLoop.Run(0.3f);
		Assert.False(warHolder.activeSelf);
		Assert.True(defenseHolder.activeSelf);
		Assert.Equal("3", window.defenseRallyTabNotification.text);

		SetUser(false);
		window.gameObject.SetActive(false);
		// Closing and reopening makes the window count again, which now hides the defence badge.
		window.gameObject.SetActive(true);
		Assert.False(defenseHolder.activeSelf);
	}

	[Fact]
	public void MarchesPushRebuildsTheOpenWatchtower()
	{
		SignedIn();
		UIWatchtower tower = Hidden<UIWatchtower>();
		GameObject scroll = Child(tower.gameObject, "scroll");
		scroll.AddComponent<UIScrollView>();
		tower.grid.transform.SetParent(scroll.transform, false);
		tower.prefab = Prefab<UIIncomingMarchMenuItem>();

		tower.gameObject.SetActive(true);
		EngineLoop.Run(0.3f);
		// The empty-state object shows until marches arrive.
		Assert.True(tower.noMarches.activeSelf);

		Server.Push("push.incomingMarches", "{\"marches\":[{\"userName\":\"Bors\"},{\"userName\":\"Cai\"}]}");
		EngineLoop.Run(0.5f);
		// Rows appear in the pushed order, one per march.
		Assert.Equal(new[] { "Bors", "Cai" }, Texts<UIIncomingMarchMenuItem>(tower.grid.transform, r => r.nameLabel));
		Assert.False(tower.noMarches.activeSelf);
	}

	[Fact]
	public void EventPointsPushChangesThePointsTheOpenEventScreenShows()
	{
		// The event tests' scene: signed in, with the current-event screen built.
		EventTests events = new EventTests();
		events.Open(EventTests.Alliance());
		UIGameEventTimer timer = events.screen.GetComponentInChildren<UIGameEventTimer>();
		Assert.Equal("50", timer.eventPoints.text);

		// Only points for the event kind on screen, here AllianceEvent, should change the timer's
		// label.
		Server.Push("push.eventPoints", "{\"kind\":\"AllianceEvent\",\"points\":450}");
		EngineLoop.Run(0.3f);
		Assert.Equal("450", timer.eventPoints.text);
	}

	[Fact]
	public void KickPushOpensTheKickedWindowWhichCountsDown()
	{
		GameManager manager = SignedIn();
		Add<UIModal>();
		GameObject kicked = manager.uiModals.uiKickedFromServer;
		// The kicked window starts hidden so the push is what opens it.
		kicked.SetActive(false);
		UIKickedFromServer window = kicked.AddComponent<UIKickedFromServer>();

		Server.Push("push.kick", "{}");
		EngineLoop.Run(0.1f);
		Assert.True(kicked.activeSelf);
		Assert.True(GameManager.userHasBeenKicked);
		// The countdown runs through a repeating UpdateTimer invoke.
		Assert.True(window.IsInvoking("UpdateTimer"));
	}

	[Fact]
	public void SuppliesUpgradedPushRaisesTheLevelAndLetsTheOverlaySendTheNextUpgrade()
	{
		// The supplies tests' definitions: supply 3 with three levels.
		new HeroSuppliesTests();
		GameManager manager = SignedIn();
		Game.Instance.getResource(5).Amount = 5000;
		SuppliesItemState item = HeroSuppliesTests.Supply(1, 5, 0, -1);
		UIUpgradeSuppliesOverlay overlay = HeroSuppliesTests.Overlay();
		// The upgrade's finish time is two minutes ahead, so the timer is still running when the
		// overlay opens.
		Server.SetReply("supplies.upgrade", 200, "{\"finishAt\":" + (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 120000) + ",\"details\":{\"id\":3,\"level\":2}}");
		manager.UpgradeSupply(3, 2);
		EngineLoop.Run(0.3f);
		overlay.ShowUpgradeOverlay(item);
		EngineLoop.Run(0.3f);
		// While supply 3's upgrade runs, the overlay hides its upgrade button.
		Assert.False(overlay.upgradeButton.gameObject.activeSelf);

		Server.Push("push.suppliesUpgraded", "{}");
		EngineLoop.Run(0.3f);
		Assert.Equal("LEVEL 2", overlay.levelLabel.text);
		Assert.True(overlay.upgradeButton.gameObject.activeSelf);
		overlay.OnUpgradeClick();
		EngineLoop.Run(0.3f);
		// After the push raises supply 3 to level 2, the next upgrade asks for level 3.
		Assert.Equal("{\"suppliesId\":3,\"level\":3}", Server.LastRequest("supplies.upgrade").Message);
	}

	[Fact]
	public void EquipmentUpgradedPushRaisesTheTimersItemOneLevel()
	{
		// Single quotes keep the JSON readable and are swapped for double quotes before the reply
		// is set.
		Server.SetReply("connector.login", 200, ("{'user':{'id':7},'equipmentItems':[{'id':1,'type':'Helmet','maxLevel':2,'levels':{}}]," +
			"'heroEquipment':[{'id':1,'level':1,'owned':3,'equipped':false,'slot':1}],'upgradeEquipmentTimer':{'finishAt':0,'details':{'id':1,'level':2}}}").Replace('\'', '"'));
		Add<GameManager>();
		EngineLoop.Run(0.3f);

		Server.Push("push.equipmentUpgraded", "{}");
		EngineLoop.Run(0.3f);
		// The push applies the timer's target level 2 to the helmet at level 1 and clears the
		// timer.
		Assert.Equal(2, Game.Instance.HeroCurrentEquipment.CurrentEquipmentItems[0].CurrentLevel);
		Assert.Null(Game.Instance.UpgradeEquipmentTimer);
	}
}
