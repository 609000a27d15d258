/*
 * Drives item cards through display, buy and buy-and-use setups and checks the labels, sprites,
 * buttons and server requests each setup produces. A signed-in GameManager with modal,
 * notification and sound components is built per test. Button presses go through Click, which runs
 * the engine loop briefly so queued replies from the stub Server reach their callbacks before the
 * asserts. Gold checks follow the game's gold balance, which each successful purchase lowers by
 * the item's GoldCost.
 */
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class ItemsTests : EngineTest
{
	private readonly GameManager manager;

	public ItemsTests()
	{
		// Window history is static and survives between tests, so it is emptied before windows are
		// shown again.
		UIWindow.mHistory.Clear();
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":1,\"name\":\"Ana\"}}");
		manager = Add<GameManager>();
		Add<UIModal>();
		Add<UINotification>();
		Add<SoundManager>();
	}

	/// <summary>
	/// Each call adds a fresh UIItem, so a card set up by one mode never carries buttons or labels
	/// left over from another.
	/// </summary>
	private static UIItem Card()
	{
		return Add<UIItem>();
	}

	/// <summary>
	/// Sends OnClick as a real press would, then runs 0.3 s of engine time so any request started
	/// by the click gets its stubbed reply.
	/// </summary>
	private static void Click(UIButton button)
	{
		button.gameObject.SendMessage("OnClick");
		EngineLoop.Run(0.3f);
	}

	/// <summary>
	/// Null while the general modal is hidden, so an assert on the title also proves that the modal
	/// opened.
	/// </summary>
	private string ModalTitle
	{
		get { return manager.uiModals.generalModal.gameObject.activeSelf ? manager.uiModals.generalModal.title.text : null; }
	}

	[Fact]
	public void LordXpShowsItsPointsAndItsBackgroundByQuantity()
	{
		ItemLordXp item = new ItemLordXp(JSON.Parse("{\"category\":\"lordXp\",\"amount\":3000000}")) { Id = "11", Amount = 2 };
		UIItem card = Card();
		item.SetItemForDisplay(card, true);

		// The amount from the JSON is formatted with thousands separators, so 3000000 shows as
		// "3,000,000".
		Assert.Equal("3,000,000 lord XP", card.titleLabel.text);
		Assert.Equal("Gives your lord 3,000,000 XP points.", card.descriptionLabel.text);
		Assert.Equal("lordXpItem", card.icon.spriteName);
		Assert.Equal("itemBackgroundSpecial", card.iconBackground.spriteName);
		// The short label abbreviates millions: 3000000 becomes "3M".
		Assert.Equal("3M", card.specialLabelBig.text);
		// The card's amount label shows the held count (Amount = 2), not the XP amount.
		Assert.Equal("2", card.amountLabel.text);
		Assert.True(card.useButton.gameObject.activeSelf);
		Assert.False(card.infoButton.gameObject.activeSelf);

		UIItem big = Card();
		new ItemLordXp(JSON.Parse("{\"category\":\"lordXp\",\"amount\":15000000}")).SetItemForBuy(big);
		// 15,000,000 XP takes the second special background, while 3,000,000 above took the first.
		Assert.Equal("itemBackgroundSpecial2", big.iconBackground.spriteName);
		Assert.False(big.useButton.isEnabled);
		UIItem small = Card();
		// With no amount in the JSON the item counts as 1 XP and gets no special background.
		new ItemLordXp(JSON.Parse("{\"category\":\"lordXp\"}")).SetItemForBuy(small);
		Assert.Equal("1 lord XP", small.titleLabel.text);
		Assert.Equal(string.Empty, small.iconBackground.spriteName ?? string.Empty);
	}

	[Fact]
	public void UsingAnItemSendsTheAmountAndTheLordXpNoticeFollows()
	{
		Server.SetReply("item.use", 200, "{}");
		ItemLordXp item = new ItemLordXp(JSON.Parse("{\"category\":\"lordXp\",\"amount\":5000}")) { Id = "11", Amount = 2 };
		UIItem card = Card();
		item.SetItemForDisplay(card);

		Click(card.useButton);

		string sent = Server.LastRequest("item.use").Message;
		Assert.Contains("\"itemId\":\"11\"", sent);
		// A use spends one item even though two are held, so the count drops from 2 to 1.
		Assert.Contains("\"amount\":1", sent);
		Assert.Equal(1, item.Amount);
		Assert.Equal("1", card.amountLabel.text);
		Assert.Equal("Item received", UINotification.Instance.title.text);
		Assert.Equal("5,000 XP points added", UINotification.Instance.description.text);
		Assert.Equal("lordXpItem", UINotification.Instance.icon.spriteName);

		Game.Instance.GoldAmount = 50;
		item.GoldCost = 40;
		UIItem buyAndUse = Card();
		item.SetItemForBuyAndUse(buyAndUse);
		Click(buyAndUse.purchaseButton);
		Assert.Contains("\"itemId\":\"11\"", Server.LastRequest("item.buyAndUse").Message);
		// Buy-and-use charges GoldCost from the balance (50 - 40 = 10) and leaves the held Amount
		// at 1.
		Assert.Equal(10u, Game.Instance.GoldAmount);
		Assert.Equal(1, item.Amount);
	}

	[Fact]
	public void RefusedUseKeepsTheItemAndRunsTheFailureCallback()
	{
		Server.SetReply("item.use", 500, "{}");
		ItemChangeName item = new ItemChangeName(JSON.Parse("{}")) { Id = "3", Amount = 1 };
		int failed = 0;
		// A 500 reply must reach only the failure callback, which records the reply code.
		manager.UseItem(item, 1u, r => Assert.Fail("no success"), r => failed = r.Code);
		EngineLoop.Run(0.3f);

		Assert.Equal(500, failed);
		Assert.Equal(1, item.Amount);
		// An empty notification title shows that no "Item received" notice followed the refused
		// use.
		Assert.Equal(string.Empty, UINotification.Instance.title.text);
	}

	[Fact]
	public void RefreshQuestsFollowTheirTypeAndTheirActionButton()
	{
		Server.SetReply("item.use", 200, "{}");
		// The type match is case-sensitive: "Daily" falls through to the generic title and the
		// refresh_None icon.
		string[] types = { "daily", "alliance", "vip", "Daily" };
		string[] titles = { "Refresh daily missions", "Refresh alliance missions", "Refresh VIP missions", "Refresh missions" };
		string[] icons = { "refresh_Daily", "refresh_Alliance", "refresh_Vip", "refresh_None" };
		for (int i = 0; i < types.Length; i++)
		{
			ItemRefreshQuests quests = new ItemRefreshQuests(JSON.Parse("{\"type\":\"" + types[i] + "\",\"amount\":1}"));
			Assert.Equal(titles[i], quests.GetTitle());
			Assert.Equal(icons[i], quests.GetIconSpriteName());
		}

		ItemRefreshQuests item = new ItemRefreshQuests(JSON.Parse("{\"type\":\"vip\",\"amount\":1}")) { Id = "8", Amount = 1 };
		UIItem info = Card();
		// With the default action button the card offers info instead of use.
		item.SetItemForDisplay(info, true);
		Assert.True(info.infoButton.gameObject.activeSelf);
		Assert.False(info.useButton.gameObject.activeSelf);
		Click(info.infoButton);
		Assert.Equal("Refresh VIP missions", ModalTitle);
		Assert.Equal("Refreshes your VIP missions.", manager.uiModals.generalModal.description.text);

		// Switching ActionType to Use swaps the info button for the use button on the next card
		// set up.
		item.ActionType = ItemRefreshQuests.ActionButton.Use;
		UIItem use = Card();
		item.SetItemForDisplay(use);
		Assert.True(use.useButton.gameObject.activeSelf);
		Click(use.useButton);
		Assert.Contains("\"itemId\":\"8\"", Server.LastRequest("item.use").Message);
		// Using the only held item drops Amount from 1 to 0.
		Assert.Equal(0, item.Amount);
	}

	[Fact]
	public void RefreshQuestsBuyAndUseIsRefusedWhenGoldIsShort()
	{
		Server.SetReply("item.buyAndUse", 200, "{}");
		UIPanel store = new GameObject("store").AddComponent<UIPanel>();
		// The store is shown first so the test can check whether a purchase closes it.
		UIWindow.Show(store);
		ItemRefreshQuests item = new ItemRefreshQuests(JSON.Parse("{\"type\":\"daily\",\"amount\":1}")) { Id = "8", GoldCost = 300 };
		UIItem card = Card();
		item.SetItemForBuyAndUse(card);
		Game.Instance.GoldAmount = 200;

		// 200 gold against a 300 cost: no request goes out, the store stays open and the "Need
		// more gold" modal appears.
		Click(card.purchaseButton);
		Assert.Null(Server.LastRequest("item.buyAndUse"));
		Assert.True(store.gameObject.activeSelf);
		Assert.Equal("Need more gold", ModalTitle);

		Game.Instance.GoldAmount = 500;
		// With 500 gold the purchase is sent, the store closes and 500 - 300 = 200 gold remains.
		Click(card.purchaseButton);
		Assert.Contains("\"itemId\":\"8\"", Server.LastRequest("item.buyAndUse").Message);
		Assert.False(store.gameObject.activeSelf);
		Assert.Equal(200u, Game.Instance.GoldAmount);
	}

	[Fact]
	public void PresetNameAndFactionItemsShowTheirTextAndWireTheirCards()
	{
		Server.SetReply("item.buy", 200, "{}");
		Server.SetReply("item.buyAndUse", 200, "{}");
		Game.Instance.GoldAmount = 10000;
		JSONNode json = JSON.Parse("{\"amount\":4}");
		// All five items share one JSON with amount 4.
		Item[] items = { new ItemResetHeroPreset(json), new ItemResetMarchPreset(json), new ItemEquipHeroPreset(json), new ItemChangeName(json), new ItemChangeFaction(json) };
		string[] titles = { "Reset hero preset", "Reset march preset", "Equip hero preset", "Rename", "Change faction" };
		string[] descriptions = { "Resets a hero preset.", "Resets a march preset.", "Equips a saved hero preset.", "Lets you change your name.", "Moves you to the other faction." };
		string[] icons = { "resetHeroPreset", "resetMarchPreset", "useHeroPreset", "playerRenameItem", "change_faction_icon" };
		// Only the faction item's info modal has a title that differs from its card title.
		string[] infoTitles = { "Reset hero preset", "Reset march preset", "Equip hero preset", "Rename", "Book of war" };
		for (int i = 0; i < items.Length; i++)
		{
			Item item = items[i];
			item.Id = (20 + i).ToString();
			item.GoldCost = 100;
			// Quantity reads the JSON amount (4) only for the faction item; the other four always
			// report 1.
			Assert.Equal(i < 4 ? 1u : 4u, item.Quantity);

			UIItem display = Card();
			item.SetItemForDisplay(display, true);
			Assert.Equal(titles[i], display.titleLabel.text);
			Assert.Equal(descriptions[i], display.descriptionLabel.text);
			Assert.Equal(icons[i], display.icon.spriteName);
			Assert.Equal(92, display.icon.width);
			Assert.True(display.infoButton.gameObject.activeSelf);
			Assert.False(display.useButton.gameObject.activeSelf);
			Click(display.infoButton);
			Assert.Equal(infoTitles[i], ModalTitle);
			UIModal.Instance.HideAll();

			UIItem buy = Card();
			item.SetItemForBuy(buy);
			Assert.True(buy.purchaseButton.gameObject.activeSelf);
			Assert.False(buy.useButton.gameObject.activeSelf);
			Assert.Equal("100", buy.costLabel.text);
			Click(buy.purchaseButton);
			Assert.Equal(1, item.Amount);

			UIItem buyAndUse = Card();
			item.SetItemForBuyAndUse(buyAndUse);
			Assert.False(buyAndUse.useButton.gameObject.activeSelf);
			int before = Server.Requests.Count;
			Click(buyAndUse.purchaseButton);
			string route = Server.Requests[before].Route;
			// The faction item's buy-and-use press sends only a plain buy, while the other four
			// send buy-and-use; either way exactly one request leaves.
			Assert.Equal(i < 4 ? "item.buyAndUse" : "item.buy", route);
			Assert.Equal(1, Server.Requests.Count - before);
		}
		// Each item is paid for twice at 100 gold, once by buy and once by buy-and-use, so five
		// items cost 5 * 200.
		Assert.Equal(10000u - 5 * 200, Game.Instance.GoldAmount);
	}
}
