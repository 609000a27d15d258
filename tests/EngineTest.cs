using System;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, an empty server and new game state.
/// </summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		EngineLoop.Reset();
		Server.Reset();
		Game.Instance = new Game();
		AccountManager.ResetData();
		HeartBeatHelperGO.protocol = null;
		Facebook.Unity.FB.Reset();
		Firebase.FirebaseApp.Reset();
		GooglePlayGames.PlayGamesPlatform.Reset();
		UnityEngine.Purchasing.UnityPurchasing.Reset();
		UnityEngine.Advertisements.Advertisement.Reset();

		I2.Loc.LocalizationManager.CurrentLanguage = "English";

		UIWindow.mHistory.Clear();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// A GameObject carrying the component, as a scene would hold it.
	/// </summary>
	protected static T Add<T>(string name = null) where T : Component
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}
}
