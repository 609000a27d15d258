using I2.Loc;
using UnityEngine;

/// <summary>
/// Lists a supply's level details, the current level beside the next.
/// </summary>
public class UIHeroSuppliesListing : MonoBehaviour
{
	/// <summary>
	/// Fills the grid with a row per detail from startIndex on (upgrade time, silver, supplies needed), rows offset
	/// apart; a row's labels, in order, get the detail's name, the current level's value and the next level's.
	/// </summary>
	public static void SetUpDetails(UIGrid grid, GameObject detailPrefab, SuppliesItemDefinition definition, SuppliesLevel currentLevel, SuppliesLevel nextLevel, int offset, int startIndex)
	{
		string[,] details =
		{
			{ ScriptLocalization.RealTime, Utils.FormatTime(currentLevel.UpgradeTime), Utils.FormatTime(nextLevel.UpgradeTime) },
			{ ScriptLocalization.Get("Silver"), Utils.FormatNumberKilo(currentLevel.SilverCost), Utils.FormatNumberKilo(nextLevel.SilverCost) },
			{ ScriptLocalization.Get("SupplyItem" + definition.SuppliesId), Utils.FormatNumber((long)currentLevel.QuantityRequired), Utils.FormatNumber((long)nextLevel.QuantityRequired) }
		};
		Utils.ClearChildren(grid.transform);
		grid.cellHeight = offset;
		for (int i = startIndex; i < details.GetLength(0); i++)
		{
			UILabel[] labels = NGUITools.AddChild(grid.gameObject, detailPrefab).GetComponentsInChildren<UILabel>(true);
			for (int j = 0; j < labels.Length && j < 3; j++)
				labels[j].text = details[i, j];
		}
		grid.Reposition();
	}
}
