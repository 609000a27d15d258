using UnityEngine;

/// <summary>
/// An entry of the research list, for one research kind.
/// </summary>
public class UIResearchItem : MonoBehaviour
{
	public ResearchTypes.Type researchType;
}
