using SimpleJson;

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

	public IAPStoreProduct()
	{
	}

	/// <summary>
	/// Reads the server's {"id", "type": PackType number, "unique"}.
	/// </summary>
	public IAPStoreProduct(JSONNode json)
	{
		ProductId = ConvertJson.ToString(json.GetValue("id"));
		Type = (PackType)ConvertJson.ToInt32(json.GetValue("type"));
		IsUniqueOffer = json["unique"].AsBool;
	}

	/// <summary>
	/// The server's pack; one with a "bundle" is a promo pack from that asset bundle.
	/// </summary>
	public static IAPStoreProduct Read(JSONNode json)
	{
		return json.ContainsKey("bundle") ? new IAPStoreProductAssetBundle(json) : new IAPStoreProduct(json);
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
