/*
 * Opens single windows and modals on objects built in the test and checks what each shows or
 * sends. It covers the bookmark tabs, the buff table, vault capacities, the marketplace alliance
 * check, the reward modal's rows and scrolling, the kicked-from-server countdown and the
 * coordinate links to the map. Windows are made hidden, given their prefabs or children, then
 * enabled, so their setup runs with everything in place. Those that talk to the server start from
 * SignedIn and are driven by engine-loop time, with a reply set per route.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using SimpleJson;
using UnityEngine;
using Xunit;

public class WindowTests : UITest
{
	[Fact]
	public void BookmarksTabsListTheirBookmarks()
	{
		// The list holds "Orc camp" before "Home", but the All tab shows them the other way round,
		// so the window orders the rows itself.
		Game.Instance.Bookmarks = new List<Bookmark>
		{
			new Bookmark { Name = "Orc camp", Avatar = Bookmark.AvatarType.Enemy },
			new Bookmark { Name = "Home", Avatar = Bookmark.AvatarType.Favourite },
		};
		// With capacity at its maximum and two bookmarks, the All tab hides the add button.
		Game.Instance.BookmarksCapacity = 10;
		Game.Instance.MaxBookmarksCapacity = 10;
		UIBookmarksWindow window = Add<UIBookmarksWindow>();
		window.bookmarkPrefab = Prefab<UIBookmarkListItem>();
		UIToggle[] tabs = { window.allToggle, window.favouriteToggle, window.friendToggle, window.enemyToggle };
		string[] names = { "All", "Favourite", "Friend", "Enemy" };
		// The tabs share toggle group 1, so turning one on turns the previous one off, and every
		// change runs RefreshView.
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].name = names[i];
			tabs[i].group = 1;
			EventDelegate.Add(tabs[i].onChange, window.RefreshView);
		}

		window.allToggle.value = true;
		EngineLoop.Run(0.5f);
		Assert.Equal(new[] { "Home", "Orc camp" }, Texts<UIBookmarkListItem>(window.grid.transform, r => r.nameLabel));
		// The title reads count over capacity: 2 bookmarks of a capacity of 10.
		Assert.Equal("All (2/10)", window.allTabTitle.text);
		Assert.False(window.addBookmarkButton.gameObject.activeSelf);
		Assert.False(window.emptyState.gameObject.activeSelf);

		window.enemyToggle.value = true;
		EngineLoop.Run(0.5f);
		Assert.Equal(new[] { "Orc camp" }, Texts<UIBookmarkListItem>(window.grid.transform, r => r.nameLabel));

		window.friendToggle.value = true;
		EngineLoop.Run(0.5f);
		// With no friend bookmarks the grid is emptied, and the empty state shows the per-type
		// text.
		Assert.Equal(0, window.grid.transform.childCount);
		Assert.True(window.emptyState.gameObject.activeSelf);
		Assert.Equal("You have no bookmarks of this type.", window.emptyStateLabel.text);
	}

	[Fact]
	public void BookmarksAllTabEmptyKeepsTheAddButtonBelowCapacity()
	{
		Game.Instance.BookmarksCapacity = 5;
		Game.Instance.MaxBookmarksCapacity = 10;
		UIBookmarksWindow window = Add<UIBookmarksWindow>();
		window.allToggle.name = "All";
		EventDelegate.Add(window.allToggle.onChange, window.RefreshView);

		window.allToggle.value = true;
		EngineLoop.Run(0.5f);
		// With no bookmarks at all the All tab uses its own empty text, and because capacity 5 is
		// below the maximum of 10 the add button shows.
		Assert.Equal("You have no bookmarks.", window.emptyStateLabel.text);
		Assert.True(window.emptyState.gameObject.activeSelf);
		Assert.True(window.addBookmarkButton.gameObject.activeSelf);
		Assert.Equal("All (0/5)", window.allTabTitle.text);
	}

	[Fact]
	public void BuffsShowAHeaderAndANameForEveryCategoryAndBonusOfTheGamesTables()
	{
		// Only two bonuses have values, yet the table lists every category and bonus, 16 rows in
		// all.
		Game.Instance.Bonuses = new Bonuses { Values = { { Bonuses.Type.TroopAttack, 12.7f }, { Bonuses.Type.TroopDefense, 1500f } } };
		UIBuffsWindow window = Hidden<UIBuffsWindow>();
		window.categoryPrefab = Prefab<UIBuffCategory>();
		window.bonusPrefab = Prefab<UIBuffBonus>();

		// Enabling the window builds the table from the prefabs that were set while it was hidden.
		window.gameObject.SetActive(true);
		List<Transform> rows = window.table.GetChildList();
		Assert.Equal(new[] { "Combat", "Troop attack", "Troop defense", "Troop health", "March speed", "Development", "Training speed",
			"Research speed", "Construction speed", "Resources", "Gathering speed", "Food production", "Wood production", "Stone production",
			"Iron production", "Silver production" }, rows.Select(r => r.GetComponent<UIBuffCategory>() != null
			? r.GetComponent<UIBuffCategory>().categoryLabel.text : r.GetComponent<UIBuffBonus>().bonusNameLabel.text));
		// 12.7 is shown as 12%, and 1500 gets a thousands separator.
		Assert.Equal("12%", rows[1].GetComponent<UIBuffBonus>().bonusValueLabel.text);
		Assert.Equal("1,500%", rows[2].GetComponent<UIBuffBonus>().bonusValueLabel.text);

		// The new Bonuses has no TroopDefense entry, so that row should drop to 0%.
		Game.Instance.Bonuses = new Bonuses { Values = { { Bonuses.Type.TroopAttack, 20f } } };
		window.gameObject.SetActive(false);
		// Disabling and re-enabling refreshes the table: the count stays 16, and the rows captured
		// earlier now show the new values, so rows are reused rather than added.
		window.gameObject.SetActive(true);
		Assert.Equal(16, window.table.GetChildList().Count);
		Assert.Equal("20%", rows[1].GetComponent<UIBuffBonus>().bonusValueLabel.text);
		Assert.Equal("0%", rows[2].GetComponent<UIBuffBonus>().bonusValueLabel.text);
	}

	[Fact]
	public void VaultShowsCapacitiesOfTheActiveBuildingsLevel()
	{
		// The vault reads the building at activeTileId, a level-3 farm, and looks up the level-3
		// capacities.
		GameManager.buildingTiles = new Dictionary<int, Building> { { 4, new Farm(4) { Level = 3 } } };
		GameManager.activeTileId = 4;
		Game.Instance.Requirements = new Requirements();
		Game.Instance.Requirements.ConstructionRequirements.VaultCapacities[3] = new Dictionary<int, long>
		{
			{ (int)ResourceType.Food, 12000 }, { (int)ResourceType.Wood, 11000 }, { (int)ResourceType.Stone, 9000 }, { (int)ResourceType.Iron, 500 },
		};
		// Silver is given only at level 2, so the level-3 lookup has none and the label shows "-".
		Game.Instance.Requirements.ConstructionRequirements.VaultCapacities[2] = new Dictionary<int, long> { { (int)ResourceType.Silver, 300 } };

		UIVault vault = Add<UIVault>();
		Assert.Equal(new[] { "12,000", "11,000", "9,000", "500", "-" },
			new[] { vault.foodLabel.text, vault.woodLabel.text, vault.stoneLabel.text, vault.ironLabel.text, vault.silverLabel.text });
	}

	[Fact]
	public void MarketplaceShowsMembersOrTheJoinPrompt()
	{
		// An allianceId of 3 counts as being in an alliance, and 0 as being in none.
		SetUser(true);
		UIMarketplaceWindow window = Add<UIMarketplaceWindow>();
		Assert.True(window.memberList.activeSelf);
		Assert.False(window.joinAlliance.activeSelf);

		SetUser(false);
		// Re-enabling the window makes it read the user again.
		window.gameObject.SetActive(false);
		window.gameObject.SetActive(true);
		Assert.False(window.memberList.activeSelf);
		Assert.True(window.joinAlliance.activeSelf);
	}

	/// <summary>
	/// Item whose title and icon name carry its id, so each row can be matched to its item.
	/// </summary>
	private class TestItem : Item
	{
		public override string GetTitle() { return "Title " + Id; }

		public override string GetDescription() { return string.Empty; }

		public override string GetIconSpriteName() { return "icon" + Id; }
	}

	[Fact]
	public void CollectRewardListsRewardsCollectsAndScrolls()
	{
		Game.Instance.Items.Categories["rewards"] = new List<Item> { new TestItem { Id = "26" }, new TestItem { Id = "27" } };
		// Item 26 appears twice, and the modal builds one row per entry, three in all, not one per
		// item.
		JSONArray rewards = (JSONArray)JSON.Parse("{\"r\":[{\"id\":\"26\",\"amount\":1500},{\"id\":\"27\",\"amount\":2},{\"id\":\"26\",\"amount\":3}]}").GetValue("r");
		UICollectRewardModal modal = Hidden<UICollectRewardModal>();
		// The grid sits under the scroll view so that the modal's scrolling moves it.
		modal.itemsGrid.transform.SetParent(modal.scrollView.transform, false);
		// The row prefab has the Amount, Label and Icon children that the modal looks up by name.
		GameObject row = Hidden<UIWidget>("row").gameObject;
		Child(row, "Amount").AddComponent<UILabel>();
		Child(row, "Label").AddComponent<UILabel>();
		Child(row, "Icon").AddComponent<UISprite>();
		modal.resourceItemGo = row;
		int collected = 0;

		modal.SetValues(() => collected++, "Winner prize", "Collect it", rewards);
		modal.gameObject.SetActive(true);
		EngineLoop.Frame(0.1f);
		Assert.Equal("Winner prize", modal.titleLabel.text);
		Assert.Equal("Collect it", modal.descriptionLabel.text);
		Transform first = modal.itemsGrid.transform.GetChild(0);
		Assert.Equal(3, modal.itemsGrid.transform.childCount);
		Assert.Equal("1,500", first.Find("Amount").GetComponent<UILabel>().text);
		Assert.Equal("Title 26", first.Find("Label").GetComponent<UILabel>().text);
		Assert.Equal("icon26", first.Find("Icon").GetComponent<UISprite>().spriteName);

		// The collect button runs the callback passed to SetValues exactly once.
		modal.collectButton.SendMessage("OnClick");
		Assert.Equal(1, collected);

		// Over 25 s of frames the lowest clip offset is recorded, to see how far the list scrolls
		// before it turns back.
		float lowest = float.MaxValue;
		for (int i = 0; i < 250; i++)
		{
			EngineLoop.Frame(0.1f);
			lowest = Mathf.Min(lowest, modal.scrollView.panel.clipOffset.y);
		}
		// Three 200-high cells in a 200-high panel turn back below -(600 - 200 - 40).
		Assert.InRange(lowest, -364f, -360f);
		// By the end the list has moved back more than 100 from its lowest point.
		Assert.True(modal.scrollView.panel.clipOffset.y > lowest + 100f);
	}

	[Fact]
	public void KickedFromServerCountsDownAndTriesAgain()
	{
		GameManager manager = SignedIn();
		GameObject kicked = manager.uiModals.uiKickedFromServer;
		// The modal is turned off before the window script is added, so enabling it afterwards
		// starts the countdown with the script in place.
		kicked.SetActive(false);
		UIKickedFromServer window = kicked.AddComponent<UIKickedFromServer>();

		kicked.SetActive(true);
		Assert.True(GameManager.userHasBeenKicked);
		// Reopening the modal five seconds in restarts the countdown: 9.5 s after reopening it is
		// still running, and at 10.1 s it has stopped.
		EngineLoop.Run(5f);
		kicked.SetActive(false);
		kicked.SetActive(true);
		EngineLoop.Run(9.5f);
		Assert.True(window.IsInvoking("UpdateTimer"));
		EngineLoop.Run(0.6f);
		Assert.False(window.IsInvoking("UpdateTimer"));

		// With the master check refused, TryAgain closes the modal without logging in again.
		Server.SetReply("master.check", 500, "{}");
		window.TryAgain();
		EngineLoop.Run(0.3f);
		Assert.False(kicked.activeSelf);
		Assert.Equal(1, Server.Requests.FindAll(r => r.Route == "connector.login").Count);

		// An accepted check logs in a second time and clears the kicked flag.
		Server.SetReply("master.check", 200, "{}");
		window.TryAgain();
		EngineLoop.Run(0.5f);
		Assert.Equal(2, Server.Requests.FindAll(r => r.Route == "connector.login").Count);
		Assert.False(GameManager.userHasBeenKicked);
	}

	[Fact]
	public void ResendValidationMailHidesItsPanel()
	{
		UIResendValidationMailModal modal = Add<UIResendValidationMailModal>();
		UIWindow.Show(modal.panel);

		// Resending hides the panel and leaves the window history empty.
		modal.ResendMail();
		Assert.False(modal.panel.gameObject.activeSelf);
		Assert.Equal(0, UIWindow.mHistory.size);
	}

	[Fact]
	public void StoreButtonOpensTheStore()
	{
		GameManager manager = SignedIn();
		UIPanel store = manager.uiWindows.store;
		store.gameObject.SetActive(false);

		Add<GoToStoreButton>().SendMessage("OnClick");
		Assert.True(store.gameObject.activeSelf);
		// The store is pushed as the newest entry of the window history.
		Assert.Same(store, UIWindow.mHistory[UIWindow.mHistory.size - 1]);
	}

	[Fact]
	public void SelectFactionSendsTheChosenSide()
	{
		SignedIn();
		Game.Instance.GameEvents = new List<GameEvent> { new WorldDominationEvent(JSON.Parse("{\"id\":1,\"startAt\":\"2999-01-01T00:00:00Z\"}")) };
		UISelectFaction select = Add<UISelectFaction>();
		EngineLoop.Frame(0.1f);

		// The axis button sends faction 2 and stores Faction2 on the event; the allies button then
		// sends faction 1.
		select.axisButton.SendMessage("OnClick");
		EngineLoop.Run(0.3f);
		Assert.Contains("\"faction\":2", Server.LastRequest("worldDomination.selectFaction").Message);
		Assert.Equal(Faction.Faction2, ((WorldDominationEvent)Game.Instance.GameEvents[0]).UserFaction);

		select.alliesButton.SendMessage("OnClick");
		EngineLoop.Run(0.3f);
		Assert.Contains("\"faction\":1", Server.LastRequest("worldDomination.selectFaction").Message);
	}

	[Fact]
	public void CoordinatesOpenTheMapCopyAndShowTheModal()
	{
		GameManager manager = SignedIn();
		// Kingdom display id 12 has id 3 and starts at x 1536, so in-kingdom X 340 becomes world X
		// 1536 + 340 = 1876, which is the tile's grid position.
		Game.Instance.Kingdoms = new KingdomsHandler((JSONArray)JSON.Parse("{\"k\":[{\"id\":3,\"displayId\":12,\"x\":1536,\"y\":0}]}").GetValue("k"));
		KingdomGridHandler map = Add<KingdomGridHandler>();
		WorldTile tile = new GameObject("tile").AddComponent<WorldTile>();
		tile.gridPosition = new Vector2(1876, 55);
		tile.transform.SetParent(map.scrollView.transform, false);
		tile.transform.localPosition = new Vector3(900, -300, 0);
		Add<UIModal>();
		ChatCoordinates chat = new GameObject("chat").AddComponent<BoxCollider>().gameObject.AddComponent<ChatCoordinates>();

		// Display id 99 is not a known kingdom, so the link's collider is turned off and the link
		// can't be clicked.
		chat.Set("#99:1:2");
		Assert.False(chat.GetComponent<BoxCollider>().enabled);
		chat.Set("#12:340:55");
		Assert.True(chat.GetComponent<BoxCollider>().enabled);
		chat.SendMessage("OnClick");
		Assert.True(manager.uiWindows.kingdomView.gameObject.activeSelf);
		Vector4 clip = map.scrollView.panel.finalClipRegion;
		// The click centres the panel's clip region on the tile that matches the coordinates.
		Assert.Equal(new Vector2(clip.x, clip.y), (Vector2)map.scrollView.panel.transform.InverseTransformPoint(tile.transform.position));

		UIModalCoordinatesOptions options = manager.uiModals.coordinatesOptionModal;
		UIModalCoordonatesButton button = Add<UIModalCoordonatesButton>();
		EngineLoop.Frame(0.1f);
		// The vector holds X and Y, with the kingdom's display id in z.
		button.SetCoordinates(new Vector3(340, 55, 12));
		button.SendMessage("OnClick");
		Assert.True(options.gameObject.activeSelf);
		Assert.Equal("Coordinates: [S:12 X:340 Y:55]", options.coordonatesTitle.text);

		options.CopyCoordinates();
		// Copying puts the world position, not the in-kingdom one, on the clipboard and closes the
		// options.
		Assert.Equal("1876:55", GUIUtility.systemCopyBuffer);
		Assert.False(options.gameObject.activeSelf);

		// "Go to map" while the kingdom view is the open window leaves it open.
		button.SendMessage("OnClick");
		options.GoToMap();
		Assert.True(manager.uiWindows.kingdomView.gameObject.activeSelf);
	}
}
