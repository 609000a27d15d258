/// <summary>
/// A kind of supply and its levels; Levels[0] is level 1.
/// </summary>
public class SuppliesItemDefinition
{
	public int SuppliesId { get; set; }

	public SuppliesLevel[] Levels { get; set; }

	public int MaxLevel { get; set; }

	/// <summary>
	/// The supplies of this kind the upgrade from currentLevel takes (Levels[currentLevel] is the next level); 0 at
	/// MaxLevel.
	/// </summary>
	public int GetRequiredQuantity(int currentLevel)
	{
		return MaxLevel > currentLevel ? Levels[currentLevel].QuantityRequired : 0;
	}
}
