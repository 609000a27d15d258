using UnityEngine;

/// <summary>
/// The store window: the product list and the details of the pack being bought.
/// </summary>
public class UIStore : MonoBehaviour
{
	public UIStoreProducts products;

	public UIWidget productDetails;
}
