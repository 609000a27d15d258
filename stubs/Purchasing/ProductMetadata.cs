// Stand-in for Unity IAP's ProductMetadata: the store's price and texts for a product, as plain data.
namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        public ProductMetadata()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, 0m)
        {
        }

        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal price)
        {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            localizedPrice = price;
        }

        public string localizedPriceString { get; private set; }

        public string localizedTitle { get; private set; }

        public string localizedDescription { get; private set; }

        public string isoCurrencyCode { get; private set; }

        public decimal localizedPrice { get; private set; }
    }
}
