using UnityEngine;

/// <summary>
/// The menu that opens the city's buildings by type.
/// </summary>
public class UIMoreMenu : MonoBehaviour
{
	public UIPanel buildingView;

	/// <summary>
	/// The building type the building view shows.
	/// </summary>
	public int buildingType;

	/// <summary>
	/// Shows the building view for the type; in the foreground the current window stays visible under it.
	/// </summary>
	public void OpenBuildingView(int buildingType, bool showInForeground)
	{
		this.buildingType = buildingType;
		UIWindow.Show(buildingView, showInForeground);
	}
}
