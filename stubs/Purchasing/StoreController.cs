// Stand-in for Unity IAP's store controller: answers purchases unpaid unless a test paid the next one.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    internal class StoreController : IStoreController, IExtensionProvider
    {
        private readonly IStoreListener listener;
        private readonly List<Product> pending = new List<Product>();

        internal StoreController(IStoreListener listener)
        {
            this.listener = listener;
            products = new ProductCollection();
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product, string payload)
        {
            InitiatePurchase(product);
        }

        public void InitiatePurchase(string productId, string payload)
        {
            InitiatePurchase(productId);
        }

        public void InitiatePurchase(string productId)
        {
            InitiatePurchase(products.WithID(productId));
        }

        /// <summary>
        /// The listener is answered before this call returns, while Unity IAP answers from a later
        /// store callback. A purchase without a receipt set by PayNextPurchase fails as
        /// UserCancelled.
        /// </summary>
        public void InitiatePurchase(Product product)
        {
            if (product == null || !product.availableToPurchase)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            string receipt = UnityPurchasing.TakePaidReceipt();
            if (receipt == null)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
                return;
            }
            product.receipt = receipt;
            product.transactionID = Guid.NewGuid().ToString("N");
            if (listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending)
            {
                pending.Add(product);
            }
            else
            {
                UnityPurchasing.Confirm(product);
            }
        }

        /// <summary>
        /// failCallback is never called here, though Unity IAP calls it when the fetch fails.
        /// </summary>
        public void FetchAdditionalProducts(HashSet<ProductDefinition> additional, Action successCallback, Action<InitializationFailureReason> failCallback)
        {
            foreach (ProductDefinition definition in additional)
            {
                if (products.WithID(definition.id) == null)
                {
                    products.Add(UnityPurchasing.CreateProduct(definition));
                }
            }
            if (successCallback != null)
            {
                successCallback();
            }
        }

        public void ConfirmPendingPurchase(Product product)
        {
            if (pending.Remove(product))
            {
                UnityPurchasing.Confirm(product);
            }
        }
    }
}
