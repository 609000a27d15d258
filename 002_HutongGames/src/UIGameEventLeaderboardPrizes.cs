using System.Collections.Generic;
using I2.Loc;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The event prizes window: under each rank bracket ("1", "4-5"), its prizes; items for a players'
/// leaderboard, alliance gifts for an alliances' one.
/// </summary>
public class UIGameEventLeaderboardPrizes : MonoBehaviour
{
	public UILabel title;

	public UIGrid grid;

	public GameObject positionPrefab;

	public GameObject prizePrefab;

	private GameEventComponent eventDetails;

	private bool allianceKind;

	/// <summary>
	/// Picks the leaderboard of the event's side: the players' when isUserKind, otherwise the alliances'.
	/// </summary>
	public void PickEvent(GameEvent.EventType type, GameEventComponent details, bool isUserKind)
	{
		eventDetails = details;
		allianceKind = !isUserKind;
		title.text = isUserKind ? ScriptLocalization.EventLeaders : ScriptLocalization.Top10AlliancePrizesTitle;
	}

	/// <summary>
	/// Picks the players' leaderboard of the winning faction, or of the losing one.
	/// </summary>
	public void PickEventWorldDomination(GameEvent.EventType type, GameEventComponent details, bool winners)
	{
		eventDetails = details;
		allianceKind = false;
		title.text = winners ? ScriptLocalization.FlagsEventTabTop100Winners : ScriptLocalization.FlagsEventTabTop100Losers;
	}

	/// <summary>
	/// Shows the window with every bracket of the picked leaderboard; the second table (the losers') when
	/// secondary.
	/// </summary>
	public void DisplayPrizes(bool secondary)
	{
		Utils.ClearChildren(grid.transform);
		foreach (KeyValuePair<string, JSONArray> bracket in secondary ? eventDetails.TopPrizesSecondary : eventDetails.TopPrizes)
		{
			AddPosition(bracket.Key, bracket.Value);
		}
		Show();
	}

	/// <summary>
	/// Shows the window with one position's prizes.
	/// </summary>
	public void DisplaySinglePrize(string position, JSONArray prizes)
	{
		Utils.ClearChildren(grid.transform);
		AddPosition(position, prizes);
		Show();
	}

	private void AddPosition(string position, JSONArray prizes)
	{
		NGUITools.AddChild(grid.gameObject, positionPrefab).GetComponent<UILabel>().text = position;
		foreach (JSONNode prize in prizes)
		{
			UIGameEventPrizeListing row = NGUITools.AddChild(grid.gameObject, prizePrefab).GetComponent<UIGameEventPrizeListing>();
			if (allianceKind)
			{
				row.SetGift(prize);
			}
			else
			{
				row.SetItem(prize);
			}
		}
	}

	private void Show()
	{
		grid.Reposition();
		UIWindow.Show(GetComponent<UIPanel>(), false);
	}
}
