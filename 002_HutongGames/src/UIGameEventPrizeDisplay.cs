using SimpleJson;
using UnityEngine;

/// <summary>
/// A prize tier of an event: its level, the points that reach it, its prizes, and whether it is reached.
/// </summary>
public class UIGameEventPrizeDisplay : MonoBehaviour
{
	public UILabel prizeLevel;
	public UILabel prizePoints;
	public UIGridHeight rewardsGrid;
	public UISprite prizeStatusBackground;
	public UISprite prizeStatusIcon;
	public UISprite prizeHeader;
	public GameObject prizeItemListing;
	public GameObject extraCategories;

	private Color defaultPrizeHeaderColor = new Color(128.0f/255, 52.0f/255, 24.0f/255);
	private Color defaultPrizeStatusColor = new Color(98.0f/255, 47.0f/255, 32.0f/255);
	private Color reachedPrizeHeaderColor = new Color(24.0f/255, 105.0f/255, 14.0f/255);
	private Color reachedPrizeStatusColor = new Color(24.0f/255, 81.0f/255, 29.0f/255);

	/// <summary>
	/// Old reward rows are removed before the tier's items are added.
	/// </summary>
	public void Set(GameEventReward reward, int tier, bool displayExtraCategories)
	{
		ClearList();
		prizeLevel.text = I2.Loc.ScriptLocalization.Level + " " + tier;
		prizePoints.text = Utils.FormatNumber(reward.PointsNeeded);
		NGUITools.SetActive(extraCategories, displayExtraCategories);
		AddRewards(reward.Items);
	}

	private void AddRewards(JSONArray array)
	{
		var cont = 0;
		foreach (JSONNode item in array)
		{
			cont++;
			GameObject go = NGUITools.AddChild(rewardsGrid.gameObject, prizeItemListing);
			UIGameEventPrizeListing prizeItem = go.GetComponent<UIGameEventPrizeListing>();
			prizeItem.SetItem(item);
			// The last reward hides its border, so no divider trails the list.
			if (cont == array.Count)
			{
				NGUITools.SetActive(prizeItem.border, false);
			}
		}
		rewardsGrid.Reposition();
	}

	public void MarkReached()
	{
		prizeStatusIcon.spriteName = "mark_check";
		prizeHeader.color = reachedPrizeHeaderColor;
		prizeStatusBackground.color = reachedPrizeStatusColor;
	}

	public void MarkDefault()
	{
		prizeStatusIcon.spriteName = "mark_x";
		prizeHeader.color = defaultPrizeHeaderColor;
		prizeStatusBackground.color = defaultPrizeStatusColor;
	}

	private void ClearList()
	{
		while (rewardsGrid.gameObject.transform.childCount > 0)
		{
			NGUITools.Destroy(rewardsGrid.gameObject.transform.GetChild(0).gameObject);
		}
	}
}
