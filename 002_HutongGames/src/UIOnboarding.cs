using UnityEngine;

/// <summary>
/// A tutorial run by its PlayMaker machine; the machine's last step stores the "OnboardingCompleted" key.
/// </summary>
public class UIOnboarding : MonoBehaviour
{
	public static bool IsOnboardCompleted()
	{
		return PlayerPrefs.HasKey("OnboardingCompleted");
	}
}
