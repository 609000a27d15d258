/*
 * Tests for the account flow run against the fake server. Each test starts the game with a
 * scripted login reply, then calls AccountManager. It runs the engine loop for half a second so
 * the requests complete, and then checks the messages sent and the resulting state. The tests
 * cover email sign-in and its refusal, new and created accounts, and both log-out paths. The
 * windowed log-out is expected to reset the UI, the saved preset and the social sign-ins; the
 * plain one keeps the window history and the preset.
 */
using System.Collections.Generic;
using Facebook.Unity;
using GameServer;
using UnityEngine;
using Xunit;

public class AccountTests : EngineTest
{
	private const string Player = "{\"user\":{\"id\":7,\"name\":\"Ana\",\"displayKingdomId\":12}}";

	/// <summary>
	/// The login reply is scripted before GameManager exists, and the loop runs half a second so
	/// whatever the game starts in its first frames has finished before the test acts.
	/// UINotification is added so tests can read the notice title.
	/// </summary>
	private static GameManager StartGame()
	{
		Server.SetReply("connector.login", 200, Player);
		GameManager manager = Add<GameManager>();
		Add<UINotification>();
		EngineLoop.Run(0.5f);
		return manager;
	}

	private static string Notice()
	{
		return UINotification.Instance.title.text;
	}

	[Fact]
	public void EmailSignInLogsTheAccountInAndANewAccountStartsThroughInitGame()
	{
		StartGame();
		// Starting the game alone is not expected to log the account in; only the sign-in below
		// does.
		Assert.False(AccountManager.IsLoggedIn());

		AccountManager.SignInAccount("ana@example.org", "secret");
		EngineLoop.Run(0.5f);
		Assert.Contains("\"password\":\"secret\"", Server.LastRequest("connector.login").Message);
		Assert.True(AccountManager.IsLoggedIn());

		AccountManager.StartNewAccount();
		EngineLoop.Run(0.5f);
		Assert.Contains("\"method\":\"new\"", Server.LastRequest("connector.login").Message);

		// The Facebook flag is set before logging out so the log-out runs in that state; the test
		// checks only that the account ends logged out.
		AccountManager.IsFbAuthentificated = true;
		AccountManager.LogOutOfAccount();
		EngineLoop.Run(0.5f);
		Assert.False(AccountManager.IsLoggedIn());
	}

	[Fact]
	public void RefusedEmailSignInLeavesTheAccountLoggedOut()
	{
		StartGame();
		// The login reply is replaced only after startup, so the startup login still got 200 and
		// only this sign-in gets the 401.
		Server.SetReply("connector.login", 401, "{}");
		AccountManager.SignInAccount("ana@example.org", "wrong");
		EngineLoop.Run(0.5f);
		Assert.False(AccountManager.IsLoggedIn());
	}

	[Fact]
	public void CreatingAnAccountHandsTheReplyToTheCaller()
	{
		StartGame();
		int code = 0;
		// The callback receives the server reply; code stays 0 unless the callback runs during the
		// loop.
		AccountManager.CreateNewAccount("bo@example.org", "pw", r => code = r.Code);
		EngineLoop.Run(0.5f);
		Assert.Equal(200, code);
		Assert.Contains("\"email\":\"bo@example.org\"", Server.LastRequest("account.create").Message);
	}

	[Fact]
	public void LogOutWithTheWindowOpensTheSignInViewOnACleanSlate()
	{
		GameManager manager = StartGame();
		UIAccountOverlay overlay = manager.uiWindows.signInOverlay.gameObject.AddComponent<UIAccountOverlay>();
		// The overlay and its sign-in view start hidden, so the asserts show that the windowed
		// log-out opened them.
		overlay.signIn.SetActive(false);
		overlay.gameObject.SetActive(false);
		UIPanel store = manager.uiWindows.store;
		UIWindow.Show(store);
		// Each piece of state the windowed log-out should clear is set first: a saved preset, a
		// Facebook user, a Play Games player and the social flag.
		PlayerPrefs.SetInt("PresetIndex", 2);
		FB.SignInTestUser("fb-1");
		GooglePlayGames.PlayGamesPlatform.SignInTestPlayer("gp-1");
		manager.isSocialAuthenticated = true;

		AccountManager.LogOutOfAccountWithWindow();
		EngineLoop.Run(0.5f);

		Assert.False(store.gameObject.activeSelf);
		Assert.True(overlay.gameObject.activeSelf);
		Assert.True(overlay.signIn.activeSelf);
		Assert.Equal(0, UIWindow.mHistory.size);
		Assert.False(PlayerPrefs.HasKey("PresetIndex"));
		Assert.False(FB.IsLoggedIn);
		Assert.False(manager.isSocialAuthenticated);
		Assert.Equal("0", GooglePlayGames.PlayGamesPlatform.Instance.GetUserId());
	}

	[Fact]
	public void LogOutWithoutTheWindowKeepsHistoryAndPresetAndARefusalShowsTheErrorNotice()
	{
		GameManager manager = StartGame();
		UIPanel store = manager.uiWindows.store;
		UIWindow.Show(store);
		PlayerPrefs.SetInt("PresetIndex", 2);
		FB.SignInTestUser("fb-1");

		AccountManager.LogOutOfAccount();
		EngineLoop.Run(0.5f);
		Assert.False(store.gameObject.activeSelf);
		// The store is hidden but stays in the window history, unlike the windowed path, which
		// empties the history.
		Assert.True(UIWindow.mHistory.Contains(store));
		Assert.True(PlayerPrefs.HasKey("PresetIndex"));
		Assert.False(FB.IsLoggedIn);

		// With account.logout refused, the windowed log-out is expected to show the error notice
		// and keep the Facebook sign-in made just before it.
		Server.SetReply("account.logout", 500, "{}");
		FB.SignInTestUser("fb-1");
		AccountManager.LogOutOfAccountWithWindow();
		EngineLoop.Run(0.5f);
		Assert.Equal("Action not completed", Notice());
		Assert.True(FB.IsLoggedIn);
	}
}
