using UnityEngine;

/// <summary>
/// The sub-views of the Google Play modal.
/// </summary>
public class UIGooglePlayConnectModalView : MonoBehaviour
{
	public GameObject confirmView;

	public GameObject loseAccountView;

	public GameObject newGameView;

	public GameObject switchAccountView;
}
