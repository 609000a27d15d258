using SimpleJson;

/// <summary>
/// A promo pack whose art comes in an asset bundle.
/// </summary>
public class IAPStoreProductAssetBundle : IAPStoreProduct
{
	public IAPStoreProductAssetBundle()
	{
	}

	/// <summary>
	/// Reads the server's pack and its "bundle" name.
	/// </summary>
	public IAPStoreProductAssetBundle(JSONNode json) : base(json)
	{
		BundleName = ConvertJson.ToString(json.GetValue("bundle"));
	}

	public string BundleName { get; set; }
}
