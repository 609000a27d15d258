/*
 * Extends the history header with a kingdom-versus-kingdom label and one winner marker: the first
 * kingdom's when firstIsWinner is true, the second's otherwise.
 */
using UnityEngine;

public class UIGameEventHistoryHeaderKvK : UIGameEventHistoryHeader
{
	public UILabel kingdomVsKingdomLabel;

	public GameObject kingdom1Win;

	public GameObject kingdom2Win;

	public void Set(string _title, string _startDate, string _endDate, string kingdomVsKingdom, bool firstIsWinner)
	{
		Set(_title, _startDate, _endDate);
		kingdomVsKingdomLabel.text = kingdomVsKingdom;
		NGUITools.SetActive(kingdom1Win, firstIsWinner);
		NGUITools.SetActive(kingdom2Win, !firstIsWinner);
	}
}
