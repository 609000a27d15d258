using System;
using System.Collections.Generic;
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
	/// player becomes Game.Instance.User.
	/// </summary>
	public void InitGame(LoginParams loginParams, bool newSession)
	{
		if (newSession)
			Game.Instance = new Game();
		RequestManager.Instance.Send("connector.login", loginParams.ToMessage(), (Response response) =>
		{
			if (response.Code != 200)
			{
				Debug.LogError("Sign-in refused: " + response.Code);
				return;
			}
			userHasBeenKicked = false;
			Game.Instance.User = new User((JSONNode)response.Message.GetValue("user"));
		});
	}

	public void CreateNewAccount(string email, string password, Action<Response> callback)
	{
		Dictionary<string, object> message = new Dictionary<string, object> { { "email", email }, { "password", password } };
		RequestManager.Instance.Send("account.create", message, callback);
	}

	public void LogOutAccount(Action<Response> callback)
	{
		RequestManager.Instance.Send("account.logout", new Dictionary<string, object>(), callback);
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
	/// Asks the server for the alliance's rallies and defensive rallies; on the reply Game holds them
	/// and UpdateRally fires.
	/// </summary>
	public void RequestRallies()
	{
		RequestManager.Instance.Send("rally.list", new Dictionary<string, object>(), (Response response) =>
		{
			if (response.Code != 200)
				return;
			Game.Instance.Rallies = ReadList(response.Message, "rallies", node => new Rally());
			Game.Instance.DefensiveRallies = ReadList(response.Message, "defensiveRallies", node => new Rally());
			UpdateRally.Fire();
		});
	}

	/// <summary>
	/// Asks the server for the marches coming to the player's city; on the reply
	/// PlayerIncomingMarches holds them and UpdateIncomingMarches fires.
	/// </summary>
	public void RequestIncomingMarches()
	{
		RequestManager.Instance.Send("march.incoming", new Dictionary<string, object>(), (Response response) =>
		{
			if (response.Code != 200)
				return;
			PlayerIncomingMarches = ReadList(response.Message, "marches", node => new IncomingMarch(node));
			UpdateIncomingMarches.Fire();
		});
	}

	private static List<T> ReadList<T>(JSONNode json, string key, Func<JSONNode, T> read)
	{
		List<T> list = new List<T>();
		JSONArray array = json.GetValue(key) as JSONArray;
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
}
