// Stand-in for Unity IAP's ProductCollection: the controller's products, looked up by id.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductCollection
    {
        private readonly List<Product> products = new List<Product>();

        public Product[] all
        {
            get { return products.ToArray(); }
        }

        public Product WithID(string id)
        {
            return products.Find(p => p.definition.id == id);
        }

        internal void Add(Product product)
        {
            products.Add(product);
        }
    }
}
