using UnityEngine;

/// <summary>
/// An onboarding tutorial; whether the player has completed the onboarding is kept in PlayerPrefs.
/// </summary>
public class UIOnboarding : MonoBehaviour
{
	public static bool IsOnboardCompleted()
	{
		return PlayerPrefs.GetInt("OnboardingCompleted", 0) == 1;
	}
}
