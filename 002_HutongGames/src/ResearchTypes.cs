/// <summary>
/// The research kinds, each named Category_Name.
/// </summary>
public static class ResearchTypes
{
	public enum Type
	{
		NONE,
		Supply_UnlockSupplySlot,
		Supply_UnlockSupplySlot2
	}

	/// <summary>
	/// The category part of the kind's name.
	/// </summary>
	public static string GetCategoryString(Type type)
	{
		string name = type.ToString();
		int end = name.IndexOf('_');
		return end < 0 ? name : name.Substring(0, end);
	}
}
