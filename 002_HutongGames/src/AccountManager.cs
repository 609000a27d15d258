using System;
using UnityEngine;
using Facebook.Unity;
using I2.Loc;

/// <summary>
/// Static holder of sign-in state. Facebook, Google Plus or a non-empty email each count as logged
/// in.
/// </summary>
public class AccountManager
{		
	public static bool mIsFBAuthentificated;

	public static bool mIsGPAuthentificated;

	public static string accountEmail = string.Empty;

	/// <summary>
	/// Gets a value indicating whether this instance is authentificated with facebook.
	/// </summary>
	/// <value><c>true</c> if this instance is FB authentificated; otherwise, <c>false</c>.</value>
	public static bool IsFbAuthentificated
	{
		get {return mIsFBAuthentificated;}
		set {mIsFBAuthentificated = value;}
	}

	/// <summary>
	/// Gets a value indicating whether this instance is g p authentificated with google plus.
	/// </summary>
	/// <value><c>true</c> if this instance is g p authentificated; otherwise, <c>false</c>.</value>
	public static bool IsGPAuthentificated
	{
		get{return mIsGPAuthentificated;}
		set{mIsGPAuthentificated = value;}
	}

	/// <summary>
	/// Clears all three sign-in markers, so IsLoggedIn returns false afterward.
	/// </summary>
	public static void ResetData()
	{
		accountEmail = string.Empty;
		mIsFBAuthentificated = false;
		mIsGPAuthentificated = false;
	}

	public static void CreateNewAccount(string email, string password, Action<Response> callback)
	{
		GameManager.Instance.CreateNewAccount(email, password, callback);
	}

	/// <summary>
	/// Signs in by email through InitGame; no result is returned here.
	/// </summary>
	public static void SignInAccount(string email, string password)
	{
		LoginParams loginParams = new LoginParams();
		loginParams.SetForEmailSignIn(email, password);
		GameManager.Instance.InitGame(loginParams, true);
	}

	/// <summary>
	/// On a 200 reply this clears the windows, opens the sign-in view, and wipes the panel history
	/// and the saved preset index. It then signs out of Facebook and social login. Any other code
	/// shows an error notice.
	/// </summary>
	public static void LogOutOfAccountWithWindow()
	{
		GameManager.Instance.LogOutAccount((Response response) => 
		{
			if(response.Code == 200)
			{
				UIWindow.ShowClean(null, true);		
				
				UIAccountOverlay accoutOverlay = GameManager.Instance.uiWindows.signInOverlay.GetComponent<UIAccountOverlay>();
				accoutOverlay.OpenView(accoutOverlay.signIn);

				//reset panel history as this is a clean log out
				UIWindow.mHistory = new BetterList<UIPanel>();

				if(PlayerPrefs.HasKey("PresetIndex"))
					PlayerPrefs.DeleteKey("PresetIndex");

				if(FB.IsLoggedIn)
					FB.LogOut();

				if(GameManager.Instance.isSocialAuthenticated)
					GameManager.Instance.SocialSignOut();
			}
			else
			{
				UINotification.Instance.Show(ScriptLocalization.ActionNotCompleted, ScriptLocalization.PleaseTryAgainLater, "error_icon");
			}
		});
	}

	/// <summary>
	/// Works like the window variant but leaves the sign-in view, the panel history and PresetIndex
	/// untouched.
	/// </summary>
	public static void LogOutOfAccount()
	{
		GameManager.Instance.LogOutAccount((Response response) => 
		{
			if(response.Code == 200)
			{
				UIWindow.ShowClean(null, true);		

				if(FB.IsLoggedIn)
					FB.LogOut();

				if(GameManager.Instance.isSocialAuthenticated)
					GameManager.Instance.SocialSignOut();
			}
			else
			{
				UINotification.Instance.Show(ScriptLocalization.ActionNotCompleted, ScriptLocalization.PleaseTryAgainLater, "error_icon");
			}
		});
	}
	public static void StartNewAccount()
	{
		LoginParams loginParams = new LoginParams();
		loginParams.SetForNewAccount();
		GameManager.Instance.InitGame(loginParams, true);
	}

	/// <summary>
	/// Checks if user if loged in with any authentification.
	/// </summary>
	/// <returns><c>true</c>, if in was logged, <c>false</c> otherwise.</returns>
	public static bool IsLoggedIn()
	{
		if(mIsFBAuthentificated || mIsGPAuthentificated || !string.IsNullOrEmpty(accountEmail))
			return true;
		else
			return false;
	}
}
