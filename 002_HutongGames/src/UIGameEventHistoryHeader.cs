using I2.Loc;
using UnityEngine;

public class UIGameEventHistoryHeader : MonoBehaviour
{
	public UILabel title;

	public UILabel date;

	public void Set(string _title, string _startDate, string _endDate)
	{
		title.text = _title;
		// The date text is kept as it was unless both dates are given.
		if (_startDate != null && _endDate != null)
		{
			date.text = _startDate + " - " + _endDate;
		}
		// Right-to-left languages need a new date reshaped, once, using a line length of 40.
		if (LocalizationManager.IsRight2Left && date != null && _startDate != null && _endDate != null)
		{
			date.text = LocalizationManager.ApplyRTLfix(date.text, 40, false);
		}
	}
}
