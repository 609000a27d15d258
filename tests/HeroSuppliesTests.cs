/*
 * Drives the hero supplies screens: the slot list, single slots, the upgrade overlay and the
 * upgrade request. Each test seeds one supply definition with three levels, adds owned states
 * through Supply and wires slots under a window's parent with Slot. It then advances the engine
 * loop to check timers, tints, icons and server traffic. Expired entries are dropped when a window
 * opens or reloads.
 */
using System;
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class HeroSuppliesTests : UITest
{
	/// <summary>
	/// Runs before each test; the statics reset here would otherwise carry an upgrade flag or a
	/// pressed timer over from an earlier test.
	/// </summary>
	public HeroSuppliesTests()
	{
		GameManager.isSupplyUpgradeInProgress = false;
		GameManager.isEquipmentUpgradeInProgress = false;
		UISpeedUpItems.timerPressed = null;
		Game.Instance.Requirements = new Requirements();
		// Supply 3 is the only definition: level 1 takes 60 s, 1000 silver and 2 items, and level
		// 3 is the cap.
		Game.Instance.AvailableSuppliesItems.Add(new SuppliesItemDefinition
		{
			SuppliesId = 3, MaxLevel = 3,
			Levels = new[] { Level(60, 1000, 2), Level(120, 2000, 4), Level(240, 4000, 6) }
		});
	}

	private static SuppliesLevel Level(int time, int silver, int quantity)
	{
		return new SuppliesLevel { UpgradeTime = time, SilverCost = silver, QuantityRequired = quantity };
	}

	/// <summary>
	/// Unix milliseconds the seconds from now on the game clock.
	/// </summary>
	private static long In(double seconds)
	{
		// Negative seconds give a finish time already past, which makes an expired entry.
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + (long)(seconds * 1000);
	}

	internal static SuppliesItemState Supply(int level, int owned, int slot, long finishAt)
	{
		// A slot of 0 leaves the supply unequipped; FinishAt -1 is what the tests give a supply
		// with no countdown.
		SuppliesItemState item = new SuppliesItemState { SuppliesId = 3, CurrentLevel = level, ItemsOwned = owned, SlotId = slot, IsEquipped = slot > 0, FinishAt = finishAt };
		Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Add(item);
		return item;
	}

	private static void Research(ResearchTypes.Type research)
	{
		Game.Instance.Requirements.ResearchRequirements.ResearchLevels[research] = 1;
	}

	/// <summary>
	/// A slot under the parent, its level and timer labels each in a holder as the scene has them.
	/// </summary>
	private static UIHeroSupply Slot(GameObject parent, int slotIndex)
	{
		UIHeroSupply slot = Child(parent, "slot" + slotIndex).AddComponent<UIHeroSupply>();
		slot.slotIndex = slotIndex;
		// The labels are moved under holders because the tests check the holder's active state to
		// see whether a label is hidden.
		slot.levelLabel.transform.SetParent(Child(slot.gameObject, "level").transform, false);
		slot.timerLabel.transform.SetParent(Child(slot.gameObject, "timer").transform, false);
		// Fixed tints let the tests tell running (green), locked (gray) and empty (white) slots
		// apart by background colour.
		slot.defaultTint = Color.white;
		slot.lockedTint = Color.gray;
		slot.upgradeTint = Color.green;
		return slot;
	}

	[Fact]
	public void SuppliesWindowShowsRunningLockedAndEmptySlotsAfterClearingExpiredOnes()
	{
		Research(ResearchTypes.Type.Supply_UnlockSupplySlot);
		// Three states: an owned spare, one running in slot 1 for 5.8 s, and one in slot 2 that
		// has already expired.
		Supply(2, 7, 0, -1);
		Supply(2, 0, 1, In(5.8));
		Supply(1, 0, 2, In(-1));
		UIHeroSupplies window = Hidden<UIHeroSupplies>();
		UIHeroSupply running = Slot(window.suppliesVisualParent, 1);
		UIHeroSupply second = Slot(window.suppliesVisualParent, 2);

		window.gameObject.SetActive(true);
		// Opening the window removed the expired entry, leaving two.
		Assert.Equal(2, Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Count);
		Assert.Equal("supplies_he_ammo", running.itemIcon.spriteName);
		Assert.Equal("Level 2", running.levelLabel.text);
		// 5.8 s left shows as 00:00:05, in whole seconds rounded down.
		Assert.Equal("00:00:05", running.timerLabel.text);
		Assert.Equal(Color.green, running.backgroundSprite.color);
		Assert.True(running.isAvailableIcon.gameObject.activeSelf);
		// Only the first slot research is done, so slot 2 is locked.
		Assert.True(second.isLockedIcon.gameObject.activeSelf);
		Assert.False(second.itemIcon.gameObject.activeSelf);
		Assert.Equal(new Color(1f, 1f, 0f, 1f), second.isLockedIcon.color);
		Assert.Equal(Color.gray, second.backgroundSprite.color);

		EngineLoop.Run(2.05f);
		// 5.8 − 2.05 = 3.75 s left, shown as 00:00:03.
		Assert.Equal("00:00:03", running.timerLabel.text);

		Research(ResearchTypes.Type.Supply_UnlockSupplySlot2);
		// After the second research, a reload turns slot 2 into an empty open slot with its level
		// holder hidden.
		window.ReloadWindow();
		Assert.True(second.itemIcon.gameObject.activeSelf);
		Assert.Equal("supplies_placeholder", second.itemIcon.spriteName);
		Assert.False(second.levelLabel.transform.parent.gameObject.activeSelf);
		Assert.Equal(Color.white, second.backgroundSprite.color);
	}

	[Fact]
	public void SlotTimerCountsDownOnceAfterAReloadAndEmptiesTheSlot()
	{
		Research(ResearchTypes.Type.Supply_UnlockSupplySlot);
		Supply(1, 0, 1, In(3.8));
		UIHeroSupplies window = Hidden<UIHeroSupplies>();
		UIHeroSupply slot = Slot(window.suppliesVisualParent, 1);
		window.gameObject.SetActive(true);
		Assert.Equal("00:00:03", slot.timerLabel.text);

		// Reloading must not start a second countdown: 3.8 − 1.05 = 2.75 s shows 00:00:02.
		window.ReloadWindow();
		EngineLoop.Run(1.05f);
		Assert.Equal("00:00:02", slot.timerLabel.text);
		Assert.Equal("supplies_he_ammo", slot.itemIcon.spriteName);

		// 4.55 s in total passes the 3.8 s finish, so the slot empties and its timer holder hides.
		EngineLoop.Run(3.5f);
		Assert.Equal("supplies_placeholder", slot.itemIcon.spriteName);
		Assert.False(slot.timerLabel.transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void SlotSetAgainKeepsOneCountdownAndAnEmptySlotIsMarkedForOtherSupplies()
	{
		Supply(2, 7, 0, -1);
		SuppliesItemState running = Supply(1, 0, 1, In(3.8));
		UIHeroSupply slot = Slot(new GameObject("slots"), 1);
		// Setting the same item twice still leaves 3.8 − 1.05 = 2.75 s, shown as 00:00:02.
		slot.SetSupplyItem(running);
		slot.SetSupplyItem(running);
		EngineLoop.Run(1.05f);
		Assert.Equal("00:00:02", slot.timerLabel.text);

		// With FinishAt -1 the slot keeps the supply's icon even after 4 s.
		running.FinishAt = -1;
		slot.SetSupplyItem(running);
		EngineLoop.Run(4f);
		Assert.Equal("supplies_he_ammo", slot.itemIcon.spriteName);

		// A null item shows the placeholder and lights the available icon; the unslotted spare
		// added above is present here.
		slot.SetSupplyItem(null);
		Assert.Equal("supplies_placeholder", slot.itemIcon.spriteName);
		Assert.True(slot.isAvailableIcon.gameObject.activeSelf);
	}

	[Fact]
	public void SlotClicksOpenCategoriesUnlockConfirmationAndComingSoonNotice()
	{
		GameManager manager = SignedIn();
		Add<UIModal>();
		UINotification notification = Add<UINotification>();
		UIHeroCategorySuppliesWindow categories = manager.uiScripts.uiHeroCategorySuppliesWindow;
		categories.gameObject.AddComponent<UIPanel>();
		UIGeneralModalWithConfirmation modal = manager.uiModals.generalModalWithConfirmation;
		UIHeroSupply slot = Slot(new GameObject("slots"), 2);

		// An empty slot opens the categories window, set to equip into slot 2.
		slot.SetEmpltyItem();
		slot.OnOpenEquipClick();
		Assert.True(categories.gameObject.activeSelf);
		Assert.Equal(2, categories.slotIndex);
		Assert.True(categories.equipToSlot);

		// A slot open for unlock shows a warning instead; its OK closes the modal and goes to the
		// more-menu building view with building type 11.
		slot.SetItemAvailableForUnlock();
		slot.OnOpenEquipClick();
		Assert.True(modal.gameObject.activeSelf);
		Assert.Equal("Warning", modal.title.text);
		Assert.Equal("Research more to unlock this supply slot.", modal.description.text);
		modal.okButton.gameObject.SendMessage("OnClick");
		Assert.False(modal.gameObject.activeSelf);
		Assert.Equal(11, manager.uiScripts.uiMoreMenu.buildingType);
		Assert.Same(manager.uiScripts.uiMoreMenu.buildingView, UIWindow.mHistory[UIWindow.mHistory.size - 1]);

		// An unavailable slot raises a Coming soon notice.
		slot.OnUnavailableItemClick();
		Assert.Equal("Coming soon", notification.description.text);
		Assert.Equal("Notice", notification.title.text);
	}

	/// <summary>
	/// The overlay on a hidden panel with its detail row prefab (three labels), over the signed-in game.
	/// </summary>
	internal static UIUpgradeSuppliesOverlay Overlay()
	{
		UIUpgradeSuppliesOverlay overlay = Hidden<UIUpgradeSuppliesOverlay>();
		overlay.gameObject.AddComponent<UIPanel>();
		// The detail row prefab is inactive and holds three child labels, matching the three texts
		// per grid row asserted below.
		overlay.detailPrefab = new GameObject("detail");
		overlay.detailPrefab.SetActive(false);
		for (int i = 0; i < 3; i++)
			Child(overlay.detailPrefab, "label" + i).AddComponent<UILabel>();
		return overlay;
	}

	private static string CurrentWindow()
	{
		return UIWindow.mHistory.size > 0 ? UIWindow.mHistory[UIWindow.mHistory.size - 1].name : null;
	}

	[Fact]
	public void OverlayShowsRequirementsAndMissingSilverOpensTheResourcesWindow()
	{
		GameManager manager = SignedIn();
		UIResourcesItemsAmount resources = manager.uiWindows.resourcesItemsQuantity.gameObject.AddComponent<UIResourcesItemsAmount>();
		// 1500 silver against level 2's cost of 2000 leaves 500 missing.
		Game.Instance.getResource(5).Amount = 1500;
		SuppliesItemState item = Supply(1, 3, 0, -1);
		UIUpgradeSuppliesOverlay overlay = Overlay();

		overlay.ShowUpgradeOverlay(item);
		Assert.Equal("HE ammo", overlay.title.text);
		Assert.Equal("supplies_he_ammo", overlay.iconSprite.spriteName);
		Assert.Equal("LEVEL 1", overlay.levelLabel.text);
		// 3 owned against level 2's requirement of 4 gives the label 3 / 4 and a bar at 0.75.
		Assert.Equal("3 / 4", overlay.ownedLabel.text);
		Assert.Equal(0.75f, overlay.ownedProgressBar.value);
		// Unmet requirements carry one colour tag and met ones another, as seen after the top-up
		// below.
		Assert.Equal("[DF3232FF]4", overlay.itemsRequirementLabel.text);
		Assert.Equal("[DF3232FF]2K", overlay.costLabel.text);
		// The next level's time of 120 s formats as 00:02:00.
		Assert.Equal("Real time\n00:02:00", overlay.timeLabel.text);
		Assert.True(overlay.notOkSilverIndicator.activeSelf);
		Assert.False(overlay.upgradeButton.isEnabled);
		// Grid row 0 lists the times for the current and next level, and row 2 the item counts 2
		// and 4.
		Assert.Equal(new[] { "Real time", "00:01:00", "00:02:00" }, Texts<UILabel>(overlay.itemsGrid.transform.GetChild(0), l => l));
		Assert.Equal(new[] { "HE ammo", "2", "4" }, Texts<UILabel>(overlay.itemsGrid.transform.GetChild(2), l => l));

		// Clicking the silver line opens the resources window for resource 5, preset to the 500
		// missing.
		overlay.silverRequirement.gameObject.SendMessage("OnClick");
		Assert.Equal("resourcesItemsQuantity", CurrentWindow());
		Assert.Equal(5, resources.selectedResource);
		Assert.Equal(500u, resources.selectedQuantity);

		Game.Instance.getResource(5).Amount = 2000;
		item.ItemsOwned = 4;
		// The overlay refreshes on its own within 0.3 s: both lines switch tag and the button
		// enables.
		EngineLoop.Run(0.3f);
		Assert.Equal("[FFFAE2FF]2K", overlay.costLabel.text);
		Assert.Equal("[FFFAE2FF]4", overlay.itemsRequirementLabel.text);
		Assert.True(overlay.upgradeButton.isEnabled);
		// With the silver met, the same click opens no window.
		UIWindow.mHistory.Clear();
		overlay.silverRequirement.gameObject.SendMessage("OnClick");
		Assert.Null(CurrentWindow());
	}

	[Fact]
	public void OverlayAtMaxLevelHidesTheRequirementsAndCannotUpgrade()
	{
		SignedIn();
		Game.Instance.getResource(5).Amount = 100000;
		UIUpgradeSuppliesOverlay overlay = Overlay();

		// Level 3 is MaxLevel: the requirements hide, the owned label drops the target, the bar is
		// full and upgrading is off.
		overlay.ShowUpgradeOverlay(Supply(3, 9, 0, -1));
		Assert.False(overlay.timeLabel.gameObject.activeSelf);
		Assert.False(overlay.itemsRequirement.gameObject.activeSelf);
		Assert.Equal("9", overlay.ownedLabel.text);
		Assert.Equal(1f, overlay.ownedProgressBar.value);
		Assert.False(overlay.upgradeButton.isEnabled);
		// The current and next times both read level 3's 240 s.
		Assert.Equal(new[] { "Real time", "00:04:00", "00:04:00" }, Texts<UILabel>(overlay.itemsGrid.transform.GetChild(0), l => l));
	}

	[Fact]
	public void UpgradeIsSentTheSuppliesWindowReloadedAndTheReplysTimerKept()
	{
		GameManager manager = SignedIn();
		Research(ResearchTypes.Type.Supply_UnlockSupplySlot);
		Game.Instance.getResource(5).Amount = 5000;
		// An expired supply in slot 1, dropped when the window reloads after the upgrade click.
		Supply(1, 0, 1, In(-1));
		SuppliesItemState item = Supply(1, 5, 0, -1);
		UIHeroSupply slot = Slot(manager.uiScripts.uiHeroSuppliesWindow.suppliesVisualParent, 1);
		UIUpgradeSuppliesOverlay overlay = Overlay();
		overlay.ShowUpgradeOverlay(item);

		// The reply's finishAt, 120 s ahead, feeds the supplies timer.
		Server.SetReply("supplies.upgrade", 200, "{\"finishAt\":" + In(120) + ",\"details\":{\"id\":3,\"level\":2}}");
		overlay.OnUpgradeClick();
		// The click reloads the supplies window at once, so slot 1 shows the placeholder before
		// any reply arrives.
		Assert.Equal("supplies_placeholder", slot.itemIcon.spriteName);
		Assert.False(overlay.gameObject.activeSelf);
		EngineLoop.Run(0.3f);
		// The request asks for level 2 of supply 3, one above the item's level 1.
		Assert.Equal("{\"suppliesId\":3,\"level\":2}", Server.LastRequest("supplies.upgrade").Message);
		Assert.Equal(3, Game.Instance.UpgradeSuppliesTimer.SuppliesId);
		Assert.Same(item, Game.Instance.HeroCurrentSupplies.UpgradingItem);
		Assert.True(GameManager.isSupplyUpgradeInProgress);

		// After a reset and a 500 reply, the failed upgrade leaves no timer and the flag unset.
		Game.Instance.UpgradeSuppliesTimer = null;
		GameManager.isSupplyUpgradeInProgress = false;
		Server.SetReply("supplies.upgrade", 500, "{}");
		manager.UpgradeSupply(3, 2);
		EngineLoop.Run(0.3f);
		Assert.Null(Game.Instance.UpgradeSuppliesTimer);
		Assert.False(GameManager.isSupplyUpgradeInProgress);
	}

	[Fact]
	public void WhileAnUpgradeRunsTheModalOffersToSpeedUpTheRunningTimer()
	{
		GameManager manager = SignedIn();
		Add<UIModal>();
		UIGeneralModalWithConfirmation modal = manager.uiModals.generalModalWithConfirmation;
		Game.Instance.AvailableEquipmentItems.Add(new EquipmentItemDefinition().Init(JSON.Parse(
			"{\"id\":1,\"type\":\"Helmet\",\"maxLevel\":1,\"levels\":{\"1\":{\"time\":60,\"silver\":100,\"requirements\":2,\"bonuses\":{}}}}")));
		UpgradeHeroEquipmentTimer equipmentTimer = new UpgradeHeroEquipmentTimer(JSON.Parse("{\"finishAt\":" + In(60) + ",\"details\":{\"id\":1,\"level\":1}}"));
		Game.Instance.UpgradeEquipmentTimer = equipmentTimer;
		// An equipment upgrade is running, so the supply upgrade is blocked.
		GameManager.isEquipmentUpgradeInProgress = true;
		UIUpgradeSuppliesOverlay overlay = Overlay();
		overlay.ShowUpgradeOverlay(Supply(1, 5, 0, -1));

		overlay.OnUpgradeClick();
		// No request goes out; a modal offers to speed up the running upgrade instead.
		Assert.Null(Server.LastRequest("supplies.upgrade"));
		Assert.True(modal.gameObject.activeSelf);
		Assert.Equal("Upgrade in progress", modal.title.text);
		Assert.True(modal.speedUpIcon.activeSelf);
		modal.okButton.gameObject.SendMessage("OnClick");
		Assert.Same(equipmentTimer, UISpeedUpItems.timerPressed);
		Assert.Equal("speedUpItems", CurrentWindow());

		// With a supplies timer also set, OK hands the supplies timer to the speed-up window
		// instead.
		UpgradeHeroSuppliesTimer suppliesTimer = new UpgradeHeroSuppliesTimer(JSON.Parse("{\"finishAt\":" + In(60) + ",\"details\":{\"id\":7}}"));
		Game.Instance.UpgradeSuppliesTimer = suppliesTimer;
		overlay.OnUpgradeClick();
		modal.okButton.gameObject.SendMessage("OnClick");
		Assert.Same(suppliesTimer, UISpeedUpItems.timerPressed);
	}

	[Fact]
	public void SpeedUpButtonShowsForTheSupplyBeingUpgraded()
	{
		GameManager manager = SignedIn();
		SuppliesItemState item = Supply(1, 5, 0, -1);
		UpgradeHeroSuppliesTimer timer = new UpgradeHeroSuppliesTimer(JSON.Parse("{\"finishAt\":" + In(60) + ",\"details\":{\"id\":3}}"));
		Game.Instance.UpgradeSuppliesTimer = timer;
		// Marks this item as the one being upgraded, so the overlay hides the progress bar, the
		// silver line and the upgrade button.
		Game.Instance.HeroCurrentSupplies.UpgradingItem = item;
		UIUpgradeSuppliesOverlay overlay = Overlay();

		overlay.ShowUpgradeOverlay(item);
		EngineLoop.Run(0.1f);
		Assert.False(overlay.ownedProgressBar.gameObject.activeSelf);
		Assert.False(overlay.silverRequirement.gameObject.activeSelf);
		Assert.False(overlay.upgradeButton.gameObject.activeSelf);
		// The speed-up button stays hidden while no help is requested.
		Assert.False(overlay.speedUpButton.gameObject.activeSelf);

		// After one help request, the next refresh shows the speed-up button.
		timer.HelpsRequested = 1;
		EngineLoop.Run(0.3f);
		Assert.True(overlay.speedUpButton.gameObject.activeSelf);
		overlay.OnSpeedUpClick();
		Assert.Same(timer, UISpeedUpItems.timerPressed);
		Assert.Equal("speedUpItems", CurrentWindow());

		Game.Instance.AvailableSuppliesItems.Add(new SuppliesItemDefinition { SuppliesId = 5, MaxLevel = 1, Levels = new[] { Level(60, 10, 1) } });
		// Another supply, not the one upgrading, gets the upgrade button back and no speed-up
		// button.
		overlay.ShowUpgradeOverlay(new SuppliesItemState { SuppliesId = 5, CurrentLevel = 1 });
		EngineLoop.Run(0.3f);
		Assert.True(overlay.upgradeButton.gameObject.activeSelf);
		Assert.False(overlay.speedUpButton.gameObject.activeSelf);
	}
}
