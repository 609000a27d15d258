/*
 * Implements Unity IAP's store listener and controller on a singleton. Init passes a configuration
 * to UnityPurchasing.Initialize, and OnInitialized stores the controller and products, sets
 * Initialized and raises OnInitEvent. Purchases flow from InitiatePurchase or BuyProduct through
 * buyProductId and buyProduct to the controller. ProcessPurchase then leaves the purchase pending
 * while a coroutine sends its receipt to RequestManager. Only an HTTP 200 response confirms it.
 * The outcome goes to purchaseCompletionHandler, which BuyProduct sets and a purchase failure
 * clears.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Uses Unity IAP plugin and calls the Core Store class methods
/// </summary>
public class UnityIAPStore : Singleton<UnityIAPStore>, IStoreListener, IStoreController
{
    #region Properties
    protected ConfigurationBuilder builder;
    /// <summary>
    /// Null until OnInitialized runs. The buy paths check Initialized first, but
    /// ConfirmPendingPurchase does not.
    /// </summary>
    protected IStoreController storeController;
    protected IExtensionProvider storeExtensionProvider;
    /// <summary>
    /// On a store failure it receives false and the reason text. After validation its third
    /// argument is true only for a 200 response.
    /// </summary>
    protected Action<bool, string, bool> purchaseCompletionHandler;

    /// <summary>
    /// Returns null until initialization succeeds, instead of touching the null controller.
    /// </summary>
    ProductCollection IStoreController.products 
    {
        get 
        {
               return Initialized ? storeController.products : null;
        }   
    }    
    /// <summary>
    /// Set in OnInitialized. GetProducts dereferences it, so calling GetProducts before
    /// initialization throws.
    /// </summary>
    public ProductCollection products;
    public bool Initialized { get; set; }
    public bool PurchaseInProgress { get; set; }
    #endregion

    #region Events

    /// <summary>
    /// Static events are shared across instances. MobileStore subscribes to them while it is
    /// enabled.
    /// </summary>
    public static event Action<bool> OnInitEvent;
    public static event Action<PurchaseEventArgs> OnSuccessfulPurchaseEvent;
    public static event Action<string> OnPurchaseFailedEvent;
    
    #endregion

    #region IStoreListener

    /// <summary>
    /// Implementation of IStoreListener, used internally by Unity store to indicate successful initilialization
    /// </summary>
    /// <param name="controller"></param>
    /// <param name="extensions"></param>
    public virtual void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        storeController = controller;
        storeExtensionProvider = extensions;

        products = storeController.products;
        
        Initialized = true;

        // Fire does nothing when there are no subscribers.
        OnInitEvent.Fire(true);
    }

    /// <summary>
    /// Implementation of IStoreListener, used internally by Unity store to indicate failed initilialization. Do not override this method!
    /// </summary>
    /// <param name="_error"></param>
    public virtual void OnInitializeFailed(InitializationFailureReason _error)
    {
        onIntializeFailed(_error);
    }

    /// <summary>
    /// Implementation of IStoreListener, used internally by Unity store to indicate failed purchase. Do not override this method!
    /// </summary>
    /// <param name="_item"></param>
    /// <param name="_reason"></param>
    public virtual void OnPurchaseFailed(Product _item, PurchaseFailureReason _reason)
    {
        onPurchaseFailed(_item, _reason);
    }

    /// <summary>
    /// Implementation of IStoreListener, used internally by Unity store to indicate successful purchase.
    /// It sends the purchased item to the server for validation and leaves the purchase pending until it is confirmed.
    /// </summary>
    /// <param name="e"></param>
    /// <returns></returns>
    public virtual PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        validatePurchase(e);
        // Pending keeps the transaction open in Unity IAP until ConfirmPendingPurchase is called
        // for it after validation.
        return PurchaseProcessingResult.Pending;
    }

    public virtual void InitiatePurchase(Product _product, string _payload)
    {
        // The payload overloads and FetchAdditionalProducts throw, so callers must use the
        // overloads that take no payload.
        throw new NotSupportedException();
    }

    public virtual void InitiatePurchase(string _productId, string _payload)
    {
        throw new NotSupportedException();
    }

    public virtual void InitiatePurchase(Product _product)
    {
        buyProduct(_product);
    }

    public virtual void InitiatePurchase(string productId)
    {
        buyProductId(productId);
    }

    public virtual void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback)
    {
        throw new NotSupportedException();
    }

    public virtual void ConfirmPendingPurchase(Product product)
    {
        storeController.ConfirmPendingPurchase(product);
    }
    
    #endregion

    #region Public Methods

    /// <summary>
    /// Requests buying of a product and keeps the handler to report the result
    /// </summary>
    /// <param name="_prodId"></param>
    /// <param name="_completionHandler"></param>
    public virtual void BuyProduct(string _prodId, Action<bool, string, bool> _completionHandler)
    {
        // Replaces any earlier handler, so only the latest caller hears about a result.
        purchaseCompletionHandler = _completionHandler;

        buyProductId(_prodId);
    }

    public void Init(ConfigurationBuilder _builder)
    {
        initializePurchasing(_builder);
    }

    public virtual Product[] GetProducts()
    {
        return products.all;
    }
    #endregion

    #region Protected Methods

    protected virtual void initializePurchasing(ConfigurationBuilder _builder)
    {
        // Once initialized, later calls are ignored, and products in a new builder are never
        // registered.
        if (Initialized)
        {
            return;
        }

        builder = _builder;

        UnityPurchasing.Initialize(this, builder);
    }

    protected virtual void buyProductId(string _productId)
    {
        // Before initialization, the request is dropped and no handler is called.
        if (Initialized == false)
        {
            return;
        }

        // WithID returns null for an id not in the configuration. buyProduct guards against that.
        Product product = storeController.products.WithID(_productId);

        buyProduct(product);
    }

    protected virtual void buyProduct(Product _product)
    {
        // Unknown or unavailable products are dropped without calling any handler.
        if (_product == null || _product.availableToPurchase == false)
        {
            return;
        }

        storeController.InitiatePurchase(_product);
    }

    protected virtual void onIntialized()
    {
        // this must be overridden by children (store specific class) classes
        throw new NotSupportedException();
    }

    protected virtual void onIntializeFailed(InitializationFailureReason _error)
    {
        // Subscribers learn of the failure through OnInitEvent(false); MobileStore turns this into
        // a null product list.
        OnInitEvent.Fire(false);
        throw new NotSupportedException();
    }

    protected void validatePurchase(PurchaseEventArgs _args)
    {
        // Every purchase is parsed as a Google receipt.
        googleValidate(_args);
    }

    protected void onPurchaseFailed(Product _item, PurchaseFailureReason _reason)
    {
        purchaseCompletionHandler.Fire(false, _reason.ToString(), false);
        // Cleared so a later result cannot reach this caller a second time.
        purchaseCompletionHandler = null;
    }

    protected void appleValidate(PurchaseEventArgs _args)
    {
        // Receipt text from Unity IAP is JSON whose Payload field is sent for iOS validation.
        AppleReceipt receipt = JsonUtility.FromJson<AppleReceipt>(_args.purchasedProduct.receipt);

        StartCoroutine(validateIOSIEnum(receipt.Payload, _args.purchasedProduct.metadata.localizedPriceString, (Response response) => {
            if (response.Code == 200)
            {
                ConfirmPendingPurchase(_args.purchasedProduct);
                purchaseCompletionHandler.Fire(true, string.Empty, true);
            }
            else
            {
                purchaseCompletionHandler.Fire(true, string.Empty, false);
            }
        }));
    }

    protected void googleValidate(PurchaseEventArgs _args)
    {
        GoogleReceipt receipt = JsonUtility.FromJson<GoogleReceipt>(_args.purchasedProduct.receipt);
        // Two-level parse: the receipt's Payload string is JSON that holds the purchase data and
        // its signature.
        GooglePayload payload = JsonUtility.FromJson<GooglePayload>(receipt.Payload);

        StartCoroutine(validateAndroidIEnum(payload.json, payload.signature, _args.purchasedProduct.metadata.localizedPriceString, (Response response) => {
            // Only 200 confirms the purchase. Any other code leaves it pending and reports false
            // as the third argument.
            if (response.Code == 200)
            {
                ConfirmPendingPurchase(_args.purchasedProduct);
                purchaseCompletionHandler.Fire(true, string.Empty, true);
            }
            else
            {
                purchaseCompletionHandler.Fire(true, string.Empty, false);
            }
        }));
    } 
    #endregion


    protected virtual IEnumerator validateIOSIEnum(string _receipt, string _formatedPrice, Action<Response> _onCompletion)
    {
        // Created empty and filled by the RequestManager coroutine. It is read only after that
        // coroutine finishes.
        Response response = new Response();

        // Yielding a nested coroutine waits until it completes before the completion callback
        // runs.
        yield return StartCoroutine(RequestManager.Instance.ValidateIOSTransaction(_receipt, _formatedPrice, response));

        _onCompletion.Fire(response);
    }

    protected virtual IEnumerator validateAndroidIEnum(string _purchaseData,string _signature,string _formatedPrice,Action<Response> _onCompletion)
    {
        Response response = new Response();

        yield return StartCoroutine(RequestManager.Instance.ValidateAndroidTransaction(_purchaseData, _signature, _formatedPrice, response));

        _onCompletion.Fire(response);
    }
}
