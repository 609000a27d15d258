/*
 * Wraps UnityIAPStore in callback-style calls for product lists and purchases. RequestProductData
 * builds a purchasing configuration and starts initialization, and the store's static init event
 * then delivers the purchasable products to the saved handler. Handlers live in static fields, so
 * each new request replaces the previous caller's callback. Event subscriptions exist only while
 * this component is enabled, so results that arrive while it is disabled reach no handler.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Purchasing;



public class MobileStore : Singleton<MobileStore>
{
    private static Action<List<IAPProduct>> _productListReceivedAction;
    public static Action<bool, string, IAPTransaction> _purchaseCompletionAction;
    private static Action<string> _purchaseRestaurationAction;
    
    #region Monobehaviour
    private void OnEnable()
    {
        UnityIAPStore.OnInitEvent += handleOnInitEvent;
        UnityIAPStore.OnSuccessfulPurchaseEvent += handleOnSuccessfulPurchaseEvent;
        UnityIAPStore.OnPurchaseFailedEvent += handleOnPurchaseFailedEvent;
    }
    private void OnDisable()
    {
        UnityIAPStore.OnInitEvent -= handleOnInitEvent;
        UnityIAPStore.OnSuccessfulPurchaseEvent -= handleOnSuccessfulPurchaseEvent;
        UnityIAPStore.OnPurchaseFailedEvent -= handleOnPurchaseFailedEvent;

    }
    #endregion

    #region Event Handlers
    void handleOnInitEvent(bool _status)
    {
        // Initialization failure reports null, not an empty list, so callers must check for null.
        if(_status == false)
        {
            _productListReceivedAction.Fire(null);
            return;
        }

        List<IAPProduct> result = new List<IAPProduct>();

        Product[] products = UnityIAPStore.Instance.GetProducts();

        for(int i = 0; i < products.Length;i++)
        {
            // Products the store marks as unavailable are left out, so the list can be shorter
            // than the ids requested.
            if (products[i].availableToPurchase)
            {
                result.Add(new IAPProduct(products[i]));
            }
        }

        _productListReceivedAction.Fire(result);
    }

    void handleOnSuccessfulPurchaseEvent(PurchaseEventArgs _args)
    {
        _purchaseCompletionAction.Fire(true, null, new IAPTransaction(_args, TransactionState.Purchased));
        // PurchaseConsumableProduct clears this handler, so after such a purchase this call does
        // nothing, because Fire skips null delegates.
        _purchaseRestaurationAction.Fire(_args.purchasedProduct.definition.id);
    }

    void handleOnPurchaseFailedEvent(string _error)
    {
        _purchaseCompletionAction.Fire(false, _error, null);
    }
    #endregion

    #region Public Methods
    public void RequestProductData(string[] _storeProductsIds,System.Action<List<IAPProduct>> _completionHandler)
    {
        _productListReceivedAction = _completionHandler;

        StandardPurchasingModule module = UnityEngine.Purchasing.StandardPurchasingModule.Instance();
        module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);

        for (int i = 0; i < _storeProductsIds.Length; i++)
        {
            // Every id is registered as consumable, whatever the product is.
            builder.AddProduct(_storeProductsIds[i], ProductType.Consumable);
        }

        UnityIAPStore.Instance.Init(builder);
    }

    public void PurchaseConsumableProduct(string _prodId, System.Action<bool, string, IAPTransaction> _completionHandler)
    {
        _purchaseCompletionAction = _completionHandler;
        _purchaseRestaurationAction = null;

        UnityIAPStore.Instance.InitiatePurchase(_prodId);
    }

    public void PurchaseProduct(string _prodId, Action<bool, string, bool> _completionHander)
    {
        // This path does not use this class's handlers: BuyProduct stores the handler, and the
        // store calls it directly once server validation finishes.
        UnityIAPStore.Instance.BuyProduct(_prodId, _completionHander);
    }
    #endregion
}
