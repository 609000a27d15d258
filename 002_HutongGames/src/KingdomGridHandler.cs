using UnityEngine;

/// <summary>
/// The kingdom map's tile grid inside its scroll view.
/// </summary>
public class KingdomGridHandler : Singleton<KingdomGridHandler>
{
	public UIScrollView scrollView;

	public UIGrid grid;

	/// <summary>
	/// Moves the map so the tile at the grid position sits at the centre of the view.
	/// </summary>
	public void CenterGridPosition(Vector2 gridPosition)
	{
		Vector4 clip = scrollView.panel.finalClipRegion;
		scrollView.MoveRelative(new Vector3(clip.x - gridPosition.x * grid.cellWidth, clip.y + gridPosition.y * grid.cellHeight, 0f));
	}
}
