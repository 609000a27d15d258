using System;
using UnityEngine;

/// <summary>
/// The panels of the "more" menu's windows.
/// </summary>
[Serializable]
public class UIMoreWindowsPanels
{
	public GameObject connectivity;
}
