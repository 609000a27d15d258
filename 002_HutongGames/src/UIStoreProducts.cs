using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store's product list: a card per available pack, named after it and showing its price.
/// </summary>
public class UIStoreProducts : MonoBehaviour
{
	public UIGrid grid;

	public GameObject productPrefab;

	/// <summary>
	/// Rebuilds the cards from the game's store packs, then lays them out on the next frame.
	/// </summary>
	public IEnumerator IUpdateView()
	{
		List<GameObject> oldCards = new List<GameObject>();
		foreach (Transform card in grid.transform)
			oldCards.Add(card.gameObject);
		foreach (GameObject card in oldCards)
			NGUITools.Destroy(card);
		foreach (IAPStoreProduct product in Game.Instance.InAppPurchaseStoreItems)
		{
			if (!product.IsAvailable)
				continue;
			GameObject card = NGUITools.AddChild(grid.gameObject, productPrefab);
			card.name = product.ProductId;
			card.GetComponentInChildren<UILabel>(true).text = product.Price;
		}
		yield return null;
		grid.Reposition();
	}
}
