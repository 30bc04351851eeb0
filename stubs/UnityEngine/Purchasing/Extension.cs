// Stand-in for Unity IAP (UnityEngine.Purchasing.Extension): the store interfaces the game implements.
using System.Collections.ObjectModel;

namespace UnityEngine.Purchasing.Extension
{
    public interface IStoreCallback
    {
    }

    public interface IStore
    {
        void Initialize(IStoreCallback callback);
        void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products);
        void Purchase(ProductDefinition product, string developerPayload);
        void FinishTransaction(ProductDefinition product, string transactionId);
    }
}
