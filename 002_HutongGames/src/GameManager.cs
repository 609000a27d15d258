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
}
