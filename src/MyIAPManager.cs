/*
 * Registers a consumable, a non-consumable and a subscription with Unity IAP, and credits a fixed
 * amount of money for every purchase the store reports. Start begins initialization, OnInitialized
 * keeps the controller and the extensions, and OnPurchaseClicked starts a purchase by product ID.
 * MyStore implements the IStore interface by keeping the callback it is given.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing.Security;

public class MyIAPManager : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// These are instance fields, unlike the statics in Purchaser, so each MyIAPManager keeps its
	/// own connection.
	/// </summary>
	private IStoreController m_StoreController;
	private IExtensionProvider m_StoreExtensionProvider;

	public static string kProductIDConsumable   = "consumable";
	public static string kProductIDNonConsumable   = "nonconsumable";
	public static string kProductIDSubscription = "subscription"; // iOSとAndroidの両方で共通のシークレットプロダクトID

	// AppleStore・GooglePlay で登録したIDと名前
	private static string kProductNameAppleSubscription   =  "10000_money_mac";
	private static string kProductNameGooglePlaySubscription =  "10000_money_google";




	/////////////// UnityAdsインスタンス
	private static System.Action<bool> ads;


	void Start()
	{
		if (m_StoreController == null) { InitializePurchasing(); }
	}

	public void InitializePurchasing()
	{
		if (IsInitialized()) { return; }

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
		builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);

		// Code uses the generic subscription ID, which maps to a separate product name on each
		// store, so the Apple App Store and Google Play each get their own ID.
		builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){ { kProductNameAppleSubscription, AppleAppStore.Name }, { kProductNameGooglePlaySubscription, GooglePlay.Name }, });

		UnityPurchasing.Initialize(this, builder);
	}


	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	public void OnPurchaseClicked(string productId)
	{
		// Uses m_StoreController without checking IsInitialized, so it may be called only after
		// OnInitialized has run.
		m_StoreController.InitiatePurchase(productId);
	}

	//
	// IStoreListener
	//
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

		// Asks the Apple extension to restore transactions right after setup. The callback takes
		// no action on the result.
		extensions.GetExtension<IAppleExtensions>().RestoreTransactions((result) =>
			{
				if (result) {}
			});
	}


	public void OnInitializeFailed(InitializationFailureReason error) {}


	//////// 成功
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		Debug.Log("ProcessPurchase");

		// Every product, whatever its ID, adds 5555 and is then marked Complete.
		StatusManager.IncreaseMoney (5555);

		return PurchaseProcessingResult.Complete;
	}




	public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
	{
		Debug.Log ("OnPurchaseFailed");

		if (p == PurchaseFailureReason.PurchasingUnavailable)
		{
		}
	}




}


public class MyStore : IStore
{
	IStoreCallback callback;

	public void Initialize(IStoreCallback callback)
	{
		// Keeps the callback for reporting store events back. The other IStore members do nothing.
		this.callback = callback;
	}
	public void RetrieveProducts(System.Collections.ObjectModel.ReadOnlyCollection<ProductDefinition> products){}
	public void Purchase(ProductDefinition product, string developerPayload){}
	public void FinishTransaction(ProductDefinition product, string transactionId){}

}
