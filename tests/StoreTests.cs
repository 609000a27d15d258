/*
 * Exercises in-app purchases through UnityPurchasing as driven by the tests and the scripted
 * server. The constructor signs in with a bare user and sets a product card prefab, a root with a
 * child price label, so the store grid can be read. StoreSells makes the store offer a product and
 * lists it as a game pack. StoreWithProducts then adds game items and lets IAPStoreManager pick
 * the products to load. Buy records each purchase outcome as a string in results. The tests cover
 * price loading, store start failure, paid and unpaid purchases, and the promo pack rotation.
 */
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : EngineTest
{
	private readonly GameManager manager;
	private readonly List<string> results = new List<string>();

	public StoreTests()
	{
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\"}}");
		manager = Add<GameManager>();
		Add<UIModal>();
		Add<MobileStore>();
		Add<UnityIAPStore>();
		GameObject card = new GameObject("card");
		new GameObject("price").AddComponent<UILabel>().transform.SetParent(card.transform, false);
		manager.uiScripts.store.products.productPrefab = card;
		// Running the loop lets the sign-in reply arrive before any test starts.
		EngineLoop.Run(0.3f);
	}

	private static void StoreSells(string id, string price, string currency, bool available = true)
	{
		// The last argument says whether the store offers the product; false lets a test include a
		// product the store no longer sells.
		UnityPurchasing.SetProduct(id, new ProductMetadata(price, id + " pack", string.Empty, currency, 0m), available);
		Game.Instance.GameStorePacks.Add(id);
	}

	/// <summary>
	/// A Google receipt as the store gives it: the payload is a JSON string holding the purchase data and its signature.
	/// </summary>
	private static string GoogleReceipt(string orderId)
	{
		string payload = JsonUtility.ToJson(new GooglePayload { json = "{\"orderId\":\"" + orderId + "\"}", signature = "sig-" + orderId });
		return JsonUtility.ToJson(new GoogleReceipt { Store = "GooglePlay", TransactionID = orderId, Payload = payload });
	}

	private void Buy(IAPStoreProduct product)
	{
		// The result text is the product id followed by paid and/or failed, for example "starter
		// paid".
		IAPStoreManager.Instance.PurchaseProduct(product, (paid, failed, bought, transaction) => results.Add(bought.ProductId + (paid ? " paid" : "") + (failed ? " failed" : "")));
	}

	private IAPStoreManager StoreWithProducts(params IAPStoreProduct[] packs)
	{
		IAPStoreManager store = Add<IAPStoreManager>();
		StoreSells("gold_small", "$4.99", "USD");
		StoreSells("starter", "$0.99", "USD");
		Game.Instance.InAppPurchaseStoreItems.AddRange(packs);
		store.GetGameProducts();
		return store;
	}

	[Fact]
	public void StorePricesReachTheGamePacksAndTheStoreView()
	{
		IAPStoreManager store = Add<IAPStoreManager>();
		StoreSells("gold_small", "$4.99", "USD");
		StoreSells("gold_big", "19.99 SAR", "USD");
		StoreSells("retired", "$1.99", "USD", false);
		IAPStoreProduct small = new IAPStoreProduct { ProductId = "gold_small" };
		IAPStoreProduct big = new IAPStoreProduct { ProductId = "gold_big" };
		IAPStoreProduct bought = new IAPStoreProduct { ProductId = "starter", IsAvailable = false };
		Game.Instance.InAppPurchaseStoreItems.AddRange(new[] { small, big, bought });

		store.GetGameProducts();
		// Only game items the store sells become game products. Here starter is marked unavailable
		// and is not sold, and retired is not among the game's items.
		Assert.Equal(new[] { "gold_small", "gold_big" }, Game.Instance.GameProducts.ConvertAll(p => p.productId));
		Assert.Equal("USD", store.currencyCode);

		bool loaded = false;
		store.LoadProducts(() => loaded = true);
		EngineLoop.Run(0.3f);
		Assert.True(loaded && store.ProductsLoadedFromStore);
		Assert.Equal("$4.99", small.Price);
		Assert.Equal("19.99 SAR", big.Price);
		Transform grid = manager.uiScripts.store.products.grid.transform;
		// There is one card per loaded product, named after its id, with the price in its label.
		Assert.Equal(2, grid.childCount);
		Assert.Equal("gold_big", grid.GetChild(1).name);
		Assert.Equal("19.99 SAR", grid.GetChild(1).GetComponentInChildren<UILabel>(true).text);

		// Right to left, the currency letters (in display order) come before the number.
		I2.Loc.LocalizationManager.CurrentLanguage = "Arabic";
		store.LoadProducts(null);
		EngineLoop.Run(0.3f);
		Assert.Equal("RAS 19.99", big.Price);
		Assert.Equal("$ 4.99", small.Price);
		// Reloading prices does not add cards for products already shown.
		Assert.Equal(2, grid.childCount);
	}

	[Fact]
	public void SignInAsksTheStoreForItsPacksAndTheStoreShowsTheirPrices()
	{
		Add<IAPStoreManager>();
		StoreSells("gold_small", "$4.99", "USD");
		Server.SetReply("connector.login", 200, "{\"user\":{\"id\":7,\"name\":\"Ana\"},\"storePacks\":[{\"id\":\"gold_small\",\"type\":0,\"unique\":false}]}");
		manager.InitGame();
		EngineLoop.Run(0.3f);
		Assert.Equal("$4.99", manager.uiScripts.store.products.grid.transform.GetChild(0).GetComponentInChildren<UILabel>(true).text);
	}

	[Fact]
	public void AFailedStoreStartHandsBackNoList()
	{
		UnityPurchasing.FailNextInitialize(InitializationFailureReason.PurchasingUnavailable);
		bool answered = false;
		List<IAPProduct> list = new List<IAPProduct>();
		MobileStore.Instance.RequestProductData(new[] { "gold_small" }, products =>
		{
			answered = true;
			list = products;
		});
		// The callback runs before RequestProductData returns, with a null list when the store
		// fails to start.
		Assert.True(answered);
		Assert.Null(list);
		Assert.False(UnityIAPStore.Instance.Initialized);
	}

	[Fact]
	public void AnUnpaidPurchaseFailsAndOffersTheUniquePackAgain()
	{
		IAPStoreProduct starter = new IAPStoreProduct { ProductId = "starter", IsUniqueOffer = true, IsAvailable = false };
		IAPStoreManager store = StoreWithProducts(starter);

		Buy(starter);
		Assert.Equal(new[] { "starter failed" }, results);
		// A failed payment makes the unique offer available again, and nothing is confirmed or
		// sent for validation.
		Assert.True(starter.IsAvailable);
		Assert.False(store.IsTransactionInProgress);
		Assert.Empty(UnityPurchasing.ConfirmedPurchases);
		Assert.Null(Server.LastRequest("purchase.validateAndroid"));
	}

	[Fact]
	public void APaidPurchaseIsValidatedByTheServerAndOnlyOneRunsAtATime()
	{
		IAPStoreProduct starter = new IAPStoreProduct { ProductId = "starter", IsUniqueOffer = true };
		IAPStoreProduct gold = new IAPStoreProduct { ProductId = "gold_small", IsUniqueOffer = true, IsAvailable = false };
		IAPStoreManager store = StoreWithProducts(starter, gold);
		UIWindow.Show(manager.uiWindows.store);

		UnityPurchasing.PayNextPurchase(GoogleReceipt("GPA.1"));
		Buy(starter);
		// While this purchase waits for payment, the second Buy is turned away without a result.
		Assert.True(store.IsTransactionInProgress);
		Buy(gold);
		Assert.True(gold.IsAvailable);
		Assert.Empty(results);

		EngineLoop.Run(0.3f);
		Assert.Equal(new[] { "starter paid" }, results);
		// A unique offer is no longer available once it has been paid for.
		Assert.False(starter.IsAvailable);
		Assert.Equal("starter", Assert.Single(UnityPurchasing.ConfirmedPurchases).definition.id);
		SimpleJson.JSONNode sent = SimpleJson.JSON.Parse(Server.LastRequest("purchase.validateAndroid").Message);
		// purchaseData and signature are unpacked from the receipt's payload, and price is the
		// store's price for starter.
		Assert.Equal("{\"orderId\":\"GPA.1\"}", ConvertJson.ToString(sent.GetValue("purchaseData")));
		Assert.Equal("sig-GPA.1", ConvertJson.ToString(sent.GetValue("signature")));
		Assert.Equal("$0.99", ConvertJson.ToString(sent.GetValue("price")));
		// A successful purchase closes the store window opened above.
		Assert.False(manager.uiWindows.store.gameObject.activeSelf);

		// The server refuses the next receipt: the purchase is reported invalid and stays unconfirmed.
		Server.SetReply("purchase.validateAndroid", 400, "{}");
		UnityPurchasing.PayNextPurchase(GoogleReceipt("GPA.2"));
		Buy(gold);
		EngineLoop.Run(0.3f);
		Assert.Equal("gold_small failed", results[1]);
		// There is still one confirmed purchase: the starter from before.
		Assert.Single(UnityPurchasing.ConfirmedPurchases);
		Assert.False(store.IsTransactionInProgress);
	}

	[Fact]
	public void EveryOtherStartShowsTheActivePromoPackAndRemembersTheNext()
	{
		PlayerPrefs.SetInt("OnboardingCompleted", 1);
		Add<BundleManager>();
		IAPStoreProductAssetBundle first = new IAPStoreProductAssetBundle { ProductId = "promo1", BundleName = "promo_first", Price = "$9.99" };
		IAPStoreProductAssetBundle second = new IAPStoreProductAssetBundle { ProductId = "promo2", BundleName = "promo_second", Price = "$2.99" };
		Game.Instance.InAppPurchaseStoreItems.AddRange(new IAPStoreProduct[] { first, new IAPStoreProduct { ProductId = "gold_small" }, second });
		UIPromoDisplay promo = manager.uiScripts.uiPromoDisplay;

		IAPStoreManager store = Add<IAPStoreManager>();
		store.LoadAssetBundles();
		EngineLoop.Run(5f);
		// On this first start no promo is shown. Only packs with asset bundles are kept, in list
		// order, and activePackId stays 0.
		Assert.False(promo.gameObject.activeSelf);
		Assert.Equal(new[] { first, second }, store.assetBundlePacks);
		Assert.True(BundleManager.Instance.IsBundleLoaded("promo_second"));
		Assert.Equal(0, PlayerPrefs.GetInt("activePackId"));

		// Calling Awake again starts the store as on the next launch.
		store.Awake();
		store.LoadAssetBundles();
		EngineLoop.Run(5f);
		Assert.True(promo.gameObject.activeSelf);
		Assert.Same(first, promo.Pack);
		Assert.Equal("$9.99", promo.price.text);
		// Showing pack 0 stores 1, the index of the next pack to show.
		Assert.Equal(1, PlayerPrefs.GetInt("activePackId"));

		// Shown at every start in display mode 2.
		UIModal.Instance.Hide(promo.gameObject);
		Game.Instance.PromosDisplayMode = 2;
		store.Awake();
		store.LoadAssetBundles();
		EngineLoop.Run(5f);
		Assert.Equal("promo_second", promo.BundleName);
		// With two packs, the next index after 1 wraps to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("activePackId"));
	}
}
