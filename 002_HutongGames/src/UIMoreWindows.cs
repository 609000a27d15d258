using UnityEngine;

/// <summary>
/// The windows opened from the "more" menu.
/// </summary>
public class UIMoreWindows : MonoBehaviour
{
	public UIMoreWindowsPanels windows;
}
