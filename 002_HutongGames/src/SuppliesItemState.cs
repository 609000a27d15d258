using System.Linq;
using SimpleJson;

/// <summary>
/// The player's supplies of one kind: their level and count, or one of them in a hero slot until FinishAt (Unix
/// milliseconds; below 0 when not running).
/// </summary>
public class SuppliesItemState
{
	public int SuppliesId { get; set; }

	public int CurrentLevel { get; set; }

	public int ItemsOwned { get; set; }

	public bool IsEquipped { get; set; }

	public int SlotId { get; set; }

	public long FinishAt { get; set; }

	public SuppliesItemState()
	{
	}

	/// <summary>
	/// Reads the server's {"id", "level", "owned", "equipped", "slot", "finishAt"}.
	/// </summary>
	public SuppliesItemState(JSONNode json)
	{
		SuppliesId = ConvertJson.ToInt32(json.GetValue("id"));
		CurrentLevel = ConvertJson.ToInt32(json.GetValue("level"));
		ItemsOwned = ConvertJson.ToInt32(json.GetValue("owned"));
		IsEquipped = json["equipped"].AsBool;
		SlotId = ConvertJson.ToInt32(json.GetValue("slot"));
		FinishAt = ConvertJson.ToInt64(json.GetValue("finishAt"));
	}

	/// <summary>
	/// The player owns more than the next level requires.
	/// </summary>
	public bool IsUpgradeAvailable
	{
		get
		{
			int requiredItems = GetItemDefinition().GetRequiredQuantity(CurrentLevel);
			return requiredItems > 0 && ItemsOwned > requiredItems;
		}
	}

	public SuppliesItemDefinition GetItemDefinition()
	{
		return Game.Instance.AvailableSuppliesItems.First(x => x.SuppliesId == SuppliesId);
	}
}
