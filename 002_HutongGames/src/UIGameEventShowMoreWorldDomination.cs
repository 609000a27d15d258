/*
 * Runs a shared details panel that lists either every contested region of the event or the scoring
 * rules for one category, using one grid and one scroll view. Each Display call clears the grid,
 * builds rows through AddRow, sets the title and cell height, and marks the panel filled.
 * Disabling the panel destroys the rows and clears that flag. Only DisplayRegions stores its
 * event, so a re-enable rebuilds the region view, never a requirements list.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIGameEventShowMoreWorldDomination : MonoBehaviour 
{
	public UIGridHeight table;
	public GameObject contestedRegionComponent;
	public GameObject pointsListing;
	public UIScrollView scrollView;
	public UILabel title;

	/// <summary>
	/// This matches each non-digit, so replacing the matches with nothing keeps only the digits:
	/// "Monster12" becomes "12".
	/// </summary>
	private static Regex digitsOnly = new Regex(@"[^\d]");

	private WorldDominationEvent m_activeEvent;
	private bool isFilled = false;

	void Awake()
	{
	}

	void OnEnable()
	{
		// isFilled stays true after either Display call, so a fill made right before enabling is not
		// redone here; the saved event is only replayed when the panel is re-enabled without a
		// fresh call.
		if (!isFilled && m_activeEvent != null)
		{
			DisplayRegions(m_activeEvent);
		}
		// The scroll goes back to its start on every open, whichever view is showing.
		scrollView.SetDragAmount(0f, 0f, false);
		scrollView.ResetPosition();
		scrollView.UpdatePosition();
		if (this.GetComponent<SpringPanel>() != null)
		{
			this.GetComponent<SpringPanel>().enabled = true;
		}
	}

	private void ClearList(GameObject holder)
	{
		while (holder.transform.childCount > 0) 
		{
			NGUITools.Destroy(holder.transform.GetChild(0).gameObject);
		}
	}

	/// <summary>
	/// Rows stretch to the scroll view's width minus anchorsValue on each side. Region rows pass 0
	/// for full width, and requirement rows use the default 50.
	/// </summary>
	private GameObject AddRow(GameObject parent, GameObject prefab, int anchorsValue = 50)
	{
		GameObject item = NGUITools.AddChild(parent, prefab);
		UIWidget _widget = item.GetComponent<UIWidget>();
		
		_widget.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
		_widget.leftAnchor.target = scrollView.transform;
		_widget.rightAnchor.target = scrollView.transform;
		_widget.leftAnchor.absolute = anchorsValue;
		_widget.rightAnchor.absolute = -anchorsValue;
		_widget.ResetAndUpdateAnchors();
		
		return item;
	}

	public void DisplayRegions(WorldDominationEvent activeEvent)
	{
		ClearList(table.gameObject);

		m_activeEvent = activeEvent;
		isFilled = true;

		foreach (Region region in Game.Instance.RegionsWorldDomination)
		{
			if (region.IsContested())
			{
				GameObject obj = AddRow(
					table.gameObject,
					contestedRegionComponent,
					0);
				obj.GetComponent<UIGameEventRegionIsContested>().SetVisuals(region, activeEvent);
			}
		}

		title.text = I2.Loc.ScriptLocalization.FlagsEventTabWarStatusSectionTitle;
		table.cellHeight = 100;
		table.Reposition();
	}

	public void DisplayRequirements(string key, WorldDominationEvent activeEvent)
	{
		isFilled = true;
		ClearList(table.gameObject);
		List<string> list = new List<string>();
		// An unknown key leaves the grid empty but still sets the title.
		if (activeEvent.RequirementCategory.TryGetValue(key, out list))
		{
			foreach (string point in list)
			{
				GameObject obj = AddRow(
				    table.gameObject, 
				    pointsListing);
				UIGameEventPointListing comp = obj.GetComponent<UIGameEventPointListing>();
				
				// Points are the requirement's value times its required amount, so 5 per unit with
				// an amount of 10 shows 50.
				float points = activeEvent.Requirements.GetOrDefault(point) * activeEvent.RequirementsAmount.GetOrDefault(point);

				string name;
				// Monster entries take their level from the key's digits; other entries use an
				// "Event"-prefixed localisation key with the amount filled in.
				if (point.Contains("Monster"))
				{
					name = I2.Loc.ScriptLocalization.Get("EventDefeatMonster").Replace("{Lvl}", digitsOnly.Replace(point, string.Empty));
				}
				else
				{
					name = I2.Loc.ScriptLocalization.Get("Event"+Utils.UppercaseFirst(point)).Replace("{Amount}", Utils.FormatNumber(activeEvent.RequirementsAmount.GetOrDefault(point)));
				}

				comp.SetDirect(name, points, activeEvent);
			}
		}

		
		title.text = I2.Loc.ScriptLocalization.HowToScorePoints;
		table.cellHeight = 50;
		table.Reposition();
	}

	void OnDisable()
	{
		// Rows are destroyed on close, so the next open never shows stale entries.
		while (table.transform.childCount > 0) 
		{
			NGUITools.Destroy(table.transform.GetChild(0).gameObject);
		}

		isFilled = false;
	}
}
