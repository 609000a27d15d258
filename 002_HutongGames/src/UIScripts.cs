using System;

/// <summary>
/// The scene's UI scripts that other scripts reach through GameManager.
/// </summary>
[Serializable]
public class UIScripts
{
	public UIOnboardingHolder uiOnboardingHolder;

	public UIMoreWindows uiMoreWindows;

	public UIWorldMap uiWorldMap;
}
