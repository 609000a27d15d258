/*
 * Serializable holder of UI script references; as a serializable field of a component, its members
 * can be assigned in the Unity inspector.
 */
using System;

/// <summary>
/// The scene's UI scripts that other scripts reach through GameManager.
/// </summary>
[Serializable]
public class UIScripts
{
	public UIOnboardingHolder uiOnboardingHolder;

	public UIMoreWindows uiMoreWindows;

	public UIHeroSupplies uiHeroSuppliesWindow;

	/// <summary>
	/// ShowCategories on this window stores the slot and equip flag before showing its panel.
	/// </summary>
	public UIHeroCategorySuppliesWindow uiHeroCategorySuppliesWindow;

	public UIMoreMenu uiMoreMenu;

	public UIStore store;

	/// <summary>
	/// ShowPromoPack opens this popup on top of the open modals.
	/// </summary>
	public UIPromoDisplay uiPromoDisplay;

	public UIDailyRewardsModal uiDailyRewardsModal;

	public UIWorldMap uiWorldMap;

	public UIGameEvent uiGameEvent;

	public UIGameEventLeaderboardPrizes uiGameEventLeaderboardPrizes;

	public UIGameEventShowMoreWorldDomination uiShowMoreWorldDomination;
}
