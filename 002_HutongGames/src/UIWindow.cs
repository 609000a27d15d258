using UnityEngine;

/// <summary>
/// Shows and hides the game's window panels and keeps the history of shown panels, the last being the current one.
/// </summary>
public class UIWindow : MonoBehaviour
{
	public static BetterList<UIPanel> mHistory = new BetterList<UIPanel>();

	private static UIPanel Current
	{
		get { return mHistory.size > 0 ? mHistory[mHistory.size - 1] : null; }
	}

	public static void Show(UIPanel panel)
	{
		Show(panel, false);
	}

	/// <summary>
	/// Shows the panel as the current window; in the foreground the window under it stays visible.
	/// </summary>
	public static void Show(UIPanel panel, bool showInForeground)
	{
		UIPanel current = Current;
		if (panel == null || panel == current)
			return;
		if (current != null && !showInForeground)
			NGUITools.SetActive(current.gameObject, false);
		mHistory.Remove(panel);
		mHistory.Add(panel);
		NGUITools.SetActive(panel.gameObject, true);
	}

	public static void ShowClean()
	{
		ShowClean(null, false);
	}

	public static void ShowClean(UIPanel panel)
	{
		ShowClean(panel, false);
	}

	/// <summary>
	/// Hides every window in the history, then shows the panel (if any) alone. The history stays for GoBack.
	/// </summary>
	public static void ShowClean(UIPanel panel, bool immediate)
	{
		foreach (UIPanel shown in mHistory)
		{
			if (shown != null)
				NGUITools.SetActive(shown.gameObject, false);
		}
		mHistory.Remove(panel);
		Show(panel, true);
	}

	/// <summary>
	/// Hides the panel and drops it from the history; the window under it becomes current again.
	/// </summary>
	public static void Hide(UIPanel panel)
	{
		if (panel == null)
			return;
		bool wasCurrent = panel == Current;
		NGUITools.SetActive(panel.gameObject, false);
		mHistory.Remove(panel);
		if (wasCurrent && Current != null)
			NGUITools.SetActive(Current.gameObject, true);
	}

	public static void GoBack()
	{
		Hide(Current);
	}

	public static void CloseAll()
	{
		foreach (UIPanel shown in mHistory)
		{
			if (shown != null)
				NGUITools.SetActive(shown.gameObject, false);
		}
		mHistory.Clear();
	}
}
