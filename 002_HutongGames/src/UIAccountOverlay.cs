using UnityEngine;

/// <summary>
/// The sign-in overlay: shows one of its account views at a time.
/// </summary>
public class UIAccountOverlay : MonoBehaviour
{
	public GameObject signIn;

	private GameObject openView;

	/// <summary>
	/// Shows the overlay with the view open in place of the one open before.
	/// </summary>
	public void OpenView(GameObject view)
	{
		NGUITools.SetActive(gameObject, true);
		if (openView != null && openView != view)
			NGUITools.SetActive(openView, false);
		openView = view;
		NGUITools.SetActive(view, true);
	}
}
