/*
 * Draws one contested region as a tug-of-war bar, with the player's faction always on the left and
 * the opponent on the right. Each side shows its share of the combined points and its formatted
 * total. The button opens the world map focused on that region.
 */
using UnityEngine;
using WPMF;

public class UIGameEventRegionIsContested : MonoBehaviour
{
	public UISprite icon;
	public UILabel regionName;
	public UIProgressBar progressLeft;
	public UIProgressBar progressRight;
	public UISprite progressBarLeft;
	public UISprite progressBarRight;
	public UILabel pointsLeft;
	public UILabel pointsRight;
	public UIButton goToRegion;
	
	public void SetVisuals(Region region, WorldDominationEvent activeEvent)
	{
		// The icon follows the side that owns the region, not the player's faction.
		icon.spriteName = region.Side == Faction.Faction1 ? "realm1" : "realm2"; 
		regionName.text = region.Name;
		int left; int right;
		if (activeEvent.UserFaction == Faction.Faction1)
		{
			left = region.AlliedPoints;
			right = region.AxisPoints;
		}
		else
		{
			left = region.AxisPoints;
			right = region.AlliedPoints;
		}

		// The left share is the player's points over the total, so 300 against 100 gives 0.75.
		// With no points on either side the bar splits at 0.5, which also avoids dividing by zero.
		progressLeft.value = region.AxisPoints == 0 && region.AlliedPoints == 0 ? 0.5f : (float)left/(region.AxisPoints + region.AlliedPoints);
		progressRight.value = 1 - progressLeft.value;

		// Blue always marks the first faction and red the second, so the colours swap sides with the
		// player's faction.
		if (activeEvent.UserFaction == Faction.Faction1)
		{
			progressBarLeft.color = new Color(48f/255, 89f/255, 240f/255);
			progressBarRight.color = new Color(240f/255, 48f/255, 52f/255);
		}
		else
		{
			progressBarLeft.color = new Color(240f/255, 48f/255, 52f/255);
			progressBarRight.color = new Color(48f/255, 89f/255, 240f/255);
		}

		pointsLeft.text = Utils.FormatNumber(left);
		pointsRight.text = Utils.FormatNumber(right);

		EventDelegate ed = new EventDelegate(this, "GoToRegion");
		ed.parameters[0].value = region;
		EventDelegate.Add(goToRegion.onClick, ed);
	}

	public void GoToRegion(Region region)
	{
		UIWindow.Show(GameManager.Instance.uiWindows.uiWorldMap, true);
		// The map country index is looked up from the region's map ID, turned into a string.
		GameManager.Instance.uiScripts.uiWorldMap.GoToRegion(WorldMap2D.instance.GetCountryIndex(region.IDWorldMap.ToString()), region);
	}
}
