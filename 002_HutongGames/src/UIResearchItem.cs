using UnityEngine;

/// <summary>
/// A research of the research list, with the indicator that shows it can be started.
/// </summary>
public class UIResearchItem : MonoBehaviour
{
	public GameObject availableIndicator;
}
