using UnityEngine;

/// <summary>
/// An entry of the research list, for one research kind, with the indicator that shows it can be started.
/// </summary>
public class UIResearchItem : MonoBehaviour
{
	public ResearchTypes.Type researchType;

	public GameObject availableIndicator;
}
