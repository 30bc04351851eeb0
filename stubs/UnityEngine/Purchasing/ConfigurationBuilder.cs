// Stand-in for Unity IAP (UnityEngine.Purchasing): the builder the game lists its products in.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Collects the products for the stub store. AddProduct takes each product's Google Play id
    /// from its IDs, or falls back to the plain id, and replaces any earlier definition with the
    /// same id. Configure hands out only the Google Play configuration and gives default for any
    /// other type.
    /// </summary>
    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public interface IGooglePlayConfiguration
    {
        void SetPublicKey(string key);
    }

    public static class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public static class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    // Store-specific ids: store name -> id in that store.
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> ids = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (var store in stores)
                ids[store] = id;
        }

        internal string IdFor(string store)
        {
            string id;
            return ids.TryGetValue(store, out id) ? id : null;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ids.GetEnumerator();
    }

    public class ConfigurationBuilder
    {
        // The stand-in store plays Google Play (the platform is Android).
        internal const string StoreName = GooglePlay.Name;

        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        private readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

        private ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public T Configure<T>()
        {
            return googlePlay is T config ? config : default(T);
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            return AddProduct(id, type, null);
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string storeId = storeIDs?.IdFor(StoreName) ?? id;
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, storeId, type));
            return this;
        }

        private class GooglePlayConfiguration : IGooglePlayConfiguration
        {
            public string publicKey;

            public void SetPublicKey(string key)
            {
                publicKey = key;
            }
        }
    }
}
