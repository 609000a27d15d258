/*
 * Keeps store prices and in-app purchases in step with the game's product data. GetGameProducts
 * asks MobileStore for prices and stores them on Game.Instance. The ILoadProducts coroutine waits
 * for that data, copies the prices onto the matching store items, then loads promo asset bundles
 * and refreshes the store view. A PlayerPrefs launch counter, bumped in Awake, decides on which
 * launches one rotating bundle pack is shown as a popup. PurchaseProduct allows one transaction at
 * a time, holding the callback and product in fields until purchaseFailed or purchaseSuccess
 * resolves them.
 */
using Facebook.Unity;
using I2.Loc;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class IAPStoreManager : MonoBehaviour
{
    /// <summary>
    /// Classified by the StoresExtensions methods at the end of this file.
    /// </summary>
    public enum Stores
    {
        GoogleIOS = 0,
        OneStore = 1, //KOREEA
        NAVER = 2, //KOREEA
        GoogleKoreea = 3 //KOREEA
    }

    /// <summary>
    /// Assigned in Awake; the last instance to wake is the one returned.
    /// </summary>
    public static IAPStoreManager Instance = null;

    public List<IAPStoreProductAssetBundle> assetBundlePacks = new List<IAPStoreProductAssetBundle>();

    public string currencyCode = string.Empty;
    private Action<bool, bool, IAPStoreProduct, IAPTransaction> m_PurchaseCallback;
    private IAPStoreProduct m_ProductAwaitingPurchase;
    private bool m_IsTransactionInProgress;
    private bool m_ProductsLoadedFromStore;
    /// <summary>
    /// Created by SetUpDeployStore and held statically, so it outlives any single manager instance.
    /// </summary>
    private static FacebookBridge facebookIAP;

    /// <summary>
    /// Counts launches in PlayerPrefs. On the first run both keys start at 0, and each call then
    /// adds one, so the first launch stores 1 and the second stores 2. ILoadAssetBundles treats
    /// even values as show time.
    /// </summary>
    private void HandleAssetBundles()
    {
        bool hasSavedBefore = PlayerPrefs.HasKey("showAssetBundlePack");
        if (hasSavedBefore == false)
        {
            PlayerPrefs.SetInt("showAssetBundlePack", 0);
            PlayerPrefs.Save();
        }

        if (hasSavedBefore == false)
        {
            PlayerPrefs.SetInt("activePackId", 0); // set to 0 since it's first time we save
            PlayerPrefs.Save();
        }

        int valueInt = PlayerPrefs.GetInt("showAssetBundlePack");
        valueInt++;
        PlayerPrefs.SetInt("showAssetBundlePack", valueInt);
        PlayerPrefs.Save();
    }

    #region PrivateMethods

    public void LoadProducts(Action callback, bool shouldValidateTransaction = true)
    {
        StartCoroutine(ILoadProducts(callback, shouldValidateTransaction));
    }

    public IEnumerator ILoadProducts(Action callback, bool shouldValidateTransaction = true)
    {
        // Polls every frame until GetGameProducts has stored a non-empty list; a null or empty
        // reply keeps this loop waiting.
        while (Game.Instance.GameProducts.Count == 0)
        {
            yield return null;
        }
        // Held false while prices are copied, so ProductsLoadedFromStore reports false during the
        // update.
        m_ProductsLoadedFromStore = false;

        string[] storeProductIds = new string[Game.Instance.InAppPurchaseStoreItems.Count];
        int i = 0;
        string storeProductIdsDesc = string.Empty;
        foreach (IAPStoreProduct p in Game.Instance.InAppPurchaseStoreItems)
        {
            storeProductIds[i++] = p.ProductId;
            storeProductIdsDesc = storeProductIdsDesc + p.ProductId + " ";
        }
        Debug.Log("[IAP] List of products backend ids: " + storeProductIdsDesc);

        bool to_set_currency = false;
        foreach (IAPProduct p in Game.Instance.GameProducts)
        {
            foreach (IAPStoreProduct spp in Game.Instance.InAppPurchaseStoreItems)
            {
                // Each store item takes the price of the game product with the same id; store
                // items with no match keep their old price.
                if (spp.ProductId == p.productId)
                {
                    if (to_set_currency)
                    {
                        spp.Price = p.price;
                        spp.Price = spp.Price + " " + p.currencyCode;
                    }
                    else if (LocalizationManager.IsRight2Left)
                    {
                        // For right-to-left languages the price is split into digits and other
                        // characters. For example "$1,299.00" gives clean_price "1299.00", because
                        // the comma is removed too, and the remaining "$," gets the RTL fix and is
                        // placed in front.
                        string clean_price = Regex.Replace(p.price, "[^0-9.]", "").Trim(); // clean price contains only numeric chars
                        string curr_letters = LocalizationManager.ApplyRTLfix(Regex.Replace(p.price, "[0-9.]", "").Trim());
                        spp.Price = curr_letters + " " + clean_price;
                    }
                    else
                    {
                        spp.Price = p.price; // no faill-over
                    }
                }
            }
        }

        // Promo bundles load only after onboarding is complete.
        if (UIOnboarding.IsOnboardCompleted())
        {
            LoadAssetBundles();
        }

        // Set before the callback runs, so the callback already sees prices as loaded.
        m_ProductsLoadedFromStore = true;
        if (callback != null)
        {
            callback();
        }
        StartCoroutine(GameManager.Instance.uiScripts.store.products.IUpdateView());
    }

    public void LoadAssetBundles()
    {
        // The try covers only the StartCoroutine call and the coroutine's first step; exceptions
        // thrown after a later resume do not reach this catch.
        try
        {
            StartCoroutine(ILoadAssetBundles());
        }
        catch {
            Debug.LogError("problem --- loading asset bundle");
        }
    }

    public IEnumerator ILoadAssetBundles()
    {
        //wait for popups to appear and THEN display asset bundle pack after a couple seconds
        yield return new WaitForSeconds(2);

        int value = PlayerPrefs.GetInt("showAssetBundlePack");
        int activePack = PlayerPrefs.GetInt("activePackId");

        bool isShowTime = false;
        // Display mode 2 shows a pack on every launch; otherwise only launches with an even
        // counter do.
        if (Game.Instance.PromosDisplayMode == 2)
        {
            isShowTime = true;
        }
        else
        {
            isShowTime = (value % 2 == 0);
        }

        while (BundleManager.Instance.isReady == false)
        {
            yield return null;
        }

        // Rebuilt from scratch each time, so packs from an earlier load do not linger.
        assetBundlePacks = new List<IAPStoreProductAssetBundle>();

        List<IAPStoreProduct> bundles = Game.Instance.InAppPurchaseStoreItems.FindAll(x => x is IAPStoreProductAssetBundle == true);

        for (int i = 0; i < bundles.Count; i++)
        {
            // Bundles load one after another, a second apart. Only the one at index activePack
            // becomes a popup, and only at show time.
            yield return new WaitForSeconds(1);
            yield return StartCoroutine(ILoadIndividualAsset(bundles[i] as IAPStoreProductAssetBundle, i == activePack && isShowTime));
        }

        //look what is the newer pack now
        int nextPack;
        // Rotates through the packs. With 3 bundles and activePack 2, next is 0. If fewer bundles
        // exist than activePack, no popup was shown, and the modulo brings the index back into
        // range.
        if (bundles.Count > 0)
            nextPack = (activePack + 1) % bundles.Count;
        else
            nextPack = 0;

        // The rotation moves on only when a pack was due to be shown, so a skipped launch keeps
        // the same pack for the next turn.
        if (isShowTime == true)
        {
            PlayerPrefs.SetInt("activePackId", nextPack);
            PlayerPrefs.Save();
        }
        yield return new WaitForEndOfFrame();
    }

    private IEnumerator HideDailyRewardsWindow()
    {
        yield return new WaitForEndOfFrame();
        NGUITools.SetActive(GameManager.Instance.uiWindows.dailyRewardsModal.cachedGameObject, false);
        // TRICK : daily rewards window is loaded with active false from start in GameManager --- need to self hide!
    }

    public IEnumerator ILoadIndividualAsset(IAPStoreProductAssetBundle sp, bool willDisplayAsPopup)
    {
        // An item without a bundle name is skipped and is never added to assetBundlePacks.
        if (string.IsNullOrEmpty(sp.BundleName))
        {
            Debug.LogError("No asset bunde name defined");
            yield break;
        }

        BundleManager.Instance.LoadBundle(sp.BundleName);

        // Waits frame by frame until the bundle requested above reports loaded.
        while (BundleManager.Instance.IsBundleLoaded(sp.BundleName) == false)
        {
            yield return null;
        }

        if (willDisplayAsPopup == true)
        {
            GameManager.Instance.uiScripts.uiPromoDisplay.ShowPromoPack(sp.BundleName, sp);
        }

        // Guards against adding the same item twice.
        if(assetBundlePacks.Contains(sp) == false)
            assetBundlePacks.Add(sp);
    }

    #endregion PrivateMethods

    #region PublicMethods

    /// <summary>
    /// Tells if product prices have been loaded from the store.
    /// </summary>
    public bool ProductsLoadedFromStore
    {
        get
        {
            return m_ProductsLoadedFromStore;
        }
    }

    /// <summary>
    /// Tells if a transaction is being processed. During this time no other
    /// transaction can be initiated.
    /// </summary>
    /// <returns>True if transaction is in progress, otherwise returns false.</returns>
    public bool IsTransactionInProgress
    {
        get
        {
            return m_IsTransactionInProgress;
        }
    }

    #endregion PublicMethods

    public void Awake()
    {
        Instance = this;
        HandleAssetBundles();
    }

    public static void SetUpDeployStore()
    {
		//Facebook
		facebookIAP = new FacebookBridge();
    }

    public void GetGameProducts()
    {
        // The pack ids sent come from GameStorePacks, not from InAppPurchaseStoreItems.
        string[] games = Game.Instance.GameStorePacks.ToArray();

        Debug.Log("[IAP] GetGameProducts. We sent " + games.Length + " products");

        Singleton<MobileStore>.Instance.RequestProductData(games, delegate (List<IAPProduct> productList)
        {
            if (productList != null)
            {
                Debug.Log("iap --> Product list received: " + productList.Count);

                if (productList.Count > 0)
                {
                    Debug.Log("iap --> Currency code: " + productList[0].currencyCode);
                    // The currency of the first product stands for the whole list.
                    currencyCode = productList[0].currencyCode;

                    MobileAppTrackerHandler.TrackCurrencyCode(currencyCode);
                }
                // An empty list is stored as well, which keeps ILoadProducts waiting.
                Game.Instance.GameProducts = productList;
            }
            return;
        });
    }

    public void PurchaseProduct(IAPStoreProduct _prod, Action<bool, bool, IAPStoreProduct, IAPTransaction> _callback)
    {
        // Only one purchase runs at a time; the flag is cleared in purchaseFailed or
        // purchaseSuccess.
        if (!m_IsTransactionInProgress)
        {
            Debug.Log("[IAP] Init Purchase of Consumable Product");
            m_IsTransactionInProgress = true;
            m_PurchaseCallback = _callback;
            m_ProductAwaitingPurchase = _prod;

            // A purchase counts as successful only if the store reports success and also marks it
            // valid.
            Singleton<MobileStore>.Instance.PurchaseProduct(_prod.ProductId, delegate (bool _purchaseSuccess, string _errorMessage, bool _isValid)
            {
                if (_purchaseSuccess == false)
                {
                    purchaseFailed();
                }
                else if(_isValid == false)
                {
                    purchaseFailed();
                }
                else
                {
                    purchaseSuccess();
                }
            });
        }
        else
        {
            Debug.Log("[IAP] PurchaseConsumableProduct!!! FAIIILL ---- Purchase already in progress.. ");

            // A unique offer or subscription is made available again when its purchase is refused
            // because another one is in progress.
            if (_prod.IsUniqueOffer || _prod.Type == IAPStoreProduct.PackType.Subscription)
            {
                _prod.IsAvailable = true;
            }
        }
    }

    /// <summary>
    /// Tells the callback the purchase failed and makes unique offers and subscriptions purchasable
    /// again. Unlike purchaseSuccess, it leaves the stored callback and product in place until the
    /// next purchase overwrites them.
    /// </summary>
    private void purchaseFailed()
    {
        m_PurchaseCallback.Fire(false, true, m_ProductAwaitingPurchase, null);
        if (m_ProductAwaitingPurchase.IsUniqueOffer || m_ProductAwaitingPurchase.Type == IAPStoreProduct.PackType.Subscription)
        {
            m_ProductAwaitingPurchase.IsAvailable = true;
        }                         
        m_IsTransactionInProgress = false;
    }

    /// <summary>
    /// Tells the callback the purchase succeeded, hides unique offers and subscriptions, clears the
    /// transaction state, and closes the product details window if it is open.
    /// </summary>
    private void purchaseSuccess()
    {
        m_PurchaseCallback.Fire(true, false, m_ProductAwaitingPurchase, null);
        if (m_ProductAwaitingPurchase.IsUniqueOffer || m_ProductAwaitingPurchase.Type == IAPStoreProduct.PackType.Subscription)
        {
            m_ProductAwaitingPurchase.IsAvailable = false;
        }
        m_IsTransactionInProgress = false;
        m_PurchaseCallback = null;
        m_ProductAwaitingPurchase = null;

        if (GameManager.Instance.uiScripts.store.productDetails.gameObject.activeSelf == true)
            UIWindow.GoBack();
    }

    /// <summary>
    /// Runs the validation request into a Response object and reports true only for status code
    /// 200.
    /// </summary>
    private IEnumerator validateFBPurchaseIenum(string _paymentId, Action<bool> _onCompletion)
    {
        Response response = new Response();

        yield return StartCoroutine(RequestManager.Instance.ValidateFacebookTransaction(_paymentId, response));

        if (response.Code == 200)
        {
            // This is a successful validation. Send purchase confirmation to game center
            _onCompletion.Fire(true);
        }
        else
        {
            _onCompletion.Fire(false);
        }
    }
}

internal static class StoresExtensions
{
    /// <summary>
    /// GoogleIOS and GoogleKoreea count as Google Play; OneStore and NAVER do not.
    /// </summary>
    public static bool IsGooglePlay(this IAPStoreManager.Stores store)
    {
        switch(store)
        {
            case IAPStoreManager.Stores.GoogleIOS:
            case IAPStoreManager.Stores.GoogleKoreea:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// True for GoogleKoreea and NAVER; OneStore falls to the default and returns false.
    /// </summary>
    public static bool IsKoreea(this IAPStoreManager.Stores store)
    {
        switch (store)
        {
            case IAPStoreManager.Stores.GoogleKoreea:
            case IAPStoreManager.Stores.NAVER:
                return true;
            default:
                return false;
        }
    }
}
