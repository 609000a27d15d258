using System.Collections.Generic;
using System.Reflection;
using GameServer;
using SimpleJson;
using UnityEngine;

/// <summary>
/// Builds what a scene holds for the UI tests: hidden windows, row prefabs, the signed-in game.
/// </summary>
public abstract class UITest : EngineTest
{
	/// <summary>
	/// The component on an inactive object, so a test sets its parts before enabling it.
	/// </summary>
	protected static T Hidden<T>(string name = null) where T : Component
	{
		GameObject go = new GameObject(name ?? typeof(T).Name);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A hidden row prefab: a widget carrying the row's script.
	/// </summary>
	protected static GameObject Prefab<T>() where T : Component
	{
		T row = Hidden<T>("row");
		row.gameObject.AddComponent<UIWidget>();
		return row.gameObject;
	}

	protected static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	/// <summary>
	/// A hidden current-event screen whose block prefabs are widgets (the world-domination timer carrying its own script).
	/// </summary>
	protected static UICurrentEvent EventScreen()
	{
		UICurrentEvent screen = Hidden<UICurrentEvent>();
		screen.eventTimerWDPrefab = Hidden<UIGameEventTimerWD>("eventTimerWDPrefab");
		foreach (FieldInfo f in typeof(UICurrentEvent).GetFields())
		{
			if (typeof(UIGameEventBlock).IsAssignableFrom(f.FieldType))
				((Component)f.GetValue(screen)).gameObject.AddComponent<UIWidget>();
		}
		return screen;
	}

	protected static void SetUser(bool inAlliance)
	{
		Game.Instance.User = new User(JSON.Parse("{\"id\":7,\"name\":\"Ana\",\"allianceId\":" + (inAlliance ? 3 : 0) + "}"));
	}

	/// <summary>
	/// The GameManager after the game has signed in.
	/// </summary>
	protected static GameManager SignedIn()
	{
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\",\"allianceId\":3}}");
		GameManager manager = Add<GameManager>();
		EngineLoop.Run(0.3f);
		return manager;
	}

	protected static List<string> Texts<T>(Transform parent, System.Func<T, UILabel> label) where T : Component
	{
		List<string> texts = new List<string>();
		foreach (Transform child in parent)
			texts.Add(label(child.GetComponent<T>()).text);
		return texts;
	}
}
