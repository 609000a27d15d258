using UnityEngine;

/// <summary>
/// The recommended quest highlight, with the arrow that points at it.
/// </summary>
public class UIRecommendedQuest : MonoBehaviour
{
	public GameObject arrow;

	public void DeactivateArrow()
	{
		arrow.SetActive(false);
	}
}
