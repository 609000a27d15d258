/// <summary>
/// The item kinds: the card category of an item and the names of the resource categories.
/// </summary>
public class ItemsHandler
{
	public enum ItemCategory
	{
		Special
	}

	/// <summary>
	/// The category names under which the game's items are kept (ItemsManager's keys).
	/// </summary>
	public enum ItemCategoryTypeNames
	{
		lordXp,
		bookmarkSlots,
		heroStamina
	}
}
