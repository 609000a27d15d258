/*
 * Reports block height as 140 plus one cell height per row.
 */
using UnityEngine;

public class UIGameEventPointsCategory : UIGameEventBlock
{
	public GameObject rowPrefab;

	public UIGridHeight grid;

	public override float BlockHeight => 140f + grid.transform.childCount * grid.cellHeight;
}
