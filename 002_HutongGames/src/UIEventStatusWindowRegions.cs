/*
 * Fills a status block with the world-domination regions one faction holds. It sets the side label
 * and destroys the old rows, then adds one row per matching region, each placed below the previous
 * one by SetLayout through a running height, before the grid repositions them.
 */
using UnityEngine;

public class UIEventStatusWindowRegions : UIGameEventBlock
{
	public UILabel regionsSide;
	public UIGrid grid;
	public GameObject regionItem;

	public void SetRegions(WorldDominationEvent eventActive, Faction side)
	{
		regionsSide.text = Game.Instance.GetFactionName(eventActive,side);
		ClearList(grid.gameObject);
		// Corner 2 is the top-right, so the rows start at the widget's top edge.
		float next = GetComponent<UIWidget>().localCorners[2].y;

		foreach(var region in Game.Instance.RegionsWorldDomination)
		{
			if(region.Side == side)
			{
				var creator = AddAnchoredChild(regionItem,ref next).GetComponent<UIRegionsItemListing>();
				creator.Set(region.Side == Faction.Faction1 ? "realm1" : "realm2",region.Name,region.BonusAmount+"% "+I2.Loc.ScriptLocalization.Get(Bonuses.Names[(int)region.BonusType]));
			}
		}
		grid.Reposition();	
	}
	
	private void ClearList(GameObject holder)
	{		
		while(holder.transform.childCount > 0)
		{
			NGUITools.Destroy(holder.transform.GetChild(0).gameObject);
		}
	}

	public GameObject AddAnchoredChild(GameObject child, ref float lastHeight)
	{
		var newChild = NGUITools.AddChild(grid.gameObject, child);
		var block = newChild.GetComponent<UIGameEventBlock>();
		block.SetLayout(this.transform, ref lastHeight);
		return newChild;
	}
}
