using UnityEngine;

/// <summary>
/// The popup that offers a promo pack, with the art of its asset bundle and the pack's price.
/// </summary>
public class UIPromoDisplay : MonoBehaviour
{
	public UILabel price;

	public IAPStoreProductAssetBundle Pack { get; private set; }

	public string BundleName { get; private set; }

	/// <summary>
	/// Shows the pack on top of the open modals.
	/// </summary>
	public void ShowPromoPack(string bundleName, IAPStoreProductAssetBundle pack)
	{
		BundleName = bundleName;
		Pack = pack;
		price.text = pack.Price;
		UIModal.Instance.Show(gameObject, 0f, true);
	}
}
