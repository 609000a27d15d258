using System.Collections.Generic;

/// <summary>
/// The game's item catalogue.
/// </summary>
public class ItemsManager
{
	public List<Item> AllItems { get; set; } = new List<Item>();

	public Item GetItem(string itemId)
	{
		return AllItems.Find(item => item.Id == itemId);
	}
}
