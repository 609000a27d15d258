using System.Collections.Generic;

/// <summary>
/// The game's items.
/// </summary>
public class ItemsManager
{
	public List<Item> Items = new List<Item>();

	/// <summary>
	/// The item with the id, or null when the game has none.
	/// </summary>
	public Item GetItem(string itemId)
	{
		return Items.Find(item => item.Id == itemId);
	}
}
