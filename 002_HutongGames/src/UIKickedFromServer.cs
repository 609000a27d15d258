/*
 * Counts down ten seconds once the kicked notice opens and flags the kick globally; TryAgain hides
 * the notice and rechecks the master server.
 */
using I2.Loc;
using UnityEngine;

public class UIKickedFromServer : MonoBehaviour 
{
	private int secondsLeft;

	public void OnEnable()
	{
		secondsLeft = 10;
		GameManager.userHasBeenKicked = true;
		// Cancelling first means re-enabling doesn't stack timers.
		CancelInvoke("UpdateTimer");
		InvokeRepeating("UpdateTimer", 1f, 1f);
	}

	public void TryAgain()
	{
        GameManager.Instance.uiModals.uiKickedFromServer.SetActive(false);

        RequestManager.Instance.CheckConnectionToMasterServer(null, () =>
        {
            GameManager.Instance.InitGame();
        });
	}

	private void UpdateTimer()
	{
		secondsLeft--;
		if(secondsLeft <= 0)
		{
			CancelInvoke("UpdateTimer");
		}
	}
}
