// Stand-in for Unity IAP's ConfigurationBuilder: keeps the modules and the product definitions added to it.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        internal readonly List<IPurchasingModule> modules = new List<IPurchasingModule>();
        /// <summary>
        /// Products are kept as an internal list here, while Unity IAP's builder exposes them as a
        /// public HashSet.
        /// </summary>
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            ConfigurationBuilder builder = new ConfigurationBuilder();
            builder.modules.Add(first);
            builder.modules.AddRange(rest);
            return builder;
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }
}
