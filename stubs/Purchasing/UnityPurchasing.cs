// Stand-in for Unity IAP's UnityPurchasing: initialises a local store from a builder; a test sets prices, failures and paid purchases.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        private static readonly Dictionary<string, ProductMetadata> metadata = new Dictionary<string, ProductMetadata>();
        private static readonly HashSet<string> unavailable = new HashSet<string>();
        private static readonly List<Product> confirmed = new List<Product>();
        private static InitializationFailureReason? initializeFailure;
        private static string paidReceipt;

        /// <summary>Purchases the store has finished: completed at once or confirmed after pending.</summary>
        public static IList<Product> ConfirmedPurchases
        {
            get { return confirmed.AsReadOnly(); }
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (initializeFailure.HasValue)
            {
                InitializationFailureReason reason = initializeFailure.Value;
                initializeFailure = null;
                Answer(() => listener.OnInitializeFailed(reason));
                return;
            }
            StoreController controller = new StoreController(listener);
            foreach (ProductDefinition definition in builder.products)
            {
                controller.products.Add(CreateProduct(definition));
            }
            Answer(() => listener.OnInitialized(controller, controller));
        }

        // Unity's store answers initialisation from its own frame, where an exception the listener throws is logged;
        // the caller of Initialize never sees it.
        private static void Answer(System.Action callback)
        {
            try
            {
                callback();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>Test hook: the store's price and texts for a product id, and whether it can be bought.</summary>
        public static void SetProduct(string productId, ProductMetadata productMetadata, bool availableToPurchase = true)
        {
            metadata[productId] = productMetadata;
            if (availableToPurchase)
            {
                unavailable.Remove(productId);
            }
            else
            {
                unavailable.Add(productId);
            }
        }

        /// <summary>Test hook: the next purchase is paid and its product carries this receipt.</summary>
        public static void PayNextPurchase(string receiptJson)
        {
            paidReceipt = receiptJson;
        }

        /// <summary>Test hook: the next Initialize calls OnInitializeFailed with this reason.</summary>
        public static void FailNextInitialize(InitializationFailureReason reason)
        {
            initializeFailure = reason;
        }

        public static void Reset()
        {
            metadata.Clear();
            unavailable.Clear();
            confirmed.Clear();
            initializeFailure = null;
            paidReceipt = null;
            StandardPurchasingModule.Reset();
        }

        internal static Product CreateProduct(ProductDefinition definition)
        {
            ProductMetadata data;
            if (!metadata.TryGetValue(definition.id, out data))
            {
                data = new ProductMetadata();
            }
            return new Product(definition, data, !unavailable.Contains(definition.id));
        }

        internal static string TakePaidReceipt()
        {
            string receipt = paidReceipt;
            paidReceipt = null;
            return receipt;
        }

        internal static void Confirm(Product product)
        {
            confirmed.Add(product);
        }
    }
}
