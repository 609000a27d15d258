/*
 * Drives the Google Play account-link dialog. AuthenticateSucces receives a signed-in id and token
 * and either accepts it locally or calls GameManager.GooglePlayLinkAccount with
 * ShowFailedConnectWindow and ConnectLogic as callbacks. ConnectLogic shows the switch-account or
 * new-game sub-view, or finishes through ShowConnectWindow. ConfirmOnClick and Login start
 * GameManager coroutines that report back through the same failure and connect windows. OnEnable
 * resets isConnectedToGooglePlay and showConnectionFailed, and OnDisable reads them to roll back
 * authentication when no path completed the link.
 */
using System;
using I2.Loc;
using SimpleJson;
using UnityEngine;


public class UIGooglePlayModal : MonoBehaviour
{
	public GameObject            container;
	public GPConfirmView         gpConfirmView;
	public GPSelectAccountView   gpSelectAccountView;
	public UIGooglePlayConnectModalView views;
	public bool                  isConnectedToGooglePlay;
	public string                googlePlayID;
	public bool                  connectingAccount;
	public UILabel               switchLabelDesc;
	
	private bool       isMobileAccount = false;
	private JSONNode   selectedAccounts;
	private bool       showConnectionFailed = false;
	private string     lastGPId;
	private string     lastAccesToken;
	private string     googleplayName;
	private string     googleplayPower;
	private string     googleplayKingdom;

	/// <summary>
	/// Resets the flow state each time the modal opens, so flags from an earlier attempt can't
	/// affect OnDisable.
	/// </summary>
	public void OnEnable()
	{
		isConnectedToGooglePlay = false;
		connectingAccount       = true;
		selectedAccounts        = null;
		isMobileAccount         = false;
		showConnectionFailed    = false;
	}
	

	private void OnDisable()
	{
		// If the modal closes before any path set isConnectedToGooglePlay, the Google Play flag,
		// the options panel and the social session are all rolled back.
		if (!isConnectedToGooglePlay)
		{
			AccountManager.IsGPAuthentificated = false;
			GameManager.Instance.uiScripts.uiMoreWindows.windows.connectivity.GetComponent<UIConnectivityOptions>().RefreshGooglePlayOptions();
			
			if (GameManager.Instance.isSocialAuthenticated)
			{
				GameManager.Instance.SocialSignOut();
			}

			// This is only true once AuthenticateSucces has run, so a modal closed before any
			// sign-in result shows no error.
			if(showConnectionFailed)
			{
				UINotification.Instance.Show(ScriptLocalization.FailedConnectedGooglePlay,
											 ScriptLocalization.GooglePlayFailToConnectfulInfo1,
											 "error_icon");
			}
		}
	}

	/// <summary>
	/// Deactivates every child of container before activating subModal, so only the requested
	/// sub-view stays visible.
	/// </summary>
	public void ShowModal(GameObject subModal)
	{
		GameManager.Instance.uiComponents.uiModalHolder.SetActive(true);

		NGUITools.SetActiveChildren(container, false);
		NGUITools.SetActive(subModal, true);

		UIModal.Instance.Show(gameObject);
	}

	// { Operations

	public void AuthenticateSucces(string id, string token)
	{
		//First try Connect to new id
		lastGPId      = id;
		lastAccesToken = token;
		showConnectionFailed  = true;

		// A non-empty stored googlePlayID means a link already existed. A different id goes to the
		// server, while the same id is accepted locally without a request.
		if(googlePlayID != string.Empty)
		{
			if(googlePlayID != id) //Try once (was already connected to GP)
			{
				//It's other account next time show connection failed
				GameManager.Instance.GooglePlayLinkAccount(id, token, ShowFailedConnectWindow, ConnectLogic);
			}
			else
			{
				//The user tried to connect to same account
				isConnectedToGooglePlay = true;
				AccountManager.IsGPAuthentificated = true;
				// Uses the same key that ShowConnectWindow writes, and saves PlayerPrefs
				// immediately.
				PlayerPrefs.SetString("googleProgressSaved", id);
				googlePlayID = id;
				PlayerPrefs.Save();
				GameManager.Instance.uiScripts.uiMoreWindows.windows.connectivity.GetComponent<UIConnectivityOptions>().RefreshGooglePlayOptions();
				GameManager.Instance.UnBlockUI();
				
				UIWindow.ShowClean();
				GameManager.Instance.CheckCompletedAchievments();
				SkipOnboarding.CloseOnboarding();
				connectingAccount = false;
			}
			return;
		}

		GameManager.Instance.GooglePlayLinkAccount(id, token, ShowFailedConnectWindow, ConnectLogic);
	}

	public void SelectMobileAccountOnClick()
	{
		ShowConfirmWindow(true);
	}

	public void SelectGooglePlayAccountOnClick()
	{
		ShowConfirmWindow(false);
	}

	public void ConfirmOnClick()
	{
		isConnectedToGooglePlay = true;
		GameManager.Instance.BlockUI();
		// isConnectedToGooglePlay is set before the request, so closing the modal mid-request
		// skips the rollback in OnDisable; on success ShowConnectWindow is called rather than
		// ConnectLogic.
		GameManager.Instance.StartCoroutine(GameManager.Instance.IChooseGooglePlayLinkAccount(isMobileAccount ? "mobile" : "googlePlay", ShowFailedConnectWindow, ShowConnectWindow));
	}
	
	public void ShowFailedConnectWindow()
	{
		GameManager.Instance.UnBlockUI();
		UINotification.Instance.Show(ScriptLocalization.FailedConnectedGooglePlay,
									 ScriptLocalization.GooglePlayFailToConnectfulInfo1,
									 "error_icon");
		
		UIWindow.ShowClean();
		GameManager.Instance.SocialSignOut();
		connectingAccount = false;
	}

	public void Login()
	{
		isConnectedToGooglePlay = true;
		GameManager.Instance.BlockUI();
		GameManager.Instance.StartCoroutine(GameManager.Instance.ISwitchGooglePlayAccount(ShowFailedConnectWindow, ShowConnectWindow));
	}

	public void SwitchAccounts()
	{
		// With a logged-in account or a stored Google Play id, the switch starts directly;
		// otherwise loseAccountView is shown instead.
		if (AccountManager.IsLoggedIn() || googlePlayID != string.Empty)
		{
			Login();
		}
		else
		{
			ShowModal(this.views.loseAccountView);
		}
	}

	// }

	private void ShowConfirmWindow(bool isMobile)
	{
		connectingAccount = true;

		ShowModal(this.views.confirmView);
		isMobileAccount = isMobile;

		// The Google Play branch shows googleplayName, which only ConnectLogic fills, so that text
		// depends on ConnectLogic having run first.
		if (isMobile)
		{
			gpConfirmView.sourceIcon.spriteName = "mobile_round_icon";
			gpConfirmView.title.text            = ScriptLocalization.SelectAccountMobileConfirm;
			gpConfirmView.sourceName.text       = Game.Instance.User.Name;
			gpConfirmView.info1.text            = ScriptLocalization.SelectAccountMobileInfo1;
			gpConfirmView.info2.text            = ScriptLocalization.SelectAccountMobileGooglePlayInfo2;
		}
		else
		{
			gpConfirmView.sourceIcon.spriteName = "google_play_services_button";
			gpConfirmView.title.text            = ScriptLocalization.SelectAccountGooglePlayConfirm;
			gpConfirmView.sourceName.text       = googleplayName;
			gpConfirmView.info1.text            = ScriptLocalization.SelectAccountGooglePlayInfo1;
			gpConfirmView.info2.text            = ScriptLocalization.SelectAccountConnectivityInfo2;
		}
	}

	private void ConnectLogic(JSONNode json, bool reloadScene = false)
	{
		selectedAccounts = json;

		object dynamicValue;

		// Without a googlePlay entry there is nothing to switch to: with an id already stored the
		// new-game view is offered, otherwise linking completes at once.
		if (json == null || !json.TryGetValue("googlePlay", out dynamicValue))
		{
			if (googlePlayID != string.Empty) //Already Logged Into GooglePlay
			{
				ShowModal(this.views.newGameView);
				GameManager.Instance.UnBlockUI();
			}
			else
			{
				//Skip it
				ShowConnectWindow(reloadScene);
			}
		}
		else
		{
			connectingAccount = true;

			if (selectedAccounts["googlePlay"].TryGetValue("name", out dynamicValue))
			{
				googleplayName = ConvertJson.ToString(dynamicValue);
			}

			// Reset first so that a missing or null "k" leaves it empty instead of keeping an
			// earlier value; for example, "k" = 12 becomes GetDisplayKingdomName(12).
			googleplayKingdom = string.Empty;
			if (selectedAccounts["googlePlay"].TryGetValue("k", out dynamicValue) && dynamicValue != null)
			{
				googleplayKingdom = ConvertJson.ToString(dynamicValue);
			}
			googleplayKingdom = googleplayKingdom == string.Empty ? string.Empty : Game.Instance.Kingdoms.GetDisplayKingdomName(ConvertJson.ToInt32(googleplayKingdom));

			//{ Current Account Data

			string displayKId = Game.Instance.User.DisplayKingdomId.ToString();

			switchLabelDesc.text = ScriptLocalization.ConnectToGoogleOtherAccountDescription
													 .Replace("{PLAYER_NAME}",   googleplayName)
													 .Replace("{FRONT_NUMBER}",  googleplayKingdom);
			ShowModal(this.views.switchAccountView);
			GameManager.Instance.UnBlockUI();
		}
	}

	public void ShowConnectWindow(bool reloadScene)
	{
		isConnectedToGooglePlay = true;
		AccountManager.IsGPAuthentificated = true;

		// The id is read from the Play Games platform rather than lastGPId, and is stored under
		// the googleProgressSaved key also used by the same-account branch.
		string _Id         = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();

		PlayerPrefs.SetString("googleProgressSaved", _Id);
		googlePlayID         = _Id;

		PlayerPrefs.Save();
		
		GameManager.Instance.uiScripts.uiMoreWindows.windows.connectivity.GetComponent<UIConnectivityOptions>().RefreshGooglePlayOptions();

		if (reloadScene)
		{
			GameManager.Instance.InitGame();	
		}
		else
		{
			GameManager.Instance.UnBlockUI();
		}
		
		UINotification.Instance.Show(ScriptLocalization.SuccesfulConnectedGooglePlay,
		                             ScriptLocalization.ConnectedSuccesfulInfo1,
		                             "google_play_services_button");

		UIWindow.ShowClean();

		connectingAccount = false;

		// Check for achievments after connecting
		GameManager.Instance.CheckCompletedAchievments();

		// Onboarding is closed only for the Google Play choice; after choosing the mobile account
		// it is left as it is.
		if (!isMobileAccount)
		{
			SkipOnboarding.CloseOnboarding();
		}
	}
}
