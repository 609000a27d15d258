using GooglePlayGames;
using UnityEngine;

/// <summary>
/// The connectivity options: the Google Play connect button, or the mark that the game is connected.
/// </summary>
public class UIConnectivityOptions : MonoBehaviour
{
	public GameObject googlePlayConnect;

	public GameObject googlePlayConnected;

	public UIGooglePlayModal googlePlayModal;

	/// <summary>
	/// The connect button: signs the player in to Google Play and hands the account to the Google Play modal, which
	/// knows the id saved by an earlier link.
	/// </summary>
	public void GooglePlayConnectOnClick()
	{
		googlePlayModal.googlePlayID = PlayerPrefs.GetString("googleProgressSaved");
		PlayGamesPlatform.Instance.Authenticate((bool success) =>
		{
			if (!success)
			{
				googlePlayModal.ShowFailedConnectWindow();
				return;
			}
			GameManager.Instance.isSocialAuthenticated = true;
			googlePlayModal.AuthenticateSucces(PlayGamesPlatform.Instance.GetUserId(), PlayGamesPlatform.Instance.GetIdToken());
		});
	}

	/// <summary>
	/// Shows the connect button or the connected mark, as the Google Play sign-in stands.
	/// </summary>
	public void RefreshGooglePlayOptions()
	{
		NGUITools.SetActive(googlePlayConnect, !AccountManager.IsGPAuthentificated);
		NGUITools.SetActive(googlePlayConnected, AccountManager.IsGPAuthentificated);
	}
}
