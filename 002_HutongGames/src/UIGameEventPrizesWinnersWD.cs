/*
 * Block height is 375 plus one cell height per reward in the first prize.
 */
using UnityEngine;

public class UIGameEventPrizesWinnersWD : UIGameEventBlock
{
	public UIGameEventPrizeDosplayWinnersWD prize1;

	public override float BlockHeight
	{
		get
		{
			return 375f + prize1.rewardsGrid.transform.childCount * prize1.rewardsGrid.cellHeight;
		}
	}
}
