/*
 * Summarizes World Domination regions for the active event. It counts regions whose side equals
 * the user's faction and fills a progress bar and an "owned/total" label. It adds rows for at most
 * three contested regions. Each call clears the grid first. A Show more button appears when more
 * than three regions are contested.
 */
using I2.Loc;
using UnityEngine;

public class UIGameEventRegionsStatus : UIGameEventBlock
{
	public UIGrid grid;

	public UIGameEventRegionIsContested contestedRegionComponent;

	public UIProgressBar regionsOwnedProgress;

	public UILabel regionsOwned;

	public UIButton showMore;

	public void SetupVisuals(WorldDominationEvent activeEvent)
	{
		int contestedCount = 0;
		int ownedCount = 0;
		ClearList(grid.gameObject);
		for (int i = 0; i < Game.Instance.RegionsWorldDomination.Count; i++)
		{
			if (Game.Instance.RegionsWorldDomination[i].Side == activeEvent.UserFaction)
			{
				ownedCount++;
			}
			if (!Game.Instance.RegionsWorldDomination[i].IsContested())
			{
				continue;
			}
			// contestedCount keeps counting past three so the check below knows rows were left
			// out. For example, five contested regions give three rows plus the Show more button.
			if (contestedCount < 3)
			{
				UIGameEventRegionIsContested contestedRow = Object.Instantiate(contestedRegionComponent);
				contestedRow.transform.SetParent(grid.transform);
				contestedRow.transform.localScale = Vector3.one;
				UIWidget widget = contestedRow.GetComponent<UIWidget>();
				widget.rightAnchor.target = grid.transform;
				widget.rightAnchor.absolute = -20;
				widget.leftAnchor.target = grid.transform;
				widget.leftAnchor.absolute = 20;
				contestedRow.GetComponent<UIGameEventRegionIsContested>().SetVisuals(Game.Instance.RegionsWorldDomination[i], activeEvent);
			}
			contestedCount++;
		}
		// For example, 4 owned of 10 regions gives a bar value of 0.4 and the text "4/10" followed
		// by the localized label.
		regionsOwnedProgress.value = (float)ownedCount / (float)Game.Instance.RegionsWorldDomination.Count;
		regionsOwned.text = ownedCount + "/" + Game.Instance.RegionsWorldDomination.Count + " " + ScriptLocalization.FlagsStatsTabRegionsControlled;
		grid.Reposition();
		grid.GetComponent<UIAnchor>().enabled = true;
		if (contestedCount > 3)
		{
			showMore.gameObject.SetActive(value: true);
			EventDelegate eventDelegate = new EventDelegate();
			// The handler is bound by method name with activeEvent as its one argument, so
			// renaming ShowMore or changing its parameters breaks the click.
			eventDelegate.Set(this, "ShowMore");
			eventDelegate.parameters[0].value = activeEvent;
			EventDelegate.Add(showMore.onClick, eventDelegate);
		}
		else
		{
			showMore.gameObject.SetActive(value: false);
		}
	}

	public void ShowMore(WorldDominationEvent activeEvent)
	{
		GameManager.Instance.uiScripts.uiShowMoreWorldDomination.DisplayRegions(activeEvent);
		UIWindow.Show(GameManager.Instance.uiScripts.uiShowMoreWorldDomination.GetComponent<UIPanel>(), showInForeground: false);
	}

	private void ClearList(GameObject holder)
	{
		while (holder.transform.childCount > 0)
		{
			NGUITools.Destroy(holder.transform.GetChild(0).gameObject);
		}
	}
}
