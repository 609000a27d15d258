/*
 * Adds a round label shown as round over total, e.g. "2/5".
 */
using UnityEngine;

public class UIGameEventTimerWD : UIGameEventTimer
{
	public UILabel currentRound;

	public void SetRound(int round, int totalRounds)
	{
		currentRound.text = round + "/" + totalRounds;
	}
}
