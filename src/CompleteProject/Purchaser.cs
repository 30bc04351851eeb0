/*
 * Sells in-game money packs and a salon pass through Unity IAP, and credits the player when the
 * store confirms a purchase. Start registers the four product IDs with a configuration builder and
 * starts initialization, which finishes asynchronously. OnInitialized then stores the controller
 * and extension provider in static fields, and IsInitialized checks those fields before any buy or
 * restore. The public Buy methods all route to BuyProductID, which asks the controller to start
 * the purchase. The store answers through ProcessPurchase or OnPurchaseFailed, and ProcessPurchase
 * passes each matched ID to SuccessReturn to add money and play a sound.
 */
using System;
using UnityEngine;
using UnityEngine.UI;     // UI Text をいじるのに使用
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

namespace CompleteProject
{
	// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
	public class Purchaser : MonoBehaviour, IStoreListener
	{
		/// <summary>
		/// SuccessReturn calls PlaySound_Purchase on this for every matched purchase, so it has to
		/// be assigned before any purchase can complete.
		/// </summary>
		public SoundEffectManager soundMgr;


		/////////////// 商品コード
		// AppleStore・GooglePlay で登録したIDと名前
		public static string kProductIDConsumable_30K = "money_30k";        // 3万円
		/// <summary>
		/// These IDs must equal the store's product IDs exactly, because ProcessPurchase compares
		/// them ordinally. They are static and not readonly, so every Purchaser shares them and any
		/// of them can be reassigned.
		/// </summary>
		public static string kProductIDConsumable_100K = "money_100k";      // 10万円
		public static string kProductIDConsumable_300K  = "money_300k";      // 30万円
		/// <summary>
		/// Registered as NonConsumable. SuccessReturn adds no money for it, so a confirmed purchase
		/// of it only plays the purchase sound.
		/// </summary>
		public static string kProductIDNonConsumable_SalonUnlimited = "salon_unlimited";   // サロンパス

		private static string kProductNameAppleSubscription  =  "ralroro.sweetdevil";	// テスト
		private static string kProductNameGooglePlaySubscription =  "ralroro.sweetdevil";	// テスト



		/////////////// IAPインスタンス系
		// Unity IAP objects
		private static IStoreController m_StoreController;								// The Unity Purchasing system.
		/// <summary>
		/// Static, so a controller obtained by one Purchaser instance is reused by later ones, and
		/// their Start skips initialization once it is set.
		/// </summary>
		private static IExtensionProvider m_StoreExtensionProvider;						// The store-specific Purchasing subsystems.


		/////////////// UnityAdsインスタンス
		private static System.Action<bool> adu;


		void Start ()
		{
			// If we haven't set up the Unity Purchasing reference
			if (m_StoreController == null) { InitializePurchasing(); }
		}


		/// <summary>
		/// Returns early when already connected. Otherwise it builds the catalog and leaves
		/// completion to OnInitialized or OnInitializeFailed, so the controller is still null right
		/// after this method returns.
		/// </summary>
		public void InitializePurchasing()
		{
			if (IsInitialized()) { return; }		// If we have already connected to Purchasing ...

			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());		// Create a builder, first passing in a suitable Purchasing module


			// Add a product to sell / restore by way of its identifier, associating the general identifier
			// with its store-specific identifiers.
			builder.Configure<IGooglePlayConfiguration>().SetPublicKey ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
			// Sets the salon ID again just before registration, so the registered ID is this
			// literal even if the static field was changed elsewhere.
			kProductIDNonConsumable_SalonUnlimited = "salon_unlimited";
			builder.AddProduct(kProductIDConsumable_30K, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable_100K, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable_300K, ProductType.Consumable);
			builder.AddProduct(kProductIDNonConsumable_SalonUnlimited, ProductType.NonConsumable);


			UnityPurchasing.Initialize (this, builder);			// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration and this class's instance. Expect a response either in OnInitialized or OnInitializeFailed.
		}

		private bool IsInitialized()
		{
			return m_StoreController != null && m_StoreExtensionProvider != null;		// Only say we are initialized if both the Purchasing references are set.
		}


		//Consumable系
		public void BuyConsumable() {
			// Buys the same product as Buy_Money_100K.
			BuyProductID (kProductIDConsumable_100K);
		}
		public void Buy_Money_30K() {
			BuyProductID (kProductIDConsumable_30K);
		}
		public void Buy_Money_100K() {
			BuyProductID (kProductIDConsumable_100K);
		}
		public void Buy_Money_300K() {
			BuyProductID (kProductIDConsumable_300K);
		}


		//NonConsumable系
		public void BuyNonConsumable() {
			BuyProductID (kProductIDNonConsumable_SalonUnlimited);
		}



		/// <summary>
		/// Fails with only a log line when initialization has not finished or the ID is unknown or
		/// unavailable. OnPurchaseFailed is not reached in those cases, because no purchase is
		/// started.
		/// </summary>
		void BuyProductID(string productId){

			// 初期化が完了してるかどうかを調べる
			if (IsInitialized()) {

				// Product classを使用してストアから商品情報の取得を行います
				Product product = m_StoreController.products.WithID (productId);

				if (product != null && product.availableToPurchase) {

					Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
					m_StoreController.InitiatePurchase (product);
				} else {
					Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}

			} else {
				// 初期化前に実行した場合などのエラー処理を行います。
				Debug.Log ("BuyProductID FAIL. Not initialized.");
			}

		}


		/// <summary>
		/// Does nothing before initialization. On iOS and macOS players, restored items are
		/// delivered again through ProcessPurchase, so they are handled the same way as new
		/// purchases.
		/// </summary>
		public void RestorePurchases()
		{
			// If Purchasing has not yet been set up ...
			if (!IsInitialized())
			{
				return;
			}

			// If we are running on an Apple device ...
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
			{
				IAppleExtensions apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();		// Fetch the Apple store-specific subsystem.

				apple.RestoreTransactions((result) =>
					{
						Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");		// The first phase of restoration. If no more responses are received on ProcessPurchase then no purchases are available to be restored.
					});
			}
			// Otherwise ...
			else
			{
				Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);		// We are not running on an Apple device. No work is necessary to restore purchases.
			}
		}

		/// <summary>
		/// Setting both fields here makes IsInitialized true, which enables BuyProductID and
		/// RestorePurchases.
		/// </summary>
		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			Debug.Log("OnInitialized: PASS");	// 初期化が完了した
			m_StoreController = controller;
			m_StoreExtensionProvider = extensions;		// Store both non-specific and store-specific Purchasing subsystem references.
		}


		/// <summary>
		/// Only logs the reason. The static fields stay null, so buy calls keep failing with the
		/// not-initialized message until InitializePurchasing succeeds.
		/// </summary>
		public void OnInitializeFailed(InitializationFailureReason error)
		{
			Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);		// iOS and Android only will purchases be successful.
		}


		//////// 成功
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {



			// A consumable product has been purchased by this user.
			if (String.Equals (args.purchasedProduct.definition.id, kProductIDConsumable_30K, StringComparison.Ordinal)
				|| String.Equals (args.purchasedProduct.definition.id, kProductIDConsumable_100K, StringComparison.Ordinal)
				|| String.Equals (args.purchasedProduct.definition.id, kProductIDConsumable_300K, StringComparison.Ordinal)
				|| String.Equals (args.purchasedProduct.definition.id, kProductIDNonConsumable_SalonUnlimited, StringComparison.Ordinal)) {
				Debug.Log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

				SuccessReturn (args.purchasedProduct.definition.id);

			} else {
				Debug.Log ("PurchaseProcessingResult Else");
			}

		
			// Complete is returned for matched and unmatched IDs alike, so Unity IAP treats every
			// delivered transaction as finished and will not deliver it again.
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
		}

		/// <summary>
		/// Maps each money pack to its amount; for example, money_100k adds 100000. An ID that
		/// matches no branch adds nothing but still plays the purchase sound.
		/// </summary>
		private void SuccessReturn(string id)
		{
			if (id.Equals (kProductIDConsumable_30K)) {
				StatusManager.IncreaseMoney (30000);
			} else if (id.Equals (kProductIDConsumable_100K)) {
				StatusManager.IncreaseMoney (100000);
			} else if (id.Equals (kProductIDConsumable_300K)) {
				StatusManager.IncreaseMoney (300000);
			}

			soundMgr.PlaySound_Purchase ();

		}



	}
}
