using System.Collections.Generic;
using System.Linq;
using SimpleJson;

/// <summary>
/// The game's items, kept under their category names ("lordXp", "bookmarkSlots", ...): the player's own
/// (owned amount above zero) and the store's (with a gold price).
/// </summary>
public class ItemsManager
{
	public Dictionary<string, List<Item>> Categories = new Dictionary<string, List<Item>>();

	public ItemsManager()
	{
	}

	/// <summary>
	/// Reads the server's catalogue: [{"id", "category", "owned", "goldCost", and what the item's class reads}], each
	/// kept under its category.
	/// </summary>
	public ItemsManager(JSONArray items)
	{
		foreach (JSONNode json in items)
		{
			Item item = ReadItem(json);
			item.Id = ConvertJson.ToString(json.GetValue("id"));
			item.Amount = ConvertJson.ToInt32(json.GetValue("owned"));
			item.GoldCost = ConvertJson.ToUInt32(json.GetValue("goldCost"));
			Categories.GetOrInsertNew(ConvertJson.ToString(json.GetValue("category"))).Add(item);
		}
	}

	/// <summary>
	/// The item of the class its category names; a resource item (lordXp, bookmarkSlots, heroStamina, ...) otherwise.
	/// </summary>
	private static Item ReadItem(JSONNode json)
	{
		switch (ConvertJson.ToString(json.GetValue("category")))
		{
			case "changeName":
				return new ItemChangeName(json);
			case "changeFaction":
				return new ItemChangeFaction(json);
			case "equipHeroPreset":
				return new ItemEquipHeroPreset(json);
			case "refreshQuests":
				return new ItemRefreshQuests(json);
			case "resetHeroPreset":
				return new ItemResetHeroPreset(json);
			case "resetMarchPreset":
				return new ItemResetMarchPreset(json);
			default:
				return new ItemLordXp(json);
		}
	}

	public Item GetItem(string itemId)
	{
		return Categories.Values.SelectMany((List<Item> items) => items).FirstOrDefault((Item x) => x.Id == itemId);
	}

	public List<Item> GetMyItems(string category)
	{
		return Category(category).FindAll((Item x) => x.Amount > 0);
	}

	public List<Item> GetStoreItems(string category)
	{
		return Category(category).FindAll((Item x) => x.GoldCost > 0);
	}

	/// <summary>
	/// How much of the category's resource the gold buys from the store, spending it first on the items that
	/// give the most for their price.
	/// </summary>
	public uint GetResourceItemsForGold(string category, uint gold)
	{
		uint quantity = 0u;
		foreach (Item item in GetStoreItems(category).OrderByDescending((Item x) => (double)x.Quantity / x.GoldCost))
		{
			uint count = gold / item.GoldCost;
			quantity += count * item.Quantity;
			gold -= count * item.GoldCost;
		}
		return quantity;
	}

	private List<Item> Category(string category)
	{
		List<Item> items;
		return Categories.TryGetValue(category, out items) ? items : new List<Item>();
	}
}
