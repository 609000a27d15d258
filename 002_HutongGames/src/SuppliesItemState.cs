using System.Linq;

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
