/*
 * Fills one prize row of the world-domination winners view with one child listing per JSON reward,
 * laid out in a grid. A header shows whether the prize was reached, through its colours and a
 * check or cross icon. Set destroys the old children before building new ones. MarkReached and
 * MarkDefault only restyle the row and can be called in either order after Set.
 */
using SimpleJson;
using UnityEngine;

public class UIGameEventPrizeDosplayWinnersWD : MonoBehaviour 
{
	public UILabel prizePoints;
	public UIGridHeight rewardsGrid;
	public UISprite prizeStatusBackground;
	public UISprite prizeStatusIcon;
	public UISprite prizeHeader;
	public GameObject prizeItemListing;

	private Color defaultPrizeHeaderColor = new Color(128.0f/255, 52.0f/255, 24.0f/255);
	private Color defaultPrizeStatusColor = new Color(98.0f/255, 47.0f/255, 32.0f/255);
	private Color reachedPrizeHeaderColor = new Color(24.0f/255, 105.0f/255, 14.0f/255);
	private Color reachedPrizeStatusColor = new Color(24.0f/255, 81.0f/255, 29.0f/255);

	private string levelString = string.Empty;

	public void Set(GameEventPrizeWinnersWD prize)
	{
		ClearList();
		
		AddRewards(prize.Items, prize.PrizeType);

	}

	void OnEnable()
	{
		// The points label is hidden each time the object is enabled, and nothing here shows it
		// again.
		prizePoints.gameObject.SetActive(false);
	}

	private void AddRewards(JSONArray array, GameEventPrizeWinnersWD.EventPrizeType prizeType)
	{
		var cont = 0;
		foreach (JSONNode item in array)
		{
			// cont counts from 1, so it equals array.Count only on the last reward; with three
			// rewards, only the third loses its border.
			cont++;
			GameObject go = NGUITools.AddChild(rewardsGrid.gameObject, prizeItemListing);
			UIWidget _widget = go.GetComponent<UIWidget>();
			UIGameEventPrizeListing prizeItem = go.GetComponent<UIGameEventPrizeListing>();
			
			// Prize types other than Item or Gift leave the listing created but unset.
			switch (prizeType)
			{
				case GameEventPrizeWinnersWD.EventPrizeType.Item:
					prizeItem.SetItem(item);
					break;
				case GameEventPrizeWinnersWD.EventPrizeType.Gift:
					prizeItem.SetGift(item);
					break;
			}
			

			if (cont == array.Count)
			{
				NGUITools.SetActive(prizeItem.border, false);
            }
			
			// With both sides anchored to this row at 20, each reward spans the row's width minus
			// 20 on each side.
			_widget.leftAnchor.target = this.transform;
			_widget.rightAnchor.target = this.transform;
			_widget.leftAnchor.absolute = 20;
			_widget.rightAnchor.absolute = -20;
			_widget.ResetAndUpdateAnchors();
		}

		// The grid repositions once, after all children exist.
		rewardsGrid.repositionNow = true;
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
		// Children are removed from index 0 until none remain, so the loop ends only because each
		// destroyed child leaves the parent at once.
		while (rewardsGrid.gameObject.transform.childCount > 0) 
		{
			NGUITools.Destroy(rewardsGrid.gameObject.transform.GetChild(0).gameObject);
		}
	}
}
