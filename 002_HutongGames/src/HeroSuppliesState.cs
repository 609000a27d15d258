using System.Collections.Generic;

/// <summary>
/// The hero's supplies: the ones owned and the ones in slots, and the one being upgraded.
/// </summary>
public class HeroSuppliesState
{
	public List<SuppliesItemState> CurrentSuppliesItems { get; set; } = new List<SuppliesItemState>();

	public SuppliesItemState UpgradingItem { get; set; }
}
