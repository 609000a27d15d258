using UnityEngine;

/// <summary>
/// Ends the onboarding early, for a player who brought a game that is past it.
/// </summary>
public static class SkipOnboarding
{
	/// <summary>
	/// Marks the onboarding completed and hides any onboarding on screen.
	/// </summary>
	public static void CloseOnboarding()
	{
		PlayerPrefs.SetInt("OnboardingCompleted", 1);
		foreach (UIOnboarding onboarding in Object.FindObjectsOfType<UIOnboarding>())
			NGUITools.SetActive(onboarding.gameObject, false);
	}
}
