using UnityEngine;

/// <summary>
/// The window of supply categories that a hero supply slot is filled from.
/// </summary>
public class UIHeroCategorySuppliesWindow : MonoBehaviour
{
	/// <summary>
	/// The slot the categories are shown for.
	/// </summary>
	public int slotIndex;

	/// <summary>
	/// A supply picked from the categories goes into the slot.
	/// </summary>
	public bool equipToSlot;

	/// <summary>
	/// Shows the window for the slot; in the foreground the window under it stays visible.
	/// </summary>
	public void ShowCategories(int slotIndex, bool equipToSlot, bool showInForeground)
	{
		this.slotIndex = slotIndex;
		this.equipToSlot = equipToSlot;
		UIWindow.Show(GetComponent<UIPanel>(), showInForeground);
	}
}
