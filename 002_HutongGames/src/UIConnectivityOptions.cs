using UnityEngine;

/// <summary>
/// The connectivity options: the Google Play connect button, or the mark that the game is connected.
/// </summary>
public class UIConnectivityOptions : MonoBehaviour
{
	public GameObject googlePlayConnect;

	public GameObject googlePlayConnected;

	/// <summary>
	/// Shows the connect button or the connected mark, as the Google Play sign-in stands.
	/// </summary>
	public void RefreshGooglePlayOptions()
	{
		NGUITools.SetActive(googlePlayConnect, !AccountManager.IsGPAuthentificated);
		NGUITools.SetActive(googlePlayConnected, AccountManager.IsGPAuthentificated);
	}
}
