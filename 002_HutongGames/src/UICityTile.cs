using UnityEngine;

/// <summary>
/// A building tile of the city view, with its faction flag and free-upgrade button.
/// </summary>
public class UICityTile : MonoBehaviour
{
	public GameObject factionFlag;

	public UIButton freeUpgradeButton;
}
