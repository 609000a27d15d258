/// <summary>
/// A pack of the game's store, with the price the store reported for it.
/// </summary>
public class IAPStoreProduct
{
	public enum PackType
	{
		Consumable,
		Subscription
	}

	public string ProductId { get; set; }

	public string Price { get; set; }

	public PackType Type { get; set; }

	/// <summary>
	/// A unique offer can be bought once; it is unavailable while bought.
	/// </summary>
	public bool IsUniqueOffer { get; set; }

	public bool IsAvailable { get; set; } = true;
}
