/// <summary>
/// A promo pack whose art comes in an asset bundle.
/// </summary>
public class IAPStoreProductAssetBundle : IAPStoreProduct
{
	public string BundleName { get; set; }
}
