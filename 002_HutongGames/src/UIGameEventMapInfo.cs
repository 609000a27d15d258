/*
 * Shows the user's faction and flag count for the first world-domination event in the game's event
 * list. SetupVisuals must run first, because it stores that event, which SelectColors, SetFaction
 * and UpdateFlags all read, and it then wires the map button. UpdateFlags can be called again
 * later to refresh the count.
 */
using UnityEngine;
using System.Linq;

public class UIGameEventMapInfo : UIGameEventBlock
{
	public UISprite factionIcon;
	public UISprite factionBackground;
	public UISprite flagsBackground;
	public Animator flagAnimation;
	public UILabel factionName;
	public UILabel availableFlags;
	public UIButton mapButton;
	public Color axisTitleColor;
	public Color axisFlagsTextColor;
	public Color alliesTitleColor;
	public Color alliesFlagsTextColor;
	public Color axisFlagsBackgroundColor;
	public Color alliesFlagsBackgroundColor;

	private WorldDominationEvent activeEvent;

	private void SetFaction()
	{
		factionName.text = Game.Instance.GetFactionName(activeEvent,activeEvent.UserFaction);
		if(activeEvent.UserFaction == Faction.Faction1)
		{
				factionIcon.spriteName = "realm1";
				// The animator's Play State is 1 or 2 to match the faction. Any other faction
				// leaves both the icon and the animation unchanged.
				flagAnimation.SetInteger("Play State", 1);
		}
		else if(activeEvent.UserFaction == Faction.Faction2)
		{
				factionIcon.spriteName = "realm2";
				flagAnimation.SetInteger("Play State", 2);
		}
	}

	private void SelectColors()
	{
		// Only Faction2 gets the axis colours; every other faction gets the allies colours.
		if(activeEvent.UserFaction == Faction.Faction2)
		{
			availableFlags.color = axisFlagsTextColor;
			factionBackground.color = axisTitleColor;
			flagsBackground.color = axisFlagsBackgroundColor;
		}
		else
		{
			availableFlags.color = alliesFlagsTextColor;
			factionBackground.color = alliesTitleColor;
			flagsBackground.color = alliesFlagsBackgroundColor;
		}
	}

	public void SetupVisuals(EventDelegate.Callback onClick)
	{
		activeEvent = Game.Instance.GameEvents.FirstOrDefault(g => g.GameEventType == GameEvent.EventType.WorldDomination) as WorldDominationEvent;
		SelectColors();
		SetFaction();
		UpdateFlags();
		mapButton.onClick.Clear();
		EventDelegate.Add(mapButton.onClick, onClick);
	}

	public void UpdateFlags(string msg = "")
	{
		availableFlags.text = Game.Instance.Flags.CurrentFlags +"/"+Game.Instance.MaxFlags+ " " + I2.Loc.ScriptLocalization.FlagsAvailable;
		// Above the cap, for example 12/10, the count turns red. Otherwise SelectColors restores
		// the faction colour, undoing any earlier red.
		if(Game.Instance.Flags.CurrentFlags > Game.Instance.MaxFlags)
		{
			availableFlags.color = Color.red;
		}
		else
		{
			SelectColors();
		}
	}
}
