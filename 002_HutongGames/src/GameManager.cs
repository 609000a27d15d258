using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The game's start and its requests to the server; holds the scene's windows, modals and scripts.
/// </summary>
[RequireComponent(typeof(RequestManager))]
public class GameManager : Singleton<GameManager>
{
	public static bool userHasBeenKicked;

	public bool isSocialAuthenticated;

	public UIScripts uiScripts;

	public UIModals uiModals;

	public UIWindows uiWindows;

	public UIComponents uiComponents;

	void Start()
	{
		RequestManager.Instance.OnPush("push.rallies", ReceiveRallies);
		RequestManager.Instance.OnPush("push.incomingMarches", ReceiveIncomingMarches);
		RequestManager.Instance.OnPush("push.eventPoints", ReceiveEventPoints);
		RequestManager.Instance.OnPush("push.kick", ReceiveKick);
		RequestManager.Instance.OnPush("push.suppliesUpgraded", ReceiveSuppliesUpgraded);
		RequestManager.Instance.OnPush("push.equipmentUpgraded", ReceiveEquipmentUpgraded);
		RequestManager.Instance.OnPush("push.constructionFinished", ReceiveConstructionFinished);
		InitGame();
	}

	/// <summary>
	/// Signs in with this device.
	/// </summary>
	public void InitGame()
	{
		InitGame(new LoginParams(), false);
	}

	/// <summary>
	/// Signs in as the parameters say; a new session first drops the current game state. On success the reply's
	/// player becomes Game.Instance.User, and its other sections fill the rest of Game.
	/// </summary>
	public void InitGame(LoginParams loginParams, bool newSession)
	{
		if (newSession)
			Game.Instance = new Game();
		RequestManager.Instance.Send("connector.login", loginParams.ToMessage(), (Response response) =>
		{
			UnBlockUI();
			if (response.Code != 200)
			{
				Debug.LogError("Sign-in refused: " + response.Code);
				return;
			}
			userHasBeenKicked = false;
			if (loginParams.Method == "email")
				AccountManager.accountEmail = loginParams.Email;
			Game.Instance.User = new User((JSONNode)response.Message.GetValue("user"));
			ReadGameState(response.Message);
			if (FirebaseManager.Instance != null)
				StartCoroutine(SendPushToken());
		});
	}

	/// <summary>
	/// Sends the server the push token that the scene's Firebase gives; it may come from another thread, so the loop
	/// waits for it.
	/// </summary>
	private IEnumerator SendPushToken()
	{
		string pushToken = null;
		FirebaseManager.Instance.RequestToken((available, token) => pushToken = token);
		yield return new WaitUntil(() => pushToken != null);
		yield return RequestManager.Instance.Send("user.pushToken", new Dictionary<string, object> { { "token", pushToken } }, new Response());
	}

	/// <summary>
	/// Fills Game from the sign-in reply's sections (the README lists them); a section the reply lacks leaves its
	/// member as it was. The clock comes first and the equipment and supplies before what is read against them.
	/// </summary>
	private void ReadGameState(JSONNode reply)
	{
		Game game = Game.Instance;
		void Section(string key, Action<object> read)
		{
			object value;
			if (reply.TryGetValue(key, out value))
				read(value);
		}

		Section("serverTime", v => game.TimeOffset = DateTimeOffset.FromUnixTimeMilliseconds(ConvertJson.ToInt64(v)) - DateTimeOffset.UtcNow);
		Section("kingdoms", v => game.Kingdoms = new KingdomsHandler((JSONArray)v));
		Section("warZoneRadius", v => game.WarZoneRadius = ConvertJson.ToFloat(v));
		Section("regionBonuses", v =>
		{
			JSONArray bonuses = (JSONArray)v;
			for (int i = 0; i < bonuses.Count; i++)
			{
				game.RegionsWorldDomination[i].BonusType = (Bonuses.Type)ConvertJson.ToInt32(bonuses[i].GetValue("type"));
				game.RegionsWorldDomination[i].BonusAmount = ConvertJson.ToInt32(bonuses[i].GetValue("amount"));
			}
		});
		Section("flags", v => game.Flags = new ItemFlags((JSONNode)v));
		Section("gameEvents", v => game.GameEvents = ReadList(v, GameEvent.Read));

		Section("buildings", v =>
		{
			game.Buildings = new List<Building>();
			buildingTiles = new Dictionary<int, Building>();
			ReadList(v, BuildingsTypes.Read).ForEach(SetBuilding);
		});
		Section("construction", v =>
		{
			isBuildingInProgress = true;
			isBuildingType = ConvertJson.ToInt32(((JSONNode)v).GetValue("type"));
		});
		Section("resources", v =>
		{
			game.Resources = new Dictionary<int, Resource>();
			foreach (KeyValuePair<string, JSONNode> resource in ((JSONNode)v).NodesWithKeys)
				game.Resources[ConvertJson.ToInt32(resource.Key)] = new Resource(resource.Value);
		});
		Section("userTroops", v => game.UserTroops = (JSONNode)v);
		Section("trainTimer", v => game.TrainTimer = new TrainTroopsTimer((JSONNode)v));
		Section("goldAmount", v => game.GoldAmount = ConvertJson.ToUInt32(v));
		Section("requirements", v => game.Requirements = new Requirements((JSONNode)v));
		Section("bonuses", v => game.Bonuses = new Bonuses((JSONNode)v));

		Section("hero", v => game.HeroHandler = new HeroHandler((JSONNode)v));
		Section("heroPresets", v =>
		{
			JSONNode presets = (JSONNode)v;
			game.HeroPresets = new HeroPresets();
			ReadList(presets.GetValue("equipment"), json => new PresetDefinition(json)).ForEach(game.HeroPresets.AddEquipmentPreset);
			ReadList(presets.GetValue("skills"), json => new PresetDefinition(json)).ForEach(game.HeroPresets.AddSkillsPreset);
			ReadList(presets.GetValue("march"), json => new PresetDefinition(json)).ForEach(game.HeroPresets.AddMarchPreset);
		});
		Section("equipmentItems", v => game.AvailableEquipmentItems = ReadList(v, json => new EquipmentItemDefinition().Init(json)));
		Section("heroEquipment", v => game.HeroCurrentEquipment.ReloadEquipment(ReadList(v, json => new EquipmentItemState().Init(
			ConvertJson.ToInt32(json.GetValue("id")), ConvertJson.ToInt32(json.GetValue("level")), ConvertJson.ToInt32(json.GetValue("owned")),
			json["equipped"].AsBool, ConvertJson.ToInt32(json.GetValue("slot"))))));
		Section("upgradeEquipmentTimer", v =>
		{
			game.UpgradeEquipmentTimer = new UpgradeHeroEquipmentTimer((JSONNode)v);
			isEquipmentUpgradeInProgress = true;
		});
		Section("suppliesItems", v => game.AvailableSuppliesItems = ReadList(v, json => new SuppliesItemDefinition(json)));
		Section("heroSupplies", v => game.HeroCurrentSupplies = new HeroSuppliesState { CurrentSuppliesItems = ReadList(v, json => new SuppliesItemState(json)) });
		Section("upgradeSuppliesTimer", v =>
		{
			game.UpgradeSuppliesTimer = new UpgradeHeroSuppliesTimer((JSONNode)v);
			game.HeroCurrentSupplies.UpgradingItem = game.HeroCurrentSupplies.CurrentSuppliesItems.Find(x => x.SuppliesId == game.UpgradeSuppliesTimer.SuppliesId && x.SlotId == 0);
			isSupplyUpgradeInProgress = true;
		});

		Section("items", v => game.Items = new ItemsManager((JSONArray)v));
		Section("bookmarks", v => game.Bookmarks = ReadList(v, json => new Bookmark(json)));
		Section("bookmarksCapacity", v => game.BookmarksCapacity = ConvertJson.ToUInt32(v));
		Section("maxBookmarksCapacity", v => game.MaxBookmarksCapacity = ConvertJson.ToUInt32(v));

		Section("storePacks", v =>
		{
			game.InAppPurchaseStoreItems = ReadList(v, IAPStoreProduct.Read);
			game.GameStorePacks = game.InAppPurchaseStoreItems.ConvertAll(pack => pack.ProductId);
			IAPStoreManager.Instance.GetGameProducts();
			IAPStoreManager.Instance.LoadProducts(null);
		});
		Section("promosDisplayMode", v => game.PromosDisplayMode = ConvertJson.ToInt32(v));
		Section("videoAdsInterval", v => game.VideoAdsInterval = TimeSpan.FromSeconds(ConvertJson.ToDouble(v)));
		Section("videoAdsSpeedupPercent", v => game.VideoAdsSpeedupPercent = ConvertJson.ToFloat(v));
		Section("videoAdsMinTimer", v => game.VideoAdsMinTimer = ConvertJson.ToFloat(v));
		Section("videoAdsMaxTimer", v => game.VideoAdsMaxTimer = ConvertJson.ToFloat(v));
		Section("closestMonster", v =>
		{
			JSONNode tile = (JSONNode)v;
			game.ClosestLowLevelMonsterPosition = new Vector2(ConvertJson.ToFloat(tile.GetValue("x")), ConvertJson.ToFloat(tile.GetValue("y")));
		});
		Section("lastViewedVideoAd", v => game.LastViewedVideoAd = DateTimeOffset.FromUnixTimeMilliseconds(ConvertJson.ToInt64(v)).UtcDateTime);
	}

	public void CreateNewAccount(string email, string password, Action<Response> callback)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "email", email }, { "password", password } };
		RequestManager.Instance.Send("account.create", message, callback);
	}

	/// <summary>
	/// Signs out on the server; once it has, the sign-in markers are cleared before the callback runs.
	/// </summary>
	public void LogOutAccount(Action<Response> callback)
	{
		RequestManager.Instance.Send("account.logout", new Dictionary<string, object>(), (Response response) =>
		{
			if (response.Code == 200)
				AccountManager.ResetData();
			callback.Fire(response);
		});
	}

	/// <summary>
	/// Cell subscriptions the map has confirmed while the onboarding waits for it.
	/// </summary>
	public static int onboardingCellsSubscriptionNr;

	/// <summary>
	/// A building is being built or upgraded, and of which type.
	/// </summary>
	public static bool isBuildingInProgress;

	public static int isBuildingType;

	/// <summary>
	/// The city's tile objects by tile id.
	/// </summary>
	public static Dictionary<int, GameObject> cityTiles = new Dictionary<int, GameObject>();

	/// <summary>
	/// The main view on screen (the city or the kingdom).
	/// </summary>
	public static UIPanel activeView;

	/// <summary>
	/// Asks the server to link this game to the Google Play account; the reply names another game that account
	/// holds, if any. Linking keeps the game that runs.
	/// </summary>
	public void GooglePlayLinkAccount(string id, string token, Action onFail, Action<JSONNode, bool> onSuccess)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "id", id }, { "token", token } };
		RequestManager.Instance.Send("googlePlay.link", message, (Response response) =>
		{
			if (response.Code == 200)
				onSuccess.Fire(response.Message, false);
			else
				onFail.Fire();
		});
	}

	/// <summary>
	/// Tells the server which game to keep, "mobile" or "googlePlay"; keeping the Google Play game loads it.
	/// </summary>
	public IEnumerator IChooseGooglePlayLinkAccount(string accountType, Action onFail, Action<bool> onSuccess)
	{
		Response response = new Response();
		yield return StartCoroutine(RequestManager.Instance.Send("googlePlay.choose", new Dictionary<string, object> { { "account", accountType } }, response));
		if (response.Code == 200)
			onSuccess.Fire(accountType == "googlePlay");
		else
			onFail.Fire();
	}

	/// <summary>
	/// Moves this device to the game of the signed-in Google Play account, which is then loaded.
	/// </summary>
	public IEnumerator ISwitchGooglePlayAccount(Action onFail, Action<bool> onSuccess)
	{
		Response response = new Response();
		yield return StartCoroutine(RequestManager.Instance.Send("googlePlay.switch", new Dictionary<string, object> { { "id", PlayGamesPlatform.Instance.GetUserId() } }, response));
		if (response.Code == 200)
			onSuccess.Fire(true);
		else
			onFail.Fire();
	}

	public void SocialSignOut()
	{
		PlayGamesPlatform.Instance.SignOut();
		isSocialAuthenticated = false;
	}

	/// <summary>
	/// Asks the server to grant the achievements the player has completed.
	/// </summary>
	public void CheckCompletedAchievments()
	{
		StartCoroutine(RequestManager.Instance.Send("achievements.checkCompleted", new Dictionary<string, object>(), new Response()));
	}

	/// <summary>
	/// Covers the UI with the blocker, so no touch reaches it while a request runs.
	/// </summary>
	public void BlockUI()
	{
		NGUITools.SetActive(uiComponents.uiBlocker, true);
	}

	public void UnBlockUI()
	{
		NGUITools.SetActive(uiComponents.uiBlocker, false);
	}

	/// <summary>
	/// Set while the prompt about holding the most flags must not show again.
	/// </summary>
	public bool shouldBlockMaxFlagsPrompt;

	/// <summary>
	/// Tells the server the hero now wears the equipment in the slot.
	/// </summary>
	public void EquipEquipment(int equipmentId, int slotId)
	{
		SendEquipment("equipment.equip", equipmentId, slotId);
	}

	/// <summary>
	/// Tells the server the hero took off the equipment in the slot.
	/// </summary>
	public void UnequipEquipment(int equipmentId, int slotId)
	{
		SendEquipment("equipment.unequip", equipmentId, slotId);
	}

	private void SendEquipment(string route, int equipmentId, int slotId)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "equipmentId", equipmentId }, { "slotId", slotId } };
		RequestManager.Instance.Send(route, message, (Response response) =>
		{
			if (response.Code != 200)
				Debug.LogError(route + " refused: " + response.Code);
		});
	}

	/// <summary>
	/// Uses the amount of the item; when the server accepts, the owned amount drops and the item's AfterUseItem runs.
	/// </summary>
	public void UseItem(Item item, uint amount, Action<Response> onSuccess, Action<Response> onFail)
	{
		SendItemRequest("item.use", item, amount, (Response response) =>
		{
			item.Amount -= (int)amount;
			item.AfterUseItem(item, amount, response);
		}, onSuccess, onFail);
	}

	/// <summary>
	/// Buys the amount of the item with gold; when the server accepts, the player owns that many more.
	/// </summary>
	public void BuyItem(Item item, uint amount, Action<Response> onSuccess, Action<Response> onFail)
	{
		SendItemRequest("item.buy", item, amount, (Response response) =>
		{
			Game.Instance.GoldAmount -= item.GoldCost * amount;
			item.Amount += (int)amount;
		}, onSuccess, onFail);
	}

	/// <summary>
	/// Buys the amount of the item with gold and uses it at once; when the server accepts, the item's AfterUseItem
	/// runs.
	/// </summary>
	public void BuyAndUseItem(Item item, uint amount, Action<Response> onSuccess, Action<Response> onFail)
	{
		SendItemRequest("item.buyAndUse", item, amount, (Response response) =>
		{
			Game.Instance.GoldAmount -= item.GoldCost * amount;
			item.AfterUseItem(item, amount, response);
		}, onSuccess, onFail);
	}

	/// <summary>
	/// Sends an item request; when the server accepts, applies its effect and then calls onSuccess.
	/// </summary>
	private void SendItemRequest(string route, Item item, uint amount, Action<Response> onAccepted, Action<Response> onSuccess, Action<Response> onFail)
	{
		RequestManager.Instance.Send(route, ItemMessage(item, amount), (Response response) =>
		{
			if (response.Code != 200)
			{
				onFail.Fire(response);
				return;
			}
			onAccepted(response);
			onSuccess.Fire(response);
		});
	}

	/// <summary>
	/// Uses the owned items and buys and uses the store items of an arrangement (item id, how many); when the
	/// server accepts, the owned amounts and the gold drop and a notice tells the quantity gained.
	/// </summary>
	public void BuyAndUseAmountItems(KeyValuePair<int, uint>[] ownedItems, KeyValuePair<int, uint>[] storeItems, int totalQuantity, string resourceTitle, string resourceIconSprite)
	{
		Dictionary<string, object> message = new Dictionary<string, object>
		{
			{ "ownedItems", StepsMessage(ownedItems) },
			{ "storeItems", StepsMessage(storeItems) },
			{ "quantity", totalQuantity }
		};
		RequestManager.Instance.Send("item.buyAndUseAmount", message, (Response response) =>
		{
			if (response.Code != 200)
			{
				Debug.LogError("Items not used: " + response.Code);
				return;
			}
			foreach (KeyValuePair<int, uint> owned in ownedItems)
				Game.Instance.Items.GetItem(owned.Key.ToString()).Amount -= (int)owned.Value;
			foreach (KeyValuePair<int, uint> bought in storeItems)
				Game.Instance.GoldAmount -= Game.Instance.Items.GetItem(bought.Key.ToString()).GoldCost * bought.Value;
			UINotification.Instance.Show(resourceTitle, Utils.FormatNumber(totalQuantity), resourceIconSprite);
		});
	}

	/// <summary>
	/// True when the player has the gold; otherwise the need-more-gold modal tells so.
	/// </summary>
	public bool CheckIfEnoughGoldAvailable(uint goldCost)
	{
		if (Game.Instance.GoldAmount >= goldCost)
			return true;
		ShowGeneralModal(I2.Loc.ScriptLocalization.NeedMoreGoldTitle, string.Empty, I2.Loc.ScriptLocalization.NeedMoreGoldDescription, true);
		return false;
	}

	public void ShowGeneralModal(string title, string subtitle, string description)
	{
		ShowGeneralModal(title, subtitle, description, false);
	}

	/// <summary>
	/// Fills the general modal and shows it, on top of the open modals or alone.
	/// </summary>
	public void ShowGeneralModal(string title, string subtitle, string description, bool onTop)
	{
		uiModals.generalModal.title.text = title;
		uiModals.generalModal.subtitle.text = subtitle;
		uiModals.generalModal.description.text = description;
		UIModal.Instance.Show(uiModals.generalModal.gameObject, 0f, onTop);
	}

	private static Dictionary<string, object> ItemMessage(Item item, uint amount)
	{
		return new Dictionary<string, object> { { "itemId", item.Id }, { "amount", amount } };
	}

	private static List<Dictionary<string, object>> StepsMessage(KeyValuePair<int, uint>[] steps)
	{
		List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
		foreach (KeyValuePair<int, uint> step in steps)
			list.Add(new Dictionary<string, object> { { "itemId", step.Key }, { "amount", step.Value } });
		return list;
	}

	/// <summary>
	/// Fires when Game's rallies change.
	/// </summary>
	public static event Action UpdateRally;

	/// <summary>
	/// Fires when PlayerIncomingMarches changes.
	/// </summary>
	public static event Action UpdateIncomingMarches;

	/// <summary>
	/// The city tile the player opened.
	/// </summary>
	public static int activeTileId;

	/// <summary>
	/// The city's buildings by tile.
	/// </summary>
	public static Dictionary<int, Building> buildingTiles = new Dictionary<int, Building>();

	public List<IncomingMarch> PlayerIncomingMarches = new List<IncomingMarch>();

	/// <summary>
	/// The server's push of the alliance's rallies and defensive rallies: Game holds them and UpdateRally fires.
	/// </summary>
	private void ReceiveRallies(JSONNode body)
	{
		Game.Instance.Rallies = ReadList(body.GetValue("rallies"), node => new Rally());
		Game.Instance.DefensiveRallies = ReadList(body.GetValue("defensiveRallies"), node => new Rally());
		UpdateRally.Fire();
	}

	/// <summary>
	/// The server's push of the marches coming to the player's city: PlayerIncomingMarches holds them and
	/// UpdateIncomingMarches fires.
	/// </summary>
	private void ReceiveIncomingMarches(JSONNode body)
	{
		PlayerIncomingMarches = ReadList(body.GetValue("marches"), node => new IncomingMarch(node));
		UpdateIncomingMarches.Fire();
	}

	/// <summary>
	/// The server's push of a running event's points: "kind" names the event's type, its points stand as in the
	/// event's own JSON ("points", or "solo" and "alliance" each with "points" for a kingdom-versus-kingdom event).
	/// The event of that kind in Game takes them and UpdateEventPoints fires.
	/// </summary>
	private void ReceiveEventPoints(JSONNode body)
	{
		GameEvent.EventType kind = (GameEvent.EventType)Enum.Parse(typeof(GameEvent.EventType), ConvertJson.ToString(body.GetValue("kind")));
		switch (Game.Instance.GameEvents == null ? null : Game.Instance.GameEvents.Find(e => e.GameEventType == kind))
		{
			case UserGameEvent user:
				SetPoints(user.Details, body);
				break;
			case AllianceGameEvent alliance:
				SetPoints(alliance.Details, body);
				break;
			case WorldDominationEvent worldDomination:
				SetPoints(worldDomination.Details, body);
				break;
			case KvKGameEvent kvk:
				SetPoints(kvk.SoloDetails, body.GetValue("solo"));
				SetPoints(kvk.AllianceDetails, body.GetValue("alliance"));
				break;
		}
		UpdateEventPoints.Fire();
	}

	private static void SetPoints(GameEventComponent details, object json)
	{
		if (details != null && json is JSONNode)
			details.Points = ConvertJson.ToInt32(((JSONNode)json).GetValue("points"));
	}

	/// <summary>
	/// The server's push that it has closed this session: the kicked-from-server window shows.
	/// </summary>
	private void ReceiveKick(JSONNode body)
	{
		UIModal.Instance.Show(uiModals.uiKickedFromServer);
	}

	/// <summary>
	/// The server's push that the supply upgrade has finished: the supply goes one level up, then its timer and
	/// in-progress mark are cleared.
	/// </summary>
	private void ReceiveSuppliesUpgraded(JSONNode body)
	{
		Game.Instance.HeroCurrentSupplies.UpgradingItem.CurrentLevel++;
		Game.Instance.UpgradeSuppliesTimer = null;
		Game.Instance.HeroCurrentSupplies.UpgradingItem = null;
		isSupplyUpgradeInProgress = false;
	}

	/// <summary>
	/// The server's push that the equipment upgrade has finished: the item its timer names goes one level up, then
	/// the timer and in-progress mark are cleared.
	/// </summary>
	private void ReceiveEquipmentUpgraded(JSONNode body)
	{
		Game.Instance.HeroCurrentEquipment.CurrentEquipmentItems.Find(x => x.EquipmentId == Game.Instance.UpgradeEquipmentTimer.EquipmentId).Upgrade();
		Game.Instance.UpgradeEquipmentTimer = null;
		isEquipmentUpgradeInProgress = false;
	}

	/// <summary>
	/// The server's push that a construction has finished, with the building as the sign-in's "buildings" hold
	/// one: it stands on its tile, and no build is in progress.
	/// </summary>
	private void ReceiveConstructionFinished(JSONNode body)
	{
		SetBuilding(BuildingsTypes.Read(body));
		isBuildingInProgress = false;
	}

	/// <summary>
	/// The building takes its tile in Game.Buildings and buildingTiles, in place of the one there before.
	/// </summary>
	private static void SetBuilding(Building building)
	{
		Game.Instance.Buildings.RemoveAll(b => b.Tile == building.Tile);
		Game.Instance.Buildings.Add(building);
		buildingTiles[building.Tile] = building;
	}

	/// <summary>
	/// Reads each node of the JSON array; none when the value is no array.
	/// </summary>
	private static List<T> ReadList<T>(object value, Func<JSONNode, T> read)
	{
		List<T> list = new List<T>();
		JSONArray array = value as JSONArray;
		if (array != null)
		{
			for (int i = 0; i < array.Count; i++)
				list.Add(read(array[i]));
		}
		return list;
	}

	/// <summary>
	/// Puts the grid position on the clipboard as "x:y".
	/// </summary>
	public void CopyCoordinates(Vector2 coordinates)
	{
		GUIUtility.systemCopyBuffer = coordinates.x + ":" + coordinates.y;
	}

	/// <summary>
	/// Opens the kingdom view centred on tile x, y of the kingdom (a display id).
	/// </summary>
	public void GoToMapCoordinates(int x, int y, int kingdom)
	{
		UIWindow.ShowClean(uiWindows.kingdomView);
		KingdomGridHandler.Instance.CenterGridPosition(Game.Instance.Kingdoms.GetGridPosition(x, y, kingdom));
	}

	/// <summary>
	/// Sends the player's side (1 or 2) for the world domination event; on success the running
	/// event holds it.
	/// </summary>
	public void SelectFaction(int faction)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "faction", faction } };
		RequestManager.Instance.Send("worldDomination.selectFaction", message, (Response response) =>
		{
			if (response.Code != 200 || Game.Instance.GameEvents == null)
				return;
			foreach (GameEvent gameEvent in Game.Instance.GameEvents)
			{
				if (gameEvent.GameEventType == GameEvent.EventType.WorldDomination)
					((WorldDominationEvent)gameEvent).UserFaction = (Faction)faction;
			}
		});
	}

	/// <summary>
	/// An equipment or a supply upgrade is under way.
	/// </summary>
	public static bool isEquipmentUpgradeInProgress;

	public static bool isSupplyUpgradeInProgress;

	/// <summary>
	/// Asks the server to upgrade the supply to the level; the reply is the upgrade's timer, which Game then
	/// holds, with the owned supply of that kind as the one upgrading.
	/// </summary>
	public void UpgradeSupply(int suppliesId, int level)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "suppliesId", suppliesId }, { "level", level } };
		RequestManager.Instance.Send("supplies.upgrade", message, (Response response) =>
		{
			if (response.Code != 200)
			{
				Debug.LogError("supplies.upgrade refused: " + response.Code);
				return;
			}
			Game.Instance.UpgradeSuppliesTimer = new UpgradeHeroSuppliesTimer(response.Message);
			Game.Instance.HeroCurrentSupplies.UpgradingItem = Game.Instance.HeroCurrentSupplies.CurrentSuppliesItems.Find(x => x.SuppliesId == suppliesId && x.SlotId == 0);
			isSupplyUpgradeInProgress = true;
		});
	}

	/// <summary>
	/// Tells the player that the feature is not there yet.
	/// </summary>
	public void ShowComingSoonNotification()
	{
		UINotification.Instance.Show(I2.Loc.ScriptLocalization.Notice, I2.Loc.ScriptLocalization.Get("ComingSoon"), "advisor_circle");
	}

	/// <summary>
	/// A speed-up video was watched: the server speeds up the queue its mark names; once it has, the mark is
	/// cleared and the next video waits the interval. The UI is unblocked either way.
	/// </summary>
	public void VideoAdSuccessView()
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "type", PlayerPrefs.GetString(VideoAdManager.videoAdSpeedupKey) } };
		RequestManager.Instance.Send("videoAd.speedUp", message, (Response response) =>
		{
			UnBlockUI();
			if (response.Code != 200)
				return;
			PlayerPrefs.DeleteKey(VideoAdManager.videoAdSpeedupKey);
			Game.Instance.LastViewedVideoAd = DateTime.UtcNow + Game.Instance.TimeOffset;
			VideoAdManager.Instance.LogMetrics();
		});
	}

	/// <summary>
	/// Fires when Game's flags change.
	/// </summary>
	public static event Action UpdateFlags;

	/// <summary>
	/// The kingdom map tile the player opened.
	/// </summary>
	public WorldTile activeKingdomTile;

	/// <summary>
	/// Asks the server for the owner, points and status of each region of the world-domination event in the
	/// round; the callback gets the reply (its "rows", one per region in Game's region order).
	/// </summary>
	public void RequestRegions(int eventId, int round, Action<bool, JSONNode> callback)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "eventId", eventId }, { "round", round } };
		RequestManager.Instance.Send("worldDomination.regions", message, (Response response) =>
		{
			callback.Fire(response.Code == 200, response.Message);
		});
	}

	/// <summary>
	/// Places the amount of the player's flags in the region for the round; on success the reply's flags become
	/// Game's flags and UpdateFlags fires.
	/// </summary>
	public void WorldDominationPlaceFlags(int regionId, int round, int amount, Action<bool> callback)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "regionId", regionId }, { "round", round }, { "amount", amount } };
		RequestManager.Instance.Send("worldDomination.placeFlags", message, (Response response) =>
		{
			if (response.Code == 200)
			{
				Game.Instance.Flags = new ItemFlags((JSONNode)response.Message.GetValue("flags"));
				UpdateFlags.Fire();
			}
			callback.Fire(response.Code == 200);
		});
	}

	/// <summary>
	/// Gives the wonder title to the player in the kingdom; the callback tells whether the server accepted.
	/// </summary>
	public void AssignTitle(int realKingdomId, int ownerId, int titleId, Action<bool> callback)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "kingdomId", realKingdomId }, { "ownerId", ownerId }, { "titleId", titleId } };
		RequestManager.Instance.Send("wonder.assignTitle", message, (Response response) =>
		{
			callback.Fire(response.Code == 200);
		});
	}

	/// <summary>
	/// Fires when the points of the running events change.
	/// </summary>
	public static event Action UpdateEventPoints;

	/// <summary>
	/// The player the message being written goes to.
	/// </summary>
	public DestinationUser MessageDestination { get; set; }

	/// <summary>
	/// Opens the new-message window addressed to the player, over the current window or in its place.
	/// </summary>
	public void ComposeMessage(DestinationUser user, bool showInForeground)
	{
		MessageDestination = user;
		UIWindow.Show(uiWindows.composeMessage, showInForeground);
	}

	/// <summary>
	/// Collects the player's prize of the finished world-domination event; once the server has given it, the
	/// collect-reward modal closes, otherwise a notice tells to try again.
	/// </summary>
	public void WorldDominationCollectReward(int eventId)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "eventId", eventId } };
		RequestManager.Instance.Send("worldDomination.collectReward", message, (Response response) =>
		{
			if (response.Code == 200)
				uiModals.collectRewardModal.CloseModal();
			else
				UINotification.Instance.Show(I2.Loc.ScriptLocalization.ActionNotCompleted, I2.Loc.ScriptLocalization.PleaseTryAgainLater, "error_icon");
		});
	}
}
