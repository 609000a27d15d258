using UnityEngine;

/// <summary>
/// The kingdom map: finds its tiles by grid position and scrolls its view to them.
/// </summary>
public class KingdomGridHandler : Singleton<KingdomGridHandler>
{
	public UIScrollView scrollView;

	/// <summary>
	/// The shown tile at the grid position; null when none is.
	/// </summary>
	public WorldTile GetWorldTile(Vector2 gridPosition)
	{
		foreach (WorldTile tile in GetComponentsInChildren<WorldTile>())
		{
			if (tile.GetGridPosition() == gridPosition)
				return tile;
		}
		return null;
	}

	/// <summary>
	/// Scrolls the view so that the tile at the grid position sits in its centre.
	/// </summary>
	public void CenterGridPosition(Vector2 gridPosition)
	{
		WorldTile tile = GetWorldTile(gridPosition);
		if (tile == null)
			return;
		Vector3 target = scrollView.transform.InverseTransformPoint(tile.transform.position);
		Vector4 clip = scrollView.panel.finalClipRegion;
		scrollView.MoveRelative(new Vector3(clip.x - target.x, clip.y - target.y, 0f));
	}
}
