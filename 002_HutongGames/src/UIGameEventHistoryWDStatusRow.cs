/*
 * Fills one World Domination status row with the passed texts, a flag count and an icon. The
 * reward button is shown only when hasRewards is true. Clicking it opens the collect reward modal
 * with the stored rewards, and confirming there collects the reward for the stored event id.
 */
using I2.Loc;
using SimpleJson;
using UnityEngine;

public class UIGameEventHistoryWDStatusRow : MonoBehaviour
{
	public UILabel eventStatus;

	public UILabel faction;

	public UILabel factionPoints;

	public UISprite icon;

	public UIButton rewardButton;

	private int _eventId;

	private JSONArray _rewardsJson;

	public void Set(string _faction, string _factionPoints, string _iconName, string _regions, bool hasRewards = false, int eventId = 0, JSONArray rewards = null)
	{
		eventStatus.text = _faction;
		faction.text = _regions;
		// The label reads "Flags: " followed by the passed count, in localized form.
		factionPoints.text = ScriptLocalization.Flags + ": " + _factionPoints;
		icon.spriteName = _iconName;
		NGUITools.SetActive(rewardButton.gameObject, hasRewards);
		_rewardsJson = rewards;
		// An eventId of 0 keeps the id from an earlier Set, so a reused row called without an id
		// still collects for the previous event.
		if (eventId != 0)
		{
			_eventId = eventId;
		}
		EventDelegate.Set(rewardButton.onClick, ShowCollectRewardModal);
	}

	private void ShowCollectRewardModal()
	{
		GameManager.Instance.uiModals.collectRewardModal.SetValues(delegate
		{
			CollectEventReward(_eventId);
		}, ScriptLocalization.WinnerPrizeModalTitle, ScriptLocalization.WinnerPrizeModalTDescription, _rewardsJson, false);
		UIModal.Instance.Show(GameManager.Instance.uiModals.collectRewardModal.gameObject, 0f, true);
	}

	private void CollectEventReward(int eventId)
	{
		GameManager.Instance.WorldDominationCollectReward(eventId);
	}
}
