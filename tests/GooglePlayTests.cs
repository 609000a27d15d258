/*
 * Tests the Google Play connection modal. OpenModal signs in through a canned login, builds the
 * manager, notices and connectivity options, signs in a Google Play test player and activates the
 * modal. Each test then calls AuthenticateSucces or a view handler and checks the server routes
 * requested, the views shown and the connected state through AssertConnected. Logins counts
 * reloads: setup makes one, and loading the Google Play game makes a second.
 */
using System.Linq;
using GameServer;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class GooglePlayTests : EngineTest
{
	/// <summary>
	/// A link reply naming another game on the account; kingdom 14 displays as 9 in the test that
	/// registers it.
	/// </summary>
	private const string OtherGame = "{\"googlePlay\":{\"name\":\"Bob\",\"power\":900,\"k\":14}}";

	private GameManager manager;

	private UIConnectivityOptions options;

	private UIGooglePlayModal OpenModal()
	{
		// Made first so that it closes first when the scene goes, while GameManager is still there.
		GameObject modal = new GameObject("UIGooglePlayModal");
		modal.SetActive(false);
		// The setup login signs in user 7, Ana, whose name the confirm view shows for the mobile
		// game.
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\",\"displayKingdomId\":12}}");
		manager = Add<GameManager>();
		Add<UINotification>();
		Add<UIModal>();
		options = manager.uiScripts.uiMoreWindows.windows.connectivity.AddComponent<UIConnectivityOptions>();
		// Lets the login finish before the Google Play sign-in.
		EngineLoop.Run(0.5f);
		PlayGamesPlatform.SignInTestPlayer("gp-7");
		manager.isSocialAuthenticated = true;
		modal.SetActive(true);
		return modal.AddComponent<UIGooglePlayModal>();
	}

	private static int Logins()
	{
		return Server.Requests.Count(r => r.Route == "connector.login");
	}

	/// <summary>
	/// Checks the full connected state: the stored id, the connected option, an unblocked UI, no
	/// connection in progress and the achievements check.
	/// </summary>
	private void AssertConnected(UIGooglePlayModal modal, string id)
	{
		Assert.True(AccountManager.IsGPAuthentificated);
		Assert.Equal(id, PlayerPrefs.GetString("googleProgressSaved"));
		Assert.Equal(id, modal.googlePlayID);
		Assert.True(options.googlePlayConnected.activeSelf);
		Assert.False(options.googlePlayConnect.activeSelf);
		Assert.False(manager.uiComponents.uiBlocker.activeSelf);
		Assert.False(modal.connectingAccount);
		Assert.NotNull(Server.LastRequest("achievements.checkCompleted"));
	}

	[Fact]
	public void ANewIdIsLinkedThroughTheServer()
	{
		UIGooglePlayModal modal = OpenModal();
		// Blocks the UI so that AssertConnected shows the link unblocked it.
		manager.BlockUI();
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Run(0.5f);

		// The link request carries the token from AuthenticateSucces.
		Assert.Contains("\"token\":\"token-1\"", Server.LastRequest("googlePlay.link").Message);
		AssertConnected(modal, "gp-7");
		Assert.Equal("Connected to Google Play", UINotification.Instance.title.text);
		Assert.True(UIOnboarding.IsOnboardCompleted());
		Assert.Equal(1, Logins());
	}

	[Fact]
	public void TheConnectButtonSignsInAndLinksOrShowsTheFailure()
	{
		UIGooglePlayModal modal = OpenModal();
		// Signed out, so the first click fails without a link request.
		manager.SocialSignOut();
		options.googlePlayModal = modal;
		UIButton connect = options.googlePlayConnect.AddComponent<UIButton>();
		EventDelegate.Add(connect.onClick, options.GooglePlayConnectOnClick);
		connect.SendMessage("OnClick");
		EngineLoop.Run(0.5f);
		Assert.Equal("Failed to connect to Google Play", UINotification.Instance.title.text);
		Assert.Null(Server.LastRequest("googlePlay.link"));

		PlayGamesPlatform.SignInTestPlayer("gp-7");
		// A different stored id is sent, and the modal keeps gp-1 as its id.
		PlayerPrefs.SetString("googleProgressSaved", "gp-1");
		connect.SendMessage("OnClick");
		EngineLoop.Run(0.5f);
		Assert.True(manager.isSocialAuthenticated);
		Assert.Contains("\"id\":\"gp-7\",\"token\":\"" + PlayGamesPlatform.Instance.GetIdToken() + "\"", Server.LastRequest("googlePlay.link").Message);
		Assert.Equal("gp-1", modal.googlePlayID);
	}

	[Fact]
	public void TheStoredIdFinishesAtOnce()
	{
		UIGooglePlayModal modal = OpenModal();
		// When the stored id matches, connecting takes one frame and sends no link request.
		modal.googlePlayID = "gp-7";
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Frame(0.1f);

		Assert.Null(Server.LastRequest("googlePlay.link"));
		AssertConnected(modal, "gp-7");
		Assert.True(UIOnboarding.IsOnboardCompleted());
	}

	[Fact]
	public void AnotherIdWithNoGameOfItsOwnOffersANewGame()
	{
		UIGooglePlayModal modal = OpenModal();
		// A different stored id with the default link reply shows the new-game view and leaves
		// Google Play unauthenticated.
		modal.googlePlayID = "gp-1";
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Run(0.5f);

		Assert.True(modal.views.newGameView.activeSelf);
		Assert.False(AccountManager.IsGPAuthentificated);
	}

	[Fact]
	public void TheOtherGameOnTheAccountIsShownInTheSwitchAndConfirmViews()
	{
		// Registered before the modal opens so that kingdom 14 shows as 9.
		Game.Instance.Kingdoms = new KingdomsHandler((SimpleJson.JSONArray)SimpleJson.JSON.Parse("{\"k\":[{\"id\":14,\"displayId\":9}]}").GetValue("k"));
		UIGooglePlayModal modal = OpenModal();
		Server.SetReply("googlePlay.link", 200, OtherGame);
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Run(0.5f);
		Assert.True(modal.views.switchAccountView.activeSelf);
		Assert.Equal("This Google Play account holds the game of Bob in kingdom 9.", modal.switchLabelDesc.text);

		modal.SelectMobileAccountOnClick();
		Assert.True(modal.views.confirmView.activeSelf);
		// The confirm view shows the source the player chose: the mobile icon with Ana, or the
		// Google Play icon with Bob.
		Assert.Equal("mobile_round_icon", modal.gpConfirmView.sourceIcon.spriteName);
		Assert.Equal("Ana", modal.gpConfirmView.sourceName.text);
		Assert.Equal("Keep the game on this device", modal.gpConfirmView.title.text);

		modal.SelectGooglePlayAccountOnClick();
		Assert.Equal("google_play_services_button", modal.gpConfirmView.sourceIcon.spriteName);
		Assert.Equal("Bob", modal.gpConfirmView.sourceName.text);

		// Changing views keeps the modal open, so the choice connects the chosen account.
		modal.ConfirmOnClick();
		EngineLoop.Run(0.5f);
		AssertConnected(modal, "gp-7");
	}

	[Fact]
	public void KeepingTheMobileGameLinksItAndKeepingTheGooglePlayGameLoadsIt()
	{
		UIGooglePlayModal modal = OpenModal();
		// Confirming the mobile game blocks the UI at once, sends "mobile" to the choose route,
		// and keeps the one login.
		modal.SelectMobileAccountOnClick();
		modal.ConfirmOnClick();
		Assert.True(manager.uiComponents.uiBlocker.activeSelf);
		EngineLoop.Run(0.5f);
		Assert.Contains("\"account\":\"mobile\"", Server.LastRequest("googlePlay.choose").Message);
		AssertConnected(modal, "gp-7");
		Assert.False(UIOnboarding.IsOnboardCompleted());
		Assert.Equal(1, Logins());

		// Choosing the Google Play game reloads it as a second login and completes onboarding.
		modal.SelectGooglePlayAccountOnClick();
		modal.ConfirmOnClick();
		EngineLoop.Run(0.5f);
		Assert.Contains("\"account\":\"googlePlay\"", Server.LastRequest("googlePlay.choose").Message);
		Assert.Equal(2, Logins());
		Assert.False(manager.uiComponents.uiBlocker.activeSelf);
		Assert.True(UIOnboarding.IsOnboardCompleted());
	}

	[Fact]
	public void SwitchingAccountsLoadsTheGooglePlayGameOrWarnsOfTheLoss()
	{
		UIGooglePlayModal modal = OpenModal();
		// With no stored id, switching only warns of the loss and sends no switch request.
		modal.SwitchAccounts();
		Assert.True(modal.views.loseAccountView.activeSelf);
		Assert.Null(Server.LastRequest("googlePlay.switch"));

		// With a stored id, switching sends gp-7, reloads the game and connects.
		modal.googlePlayID = "gp-1";
		modal.SwitchAccounts();
		EngineLoop.Run(0.5f);
		Assert.Contains("\"id\":\"gp-7\"", Server.LastRequest("googlePlay.switch").Message);
		Assert.Equal(2, Logins());
		AssertConnected(modal, "gp-7");
	}

	[Fact]
	public void ARefusedLinkShowsTheFailureAndSignsOut()
	{
		UIGooglePlayModal modal = OpenModal();
		// A failed link signs out, unblocks the UI and shows the failure notice.
		Server.SetReply("googlePlay.link", 500, "{}");
		manager.BlockUI();
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Run(0.5f);

		Assert.Equal("Failed to connect to Google Play", UINotification.Instance.title.text);
		Assert.False(manager.isSocialAuthenticated);
		Assert.False(manager.uiComponents.uiBlocker.activeSelf);
		Assert.False(modal.connectingAccount);
	}

	[Fact]
	public void ClosingTheModalBeforeTheLinkRollsTheSignInBack()
	{
		UIGooglePlayModal modal = OpenModal();
		// Closing the modal before any link rolls the sign-in back without a failure notice.
		modal.gameObject.SetActive(false);
		Assert.False(manager.isSocialAuthenticated);
		Assert.NotEqual("Failed to connect to Google Play", UINotification.Instance.title.text);

		modal.gameObject.SetActive(true);
		manager.isSocialAuthenticated = true;
		AccountManager.IsGPAuthentificated = true;
		Server.SetReply("googlePlay.link", 200, OtherGame);
		modal.AuthenticateSucces("gp-7", "token-1");
		EngineLoop.Run(0.5f);
		// Closing it once the other-game reply has arrived also resets the Google Play state and
		// shows the failure notice.
		modal.gameObject.SetActive(false);

		Assert.False(AccountManager.IsGPAuthentificated);
		Assert.True(options.googlePlayConnect.activeSelf);
		Assert.False(manager.isSocialAuthenticated);
		Assert.Equal("Failed to connect to Google Play", UINotification.Instance.title.text);
	}
}
