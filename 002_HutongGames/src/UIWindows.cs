using System;

/// <summary>
/// The scene's window panels, as GameManager holds them.
/// </summary>
[Serializable]
public class UIWindows
{
	public UIPanel dailyRewardsModal;

	public UIPanel eventPrizes;

	public UIPanel kingdomView;

	public UIPanel resourcesItemsQuantity;

	public UIPanel signInOverlay;

	public UIPanel speedUpItems;

	public UIPanel store;

	public UIPanel uiWorldMap;

	public UIPanel composeMessage;
}
