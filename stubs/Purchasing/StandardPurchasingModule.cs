// Stand-in for Unity IAP's StandardPurchasingModule: the one store module, keeping the fake-store UI mode set on it.
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        private static StandardPurchasingModule instance;

        public FakeStoreUIMode useFakeStoreUIMode { get; set; }

        public static StandardPurchasingModule Instance()
        {
            if (instance == null)
            {
                instance = new StandardPurchasingModule();
            }
            return instance;
        }

        internal static void Reset()
        {
            instance = null;
        }
    }
}
