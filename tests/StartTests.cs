/*
 * Signs in through GameManager against scripted server replies and checks how the login reply
 * fills the shared Game.Instance. Player holds only the user section. FullReply holds every
 * section, written with apostrophes so it fits in a C# literal and turned into quotes once. Timer
 * expectations follow from the difference between each finishAt and the reply's serverTime.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests : UITest
{
	private const string Player = "{\"user\":{\"id\":7,\"name\":\"Ana\",\"displayKingdomId\":12,\"x\":30,\"y\":40,\"allianceId\":3}}";

	// Every section beside the player, on a server clock of 2017-07-28 13:00 UTC (T); ' stands for ".
	private static readonly string FullReply = ("{'user':{'id':7,'name':'Ana','allianceId':3},'serverTime':1501246800000," +
		"'kingdoms':[{'id':3,'displayId':12,'x':0,'y':0}],'warZoneRadius':20,'regionBonuses':[{'type':4,'amount':15}]," +
		"'flags':{'id':5,'totalFlags':40,'currentFlags':20,'maxFlags':50},'gameEvents':[{'kind':'UserEvent','title':'Train troops'," +
		"'type':'train','startAt':'2017-07-28T12:00:00.000Z','finishAt':'2017-07-29T13:00:00.000Z','howToEarnPoints':{}," +
		"'prizes':{'prize1':{'pointsNeeded':100,'items':[]},'prize2':{'pointsNeeded':200,'items':[]},'prize3':{'pointsNeeded':300,'items':[]}}}]," +
		"'buildings':[{'type':6,'tile':9,'level':2}],'construction':{'type':10},'resources':{'5':{'amount':900,'capacity':5000,'hourlyIncome':60}}," +
		"'userTroops':{'1':{'2':30}},'trainTimer':{'finishAt':1501246860000},'goldAmount':250," +
		"'requirements':{'vault':{'2':{'4':12000}},'research':{'1':1}},'bonuses':{'0':12.5}," +
		"'hero':{'level':4,'xp':100,'stamina':20,'staminaCapacity':100,'levelCaps':{'5':1000}}," +
		"'heroPresets':{'equipment':[],'skills':[],'march':[{'slot':2,'name':'Raid','values':{'4':100}}]}," +
		"'equipmentItems':[{'id':1,'name':'Helm','type':'Helmet','group':'1','maxLevel':1,'levels':{'1':{'time':60,'silver':10,'requirements':2,'bonuses':{'0':5}}}}]," +
		"'heroEquipment':[{'id':1,'level':1,'owned':1,'equipped':true,'slot':1}],'upgradeEquipmentTimer':{'finishAt':1501246920000,'details':{'id':1,'level':2}}," +
		"'suppliesItems':[{'id':3,'maxLevel':1,'levels':[{'time':60,'silver':1000,'requirements':2}]}]," +
		"'heroSupplies':[{'id':3,'level':2,'owned':7,'equipped':false,'slot':0,'finishAt':-1},{'id':3,'level':2,'owned':0,'equipped':true,'slot':1,'finishAt':1501246805000}]," +
		"'upgradeSuppliesTimer':{'finishAt':1501247100000,'details':{'id':3}}," +
		"'items':[{'id':'1','category':'lordXp','amount':1000,'owned':2,'goldCost':90},{'id':'2','category':'changeName','goldCost':500}]," +
		"'bookmarks':[{'name':'Home','avatar':0}],'bookmarksCapacity':10,'maxBookmarksCapacity':50," +
		"'storePacks':[{'id':'gold_small','type':0,'unique':false},{'id':'promo1','type':0,'unique':true,'bundle':'promo_first'}]," +
		"'promosDisplayMode':2,'videoAdsInterval':3600,'videoAdsSpeedupPercent':0.2,'videoAdsMinTimer':60,'videoAdsMaxTimer':600," +
		"'lastViewedVideoAd':1501246200000}").Replace('\'', '"');

	[Fact]
	public void GameStartsWithThePlayerFromTheSignInReply()
	{
		// This is set before sign-in so the check below can tell the reply did not touch it.
		Game.Instance.GoldAmount = 40;
		Server.SetReply("connector.login", 200, Player);
		Add<GameManager>();
		EngineLoop.Run(1f);

		User user = Game.Instance.User;
		Assert.Equal("Ana", user.Name);
		Assert.Equal(7, user.Id);
		Assert.Equal(12, user.DisplayKingdomId);
		Assert.True(user.IsInAlliance);
		Assert.Contains("\"method\":\"device\"", Server.LastRequest("connector.login").Message);
		// Sections the reply lacks leave their members as they were.
		Assert.Equal(40u, Game.Instance.GoldAmount);
		Assert.Null(Game.Instance.GameEvents);
	}

	[Fact]
	public void SignInFillsTheGameFromEverySectionOfTheReply()
	{
		// These flags are static and outlive a test, so they are cleared before the reply is
		// expected to set them.
		GameManager.isBuildingInProgress = GameManager.isEquipmentUpgradeInProgress = GameManager.isSupplyUpgradeInProgress = false;
		GameManager.isBuildingType = 0;
		Server.SetReply("connector.login", 200, FullReply);
		Add<IAPStoreManager>();
		Add<MobileStore>();
		Add<UnityIAPStore>();
		GameManager manager = Add<GameManager>();
		// The store screen builds its product cards from this prefab, so it must be set before the
		// loop runs.
		manager.uiScripts.store.products.productPrefab = Prefab<UILabel>();
		EngineLoop.Run(0.3f);
		// trainTimer finishAt is 60,000 ms after serverTime, so about 60 s are left, give or take
		// five.
		Game game = Game.Instance;

		// Clock and world: timers count on the server's clock; the war zone lies round the kingdom's wonder.
		Assert.Equal(60f, game.TrainTimer.TimeLeft, 5f);
		// By the offset seen in the region tests, the wonder of kingdom 3 at (0, 0) lies at (256,
		// 512). So 266 is 10 tiles away and inside the radius of 20, and 290 is 34 away and
		// outside.
		Assert.True(WarZone.IsTileInForest(new Vector2(266, 512)));
		Assert.False(WarZone.IsTileInForest(new Vector2(290, 512)));
		// Bonus type 4 from regionBonuses maps to TrainingSpeed with amount 15 on the first
		// region.
		Assert.Equal(Bonuses.Type.TrainingSpeed, game.RegionsWorldDomination[0].BonusType);
		Assert.Equal(15, game.RegionsWorldDomination[0].BonusAmount);
		Assert.Equal(new[] { 20, 50 }, new[] { game.Flags.CurrentFlags, game.MaxFlags });

		// The screens that read them.
		UICurrentEvent screen = EventScreen();
		manager.uiScripts.uiGameEvent.currentEvent = screen;
		manager.uiScripts.uiGameEvent.PickEventType(GameEvent.EventType.UserEvent);
		// The event's title becomes the text of the first description under the scroll view.
		Assert.Equal("Train troops", screen.scrollView.transform.GetChild(0).GetComponent<UIGameEventDescription>().textLabel.text);

		UIBuffsWindow buffs = Hidden<UIBuffsWindow>();
		buffs.categoryPrefab = Prefab<UIBuffCategory>();
		buffs.bonusPrefab = Prefab<UIBuffBonus>();
		buffs.gameObject.SetActive(true);
		// Bonus 0, worth 12.5, is shown as 12% in the second row of the table.
		Assert.Equal("12%", buffs.table.GetChildList()[1].GetComponent<UIBuffBonus>().bonusValueLabel.text);

		GameManager.activeTileId = 9;
		// The active tile 9 holds the level-2 building, and the value under key 2 in the vault
		// requirements, 12000, is shown with a thousands separator.
		Assert.Equal("12,000", Add<UIVault>().foodLabel.text);

		UIHeroSupplies supplies = Hidden<UIHeroSupplies>();
		UIHeroSupply slot = Child(supplies.suppliesVisualParent, "slot").AddComponent<UIHeroSupply>();
		slot.slotIndex = 1;
		supplies.gameObject.SetActive(true);
		// Slot 1 is filled from the heroSupplies entry equipped in slot 1, which is level 2.
		Assert.Equal("supplies_he_ammo", slot.itemIcon.spriteName);
		Assert.Equal("Level 2", slot.levelLabel.text);

		// City, hero, items, bookmarks, store and ads.
		Assert.True(game.HasFarmBuildingBuilt());
		// The construction section with type 10 marks a building as in progress.
		Assert.Equal(new object[] { true, 10 }, new object[] { GameManager.isBuildingInProgress, GameManager.isBuildingType });
		Assert.Equal(900ul, game.getResource(5).Amount);
		Assert.Equal("30", ConvertJson.ToString(game.UserTroops["1"].GetValue("2")));
		Assert.Equal(250u, game.GoldAmount);
		// The hero is level 4, so the cap asked for is the level-5 entry in levelCaps.
		Assert.Equal(1000, game.HeroHandler.GetLevelExperienceCap(game.HeroHandler.Hero.Level + 1));
		Assert.Equal(100, game.HeroPresets.AvailableMarchPresets[0].Troops[4]);
		Assert.Equal(5f, game.HeroCurrentEquipment.GetEquippedBonus(Bonuses.Type.TroopAttack));
		Assert.Equal(1, game.UpgradeEquipmentTimer.EquipmentId);
		// upgradeSuppliesTimer names supply 3, and the test expects the first supply entry to be
		// the upgrading one.
		Assert.Same(game.HeroCurrentSupplies.CurrentSuppliesItems[0], game.HeroCurrentSupplies.UpgradingItem);
		// finishAt is 300,000 ms after serverTime, so 300 s are left.
		Assert.Equal(300f, game.UpgradeSuppliesTimer.TimeLeft, 5f);
		Assert.True(GameManager.isEquipmentUpgradeInProgress && GameManager.isSupplyUpgradeInProgress);
		// Each lordXp item costs 90 gold and gives 1000, so 180 gold buys 2 items worth 2000.
		Assert.Equal(2000u, game.Items.GetResourceItemsForGold("lordXp", 180));
		Assert.IsType<ItemChangeName>(game.Items.GetItem("2"));
		Assert.Equal(2, game.Items.GetItem("1").Amount);
		Assert.Equal(new[] { "Home" }, game.Bookmarks.ConvertAll(b => b.Name));
		Assert.Equal(new[] { 10u, 50u }, new[] { game.BookmarksCapacity, game.MaxBookmarksCapacity });
		Assert.Equal(new[] { "gold_small", "promo1" }, game.GameStorePacks);
		// A pack with a bundle field becomes an IAPStoreProductAssetBundle carrying that bundle
		// name.
		Assert.Equal("promo_first", ((IAPStoreProductAssetBundle)game.InAppPurchaseStoreItems[1]).BundleName);
		Assert.True(game.InAppPurchaseStoreItems[1].IsUniqueOffer);
		Assert.Equal(2, game.PromosDisplayMode);
		// The last ad was viewed 600,000 ms before serverTime and the interval is 3600 s, leaving
		// 3000 s.
		Assert.Equal(3000, Add<VideoAdManager>().TimeLeftToNextVideo().TotalSeconds, 5d);
		Assert.Equal(new[] { 0.2f, 60f, 600f }, new[] { game.VideoAdsSpeedupPercent, game.VideoAdsMinTimer, game.VideoAdsMaxTimer });
	}

	[Fact]
	public void SignInSendsTheServerTheFirebasePushToken()
	{
		FirebaseManager firebase = Add<FirebaseManager>();
		EngineLoop.Frame(0.1f);
		// The token arrives asynchronously, so the test waits up to five seconds for it before
		// signing in.
		Assert.True(SpinWait.SpinUntil(() => firebase.Token != null, 5000));
		SignedIn();
		// The push token is sent as a JSON object with a single token field.
		Assert.Equal("{\"token\":\"" + firebase.Token + "\"}", Server.LastRequest("user.pushToken").Message);
	}

	[Fact]
	public void RefusedSignInLeavesNoPlayer()
	{
		Server.SetReply("connector.login", 401, "{}");
		Add<GameManager>();
		EngineLoop.Run(1f);

		Assert.Null(Game.Instance.User);
	}

	[Fact]
	public void EmailSignInAndNewAccountGoThroughInitGame()
	{
		Server.SetReply("connector.login", 200, Player);
		GameManager manager = Add<GameManager>();
		EngineLoop.Run(1f);
		Game previous = Game.Instance;

		LoginParams email = new LoginParams();
		email.SetForEmailSignIn("ana@example.org", "secret");
		// InitGame with new parameters sends another login request and replaces Game.Instance with
		// a new game.
		manager.InitGame(email, true);
		EngineLoop.Run(0.5f);
		Assert.Contains("\"email\":\"ana@example.org\"", Server.LastRequest("connector.login").Message);
		Assert.NotSame(previous, Game.Instance);
		Assert.Equal("Ana", Game.Instance.User.Name);

		LoginParams fresh = new LoginParams();
		fresh.SetForNewAccount();
		manager.InitGame(fresh, true);
		EngineLoop.Run(0.5f);
		Assert.Contains("\"method\":\"new\"", Server.LastRequest("connector.login").Message);
	}

	[Fact]
	public void AccountRequestsHandTheReplyCodeToTheirCallbacks()
	{
		Server.SetReply("connector.login", 200, Player);
		GameManager manager = Add<GameManager>();
		Server.SetReply("account.create", 409, "{}");
		List<int> codes = new List<int>();

		manager.CreateNewAccount("ana@example.org", "secret", r => codes.Add(r.Code));
		// Both requests are queued before the loop runs, and their callbacks fire in the order
		// they were sent.
		manager.LogOutAccount(r => codes.Add(r.Code));
		EngineLoop.Run(0.5f);

		Assert.Equal(new[] { 409, 200 }, codes);
		// The password given to CreateNewAccount goes into the account.create request body.
		Assert.Contains("\"password\":\"secret\"", Server.LastRequest("account.create").Message);
	}
}
