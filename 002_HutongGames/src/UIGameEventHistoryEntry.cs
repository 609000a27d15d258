/*
 * Shows one leaderboard history row: the position, the player as "<acronym>name", and a kingdom
 * line that is hidden when the kingdom name is empty. A prize button is shown only when a prize
 * array is given.
 */
using SimpleJson;
using UnityEngine;

public class UIGameEventHistoryEntry : MonoBehaviour
{
	public UILabel position;

	public UILabel playerName;

	public UILabel kingdomName;

	public UIButton viewPrizeButton;

	private string playerPosition;

	private JSONArray prizes;

	private EventDelegate.Callback prizesSetupCallback;

	public void Set(string _position, string _allianceAcronym, string _playerName, string _kingdomName, JSONArray _prizes, EventDelegate.Callback setupCallback)
	{
		position.text = _position;
		playerName.text = "<" + _allianceAcronym + ">" + _playerName;
		if (string.IsNullOrEmpty(_kingdomName))
		{
			NGUITools.SetActive(kingdomName.gameObject, state: false);
		}
		else
		{
			kingdomName.text = I2.Loc.ScriptLocalization.Kingdom + ": " + _kingdomName;
		}
		prizes = _prizes;
		playerPosition = _position;
		prizesSetupCallback = setupCallback;
		// Set replaces any earlier click handlers with the setup callback, and ShowPrize is added
		// after it. A click therefore runs the callback first and then shows the prize for this
		// row's position.
		EventDelegate.Set(viewPrizeButton.onClick, setupCallback);
		if (prizes != null)
		{
			viewPrizeButton.gameObject.SetActive(value: true);
			EventDelegate.Add(viewPrizeButton.onClick, ShowPrize);
		}
		else
		{
			viewPrizeButton.gameObject.SetActive(value: false);
		}
	}

	public void ShowPrize()
	{
		GameManager.Instance.uiScripts.uiGameEventLeaderboardPrizes.DisplaySinglePrize(playerPosition, prizes);
	}
}
