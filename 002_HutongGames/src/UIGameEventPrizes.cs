/*
 * Holds three prize displays and a tooltip. The tooltip shows the flags prize info for World
 * Domination events and the general prizes text for every other type.
 */
using UnityEngine;

public class UIGameEventPrizes : UIGameEventBlock
{
	public UIGameEventPrizeDisplay prize1;

	public UIGameEventPrizeDisplay prize2;

	public UIGameEventPrizeDisplay prize3;

	public UILabel tooltip;

	public void SetTooltip(GameEvent.EventType eventType)
	{
		if (eventType != GameEvent.EventType.WorldDomination)
		{
			tooltip.text = I2.Loc.ScriptLocalization.PrizesTooltip;
		}
		else
		{
			tooltip.text = I2.Loc.ScriptLocalization.FlagsEventTabPrizesInfo;
		}
	}
}
