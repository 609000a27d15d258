/*
 * Exercises the item quantity slider, the specific resources items window and the arranger that
 * picks which owned or store items reach a target amount. Each test builds inactive windows by
 * hand and adds the colliders the slider uses. It then drives the slider through typed values,
 * submits and clicks, and runs the engine loop so layout and server replies land. The constructor
 * clears the window history and signs in through a stubbed login reply, so every test starts from
 * the same state.
 */
using System.Collections.Generic;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class ItemWindowsTests : EngineTest
{
	public ItemWindowsTests()
	{
		UIWindow.mHistory.Clear();
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":1,\"name\":\"Ana\"}}");
		Add<GameManager>();
		Add<UIModal>();
		Add<UINotification>();
	}

	private static Item Resource(string category, string id, uint quantity, int owned, uint goldCost)
	{
		// Every test item is a lord XP item whose category and per-item quantity come from JSON;
		// its owned count and gold price are set directly.
		return new ItemLordXp(JSON.Parse("{\"category\":\"" + category + "\",\"amount\":" + quantity + "}")) { Id = id, Amount = owned, GoldCost = goldCost };
	}

	private static void Colliders(UIMoreItemsSlider slider)
	{
		// Box colliders go on the background and thumb before any test drives the slider.
		slider.slider.backgroundWidget.gameObject.AddComponent<BoxCollider>();
		slider.slider.thumb.gameObject.AddComponent<BoxCollider>();
	}

	private static UIResourcesItemsAmountSpecific Window()
	{
		GameObject go = new GameObject("resourcesItemsQuantity");
		go.SetActive(false);
		go.AddComponent<UIPanel>();
		UIResourcesItemsAmountSpecific window = go.AddComponent<UIResourcesItemsAmountSpecific>();
		window.moreItemsSlider.gameObject.SetActive(true);
		Colliders(window.moreItemsSlider);
		GameObject prefab = new GameObject("itemPrefab");
		// The row prefab is inactive and holds a widget and a UIItem, the component Row reads from
		// the grid children.
		prefab.SetActive(false);
		prefab.AddComponent<UIWidget>();
		prefab.AddComponent<UIItem>();
		window.myItemPrefab = prefab;
		return window;
	}

	private static UIItem Row(UIResourcesItemsAmountSpecific window, int index)
	{
		return window.grid.transform.GetChild(index).GetComponent<UIItem>();
	}

	[Fact]
	public void SliderBuyKindKeepsSliderButtonsAndInputInStep()
	{
		UIMoreItemsSlider slider = Add<UIMoreItemsSlider>();
		Colliders(slider);
		EngineLoop.Frame(0.1f);
		uint bought = 0;
		Item item = Resource("lordXp", "1", 1000, 0, 100);

		// Buy mode for at most 10 items at 100 gold each starts at 1, with a total of 100.
		slider.SetAsBuy(a => bought = a, false, item, 10);
		Assert.Equal("1", slider.valueInput.value);
		Assert.Equal("100", slider.totalCostLabel.text);
		Assert.Equal("gold_big", slider.costIcon.spriteName);
		Assert.Equal("1,000 lord XP", slider.itemNameA.text);

		// Half the slider over 10 items is 5, costing 5 × 100 = 500.
		slider.slider.value = 0.5f;
		Assert.Equal("5", slider.valueInput.value);
		Assert.Equal(500u, slider.totalCost);
		slider.OnPlusClick();
		Assert.Equal("6", slider.valueInput.value);

		// Typed values past the maximum clamp at once, so 25 becomes 10; submitting moves the
		// slider to its end and disables plus.
		slider.valueInput.value = "25";
		Assert.Equal("10", slider.valueInput.value);
		slider.valueInput.Submit();
		Assert.Equal(1f, slider.slider.value);
		Assert.Equal("1,000", slider.totalCostLabel.text);
		Assert.False(slider.plusButton.isEnabled);
		// The buy callback receives the chosen amount, 10.
		slider.getItemButton.gameObject.SendMessage("OnClick");
		Assert.Equal(10u, bought);

		// With the flag true and a maximum of 0, nothing can be bought and the cost shows in
		// alliance points.
		slider.SetAsBuy(a => bought = a, true, item, 0);
		Assert.False(slider.getItemButton.isEnabled);
		Assert.False(slider.plusButton.isEnabled);
		Assert.Equal("alliance_points", slider.costIcon.spriteName);
	}

	[Fact]
	public void SliderUseKindStartsAtTheOwnedAmountAndStepsDown()
	{
		UIMoreItemsSlider slider = Add<UIMoreItemsSlider>();
		Colliders(slider);
		EngineLoop.Frame(0.1f);
		uint used = 0;

		// Use mode starts at the 4 owned, labels the button Use and hides the cost.
		slider.SetAsUse(a => used = a, Resource("lordXp", "1", 1000, 4, 100), 4);
		Assert.Equal("4", slider.valueInput.value);
		Assert.Equal("Use", slider.buttonGetLabel.text);
		Assert.False(slider.totalCostParent.activeSelf);

		slider.OnMinusClick();
		Assert.Equal("3", slider.valueInput.value);
		Assert.True(slider.plusButton.isEnabled);
		// Non-numeric input resets to 0.
		slider.valueInput.value = "x";
		Assert.Equal("0", slider.valueInput.value);
		slider.valueInput.value = "2";
		slider.valueInput.Submit();
		slider.getItemButton.gameObject.SendMessage("OnClick");
		Assert.Equal(2u, used);
	}

	[Fact]
	public void SliderSetUpAgainTakesTheNewKindsRulesAndAnEmptySubmitGoesToZero()
	{
		UIMoreItemsSlider slider = Add<UIMoreItemsSlider>();
		Colliders(slider);
		EngineLoop.Frame(0.1f);
		Item item = Resource("lordXp", "1", 1000, 3, 100);

		slider.SetAsBuy(a => { }, false, item, 10);
		// Switching to quantity mode drops the earlier buy cost to 0 and hides the cost line.
		Assert.Equal(1500u, slider.SetAsQuantity(a => { }, "lordXpItem", "Lord XP", string.Empty, 1201, 5000, 20000, 0));
		Assert.Equal(0u, slider.totalCost);
		Assert.False(slider.totalCostParent.activeSelf);

		slider.SetAsUse(a => { }, item, 3);
		Assert.Equal("3", slider.valueInput.value);
		// An empty submit sends the slider to 0.
		slider.valueInput.value = string.Empty;
		slider.valueInput.Submit();
		Assert.Equal(0f, slider.slider.value);
		slider.valueInput.value = "x";
		Assert.Equal("0", slider.valueInput.value);
	}

	[Fact]
	public void LordXpWindowArrangesOwnedAndStoreItemsAndBuysAndUsesThem()
	{
		Server.SetReply("item.buyAndUseAmount", 200, "{}");
		Game.Instance.GoldAmount = 10000;
		HeroHandler hero = Game.Instance.HeroHandler;
		hero.Hero.Level = 3;
		hero.Hero.CurrentLevelXP = 400;
		// Reaching level 4 needs 2000 − 400 = 1600 more XP, and the preset shows 1,601.
		hero.LevelExperienceCaps[4] = 2000;
		// One of each item is owned; item 2 costs 50 gold and item 1 costs 90.
		Game.Instance.Items.Categories["lordXp"] = new List<Item> { Resource("lordXp", "2", 500, 1, 50), Resource("lordXp", "1", 1000, 1, 90) };
		UIResourcesItemsAmountSpecific window = Window();

		window.ShowItemsAmountLordXp();
		EngineLoop.Run(0.5f);

		UIMoreItemsSlider slider = window.moreItemsSlider;
		Assert.Equal("1,601", slider.presetLabelValue.text);
		Assert.False(window.noItems.gameObject.activeSelf);
		// Three grid rows: row 0 is item 2 priced at 50, and row 1 is the owned 1,000 XP item with
		// no price.
		Assert.Equal(3, window.grid.transform.childCount);
		Assert.Equal("500 lord XP", Row(window, 0).titleLabel.text);
		Assert.Equal("50", Row(window, 0).costLabel.text);
		Assert.Equal("1,000 lord XP", Row(window, 1).titleLabel.text);
		Assert.False(Row(window, 1).costLabel.gameObject.activeSelf);
		// 2,000 = owned 1,000 + owned 500 + one bought 500, so only 50 gold is spent.
		Assert.Equal("2,000", slider.valueInput.value);
		Assert.Equal("50", slider.totalCostLabel.text);
		Assert.Equal("Buy and use", slider.buttonGetLabel.text);

		slider.getItemButton.gameObject.SendMessage("OnClick");
		// The window closes on click; the request and the gold change land after the loop runs.
		Assert.False(window.gameObject.activeSelf);
		EngineLoop.Run(0.3f);
		string sent = Server.LastRequest("item.buyAndUseAmount").Message;
		Assert.Contains("\"ownedItems\":[{\"itemId\":1,\"amount\":1},{\"itemId\":2,\"amount\":1}]", sent);
		Assert.Contains("\"storeItems\":[{\"itemId\":2,\"amount\":1}]", sent);
		Assert.Contains("\"quantity\":2000", sent);
		// 10000 − 50 = 9950 gold, and the single owned item 1 is used up.
		Assert.Equal(9950u, Game.Instance.GoldAmount);
		Assert.Equal(0, Game.Instance.Items.GetItem("1").Amount);
		Assert.Equal("Lord XP", UINotification.Instance.title.text);
		Assert.Equal("2,000", UINotification.Instance.description.text);
		Assert.Equal("lordXpItem", UINotification.Instance.icon.spriteName);
	}

	[Fact]
	public void BookmarkWindowSuggestsTheFreeSlotsAndAsksBeforeSpendingMostGold()
	{
		Server.SetReply("item.buyAndUseAmount", 200, "{}");
		Game.Instance.GoldAmount = 100;
		Game.Instance.MaxBookmarksCapacity = 50;
		Game.Instance.BookmarksCapacity = 20;
		// Item 5 is owned and free, item 6 is a store item at 100 gold, and each adds 5 slots.
		Game.Instance.Items.Categories["bookmarkSlots"] = new List<Item> { Resource("bookmarkSlots", "5", 5, 1, 0), Resource("bookmarkSlots", "6", 5, 0, 100) };
		UIResourcesItemsAmountSpecific window = Window();
		UIMoreItemsSlider slider = window.moreItemsSlider;

		window.ShowItemsAmountBookmarks();
		EngineLoop.Run(0.5f);
		Assert.Equal("25", slider.presetLabelValue.text);
		// The preset alone builds no rows.
		Assert.Equal(0, window.grid.transform.childCount);

		slider.valueInput.value = "10";
		slider.valueInput.Submit();
		EngineLoop.Run(0.5f);
		// 10 slots take one owned and one bought pack, costing all 100 gold.
		Assert.Equal(2, window.grid.transform.childCount);
		Assert.Equal("100", slider.totalCostLabel.text);

		// Spending this gold asks for confirmation first, and nothing is sent until OK.
		slider.getItemButton.gameObject.SendMessage("OnClick");
		UIGeneralModalWithConfirmation confirm = GameManager.Instance.uiModals.generalModalWithConfirmation;
		Assert.True(confirm.gameObject.activeSelf);
		Assert.Equal("Notice", confirm.title.text);
		EngineLoop.Run(0.3f);
		Assert.Null(Server.LastRequest("item.buyAndUseAmount"));

		confirm.okButton.gameObject.SendMessage("OnClick");
		EngineLoop.Run(0.3f);
		string sent = Server.LastRequest("item.buyAndUseAmount").Message;
		Assert.Contains("\"ownedItems\":[{\"itemId\":5,\"amount\":1}],\"storeItems\":[{\"itemId\":6,\"amount\":1}],\"quantity\":10", sent);
		// 100 − 100 leaves 0 gold.
		Assert.Equal(0u, Game.Instance.GoldAmount);
	}

	[Fact]
	public void BookmarkWindowWithMoreOwnedSlotsThanRoomOffersNoneAndTheNextWindowLeavesBookmarkMode()
	{
		Game.Instance.MaxBookmarksCapacity = 50;
		// The room is 50 − 45 = 5 slots, less than the 2 × 5 owned, so nothing is offered and 20
		// clamps to 0.
		Game.Instance.BookmarksCapacity = 45;
		Game.Instance.Items.Categories["bookmarkSlots"] = new List<Item> { Resource("bookmarkSlots", "5", 5, 2, 0) };
		Game.Instance.Items.Categories["heroStamina"] = new List<Item> { Resource("heroStamina", "7", 10, 6, 0) };
		Game.Instance.HeroHandler.Stamina.Capacity = 100;
		Game.Instance.HeroHandler.Stamina.Amount = 40;
		UIResourcesItemsAmountSpecific window = Window();
		window.ShowItemsAmountStamina();
		EngineLoop.Run(0.5f);
		UIWindow.GoBack();

		window.ShowItemsAmountBookmarks();
		EngineLoop.Run(0.5f);
		Assert.Equal("0", window.moreItemsSlider.presetLabelValue.text);
		window.moreItemsSlider.valueInput.value = "20";
		window.moreItemsSlider.valueInput.Submit();
		EngineLoop.Run(0.5f);
		Assert.Equal("0", window.moreItemsSlider.valueInput.value);

		UIWindow.GoBack();
		// Reopening for stamina leaves bookmark mode: one row and 100 − 40 = 60 stamina.
		window.ShowItemsAmountStamina();
		EngineLoop.Run(0.5f);
		Assert.Equal(1, window.grid.transform.childCount);
		Assert.Equal("60", window.moreItemsSlider.valueInput.value);
	}

	[Fact]
	public void StaminaWindowShowsTheEmptyNoticeWhenNoItemFits()
	{
		Game.Instance.HeroHandler.Stamina.Capacity = 100;
		Game.Instance.HeroHandler.Stamina.Amount = 40;
		UIResourcesItemsAmountSpecific window = Window();

		// No stamina items exist, so the empty notice shows, no rows are built and the button is
		// disabled.
		window.ShowItemsAmountStamina();
		EngineLoop.Run(0.5f);

		// A capacity of 100 less the 40 held presets 60.
		Assert.Equal("60", window.moreItemsSlider.presetLabelValue.text);
		Assert.True(window.noItems.gameObject.activeSelf);
		Assert.Equal("Not enough gold", window.noItemsLabel.text);
		Assert.Equal(0, window.grid.transform.childCount);
		Assert.False(window.moreItemsSlider.getItemButton.isEnabled);
	}

	[Fact]
	public void ArrangerKeepsToOwnedAmountsAndTheGoldLimit()
	{
		Item big = Resource("lordXp", "1", 1000, 2, 90);
		Item small = Resource("lordXp", "2", 500, 3, 50);

		// Owned only, for 2700: both large items (2000) then two small (1000), 3000 in all at no
		// price.
		ItemsArranger.Arrangement owned = new ItemsArranger(new[] { big, small }, false).GetArrangement(2700, -1);
		Assert.Equal(new[] { "1x2", "2x2" }, System.Array.ConvertAll(owned.Steps, s => s.ItemId + "x" + s.AmountUsed));
		Assert.Equal(3000u, owned.TotalQuantity);
		Assert.Equal(0u, owned.TotalPrice);

		ItemsArranger store = new ItemsArranger(new[] { big, small }, true);
		// With a 200 gold cap only two large items fit: 2 × 90 = 180 gold for 2000.
		ItemsArranger.Arrangement limited = store.GetArrangement(4700, 200);
		Assert.Equal(2000u, limited.TotalQuantity);
		Assert.Equal(180u, limited.TotalPrice);
		// Uncapped, 4700 takes four large and two small for 5000, priced 4 × 90 + 2 × 50 = 460.
		ItemsArranger.Arrangement free = store.GetArrangement(4700, -1);
		Assert.Equal(new[] { "1x4", "2x2" }, System.Array.ConvertAll(free.Steps, s => s.ItemId + "x" + s.AmountUsed));
		Assert.Equal(460u, free.TotalPrice);
	}

	[Fact]
	public void PresetNameIsStoredWithoutSymbolsAndTheModalsCloseHalfASecondLater()
	{
		GameObject go = new GameObject("changePresetName");
		go.SetActive(false);
		UIModalChangePresetName modal = go.AddComponent<UIModalChangePresetName>();
		UILabel presetLabel = new GameObject("presetName").AddComponent<UILabel>();
		presetLabel.text = "Attack";
		// SetDetails ties the modal to preset slot 2 and to the label it will rewrite.
		modal.SetDetails(2, presetLabel);
		EventDelegate.Add(modal.nameInput.onChange, modal.OnValueChanged);

		UIModal.Instance.Show(go);
		Assert.Equal("Attack", modal.nameInput.value);
		Assert.True(modal.nameInput.isSelected);
		// The counter shows the characters used out of 15, and Attack is 6.
		Assert.Equal("6/15", modal.charsLeftLabel.text);

		modal.nameInput.value = "[b]Raid[/b]";
		// Markup counts toward the limit: [b]Raid[/b] is 11 characters.
		Assert.Equal("11/15", modal.charsLeftLabel.text);
		// Submitting strips the markup and stores Raid both for slot 2 and on the label.
		modal.SubmitPresetName();
		Assert.Equal("Raid", Game.Instance.HeroPresets.LocalEquipmentPresetsNames[2]);
		Assert.Equal("Raid", presetLabel.text);

		// The modal is still open at 0.4 s and closed by 0.6 s.
		EngineLoop.Run(0.4f);
		Assert.True(go.activeSelf);
		EngineLoop.Run(0.2f);
		Assert.False(go.activeSelf);
	}
}
