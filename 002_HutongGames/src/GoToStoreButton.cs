/*
 * On click, opens the store window through UIWindow.Show.
 */
using UnityEngine;

public class GoToStoreButton : MonoBehaviour 
{
	public void OnClick()
	{
		UIWindow.Show(GameManager.Instance.uiWindows.store, true);
	}
}
