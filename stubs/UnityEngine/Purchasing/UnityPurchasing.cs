// Stand-in for Unity IAP (UnityEngine.Purchasing): no real store. Initialize hands the builder's
// products to the listener; every purchase answers unpaid (UserCancelled) unless a test has called
// StoreStandIn.PayNextPurchase; restore finds nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener, builder.products);
            listener.OnInitialized(store, store);
        }
    }

    // Test hook, for tests only: nothing in the game, host or settings calls it.
    public static class StoreStandIn
    {
        private static bool payNext;

        // Makes only the next InitiatePurchase paid (it then goes through ProcessPurchase).
        public static void PayNextPurchase()
        {
            payNext = true;
        }

        internal static bool TakePaid()
        {
            bool paid = payNext;
            payNext = false;
            return paid;
        }
    }

    internal class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener listener;

        public ProductCollection products { get; }

        public StandInStore(IStoreListener listener, List<ProductDefinition> definitions)
        {
            this.listener = listener;
            var list = new List<Product>();
            foreach (var d in definitions)
                list.Add(new Product(d, true));
            products = new ProductCollection(list);
        }

        public void InitiatePurchase(string productId)
        {
            var product = products.WithID(productId);
            if (product == null)
            {
                StoreStandIn.TakePaid();
                var unknown = new Product(new ProductDefinition(productId, productId, ProductType.Consumable), false);
                listener.OnPurchaseFailed(unknown, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            InitiatePurchase(product);
        }

        public void InitiatePurchase(Product product)
        {
            if (StoreStandIn.TakePaid())
            {
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
            }
        }

        public T GetExtension<T>()
        {
            return this is T extension ? extension : default(T);
        }

        // The restore itself succeeds and finds nothing, so no ProcessPurchase follows.
        public void RestoreTransactions(Action<bool> callback)
        {
            callback?.Invoke(true);
        }
    }
}
