/// <summary>
/// The researches by id; each type's name is "Category_Research".
/// </summary>
public static class ResearchTypes
{
	public enum Type
	{
		NONE = 0,
		Supply_UnlockSupplySlot = 1,
		Supply_UnlockSupplySlot2 = 2
	}

	/// <summary>
	/// The research names by type id.
	/// </summary>
	public static string[] names = { "None", "Unlock Supply Slot", "Unlock Supply Slot 2" };

	/// <summary>
	/// The category a research sits under: "Supply" for Supply_UnlockSupplySlot.
	/// </summary>
	public static string GetCategoryString(Type type)
	{
		return type.ToString().Split('_')[0];
	}
}
