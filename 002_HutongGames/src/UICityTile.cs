using UnityEngine;

/// <summary>
/// A building tile of the city, with its faction flag and its free upgrade button.
/// </summary>
public class UICityTile : MonoBehaviour
{
	public GameObject factionFlag;

	public UIButton freeUpgradeButton;
}
