using System;
using UnityEngine;

/// <summary>
/// Scene objects that scripts reach through GameManager.
/// </summary>
[Serializable]
public class UIComponents
{
	public GameObject highlightRecommendedQuest;

	public GameObject uiModalHolder;

	public GameObject uiBlocker;
}
