using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;

	// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
	public class Purchaser : MonoBehaviour, IStoreListener
	{
    /// <summary>
    /// These are static, so the store connection outlives scene reloads and is shared by every
    /// Purchaser. Start initializes only while the controller is null.
    /// </summary>
    private static IStoreController iStoreController;      
    private static IExtensionProvider iExtensionProvider;

    // Product identifier used both in code and on the store dashboards.
    public static string removeAdsProductId = "tt.removeads";
    #region Purchase Process
    void Start()
    {
        // If we havent set up the Unity Purchasing reference
        if (iStoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    // Unity Purchasing calls this method when initialization is complete.
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        iStoreController = controller;
        iExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    // Called when a purchase completes.

    // May be called at any time after OnInitialized().
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // This is an ordinal comparison, so the id must match removeAdsProductId exactly,
        // including case.
        if (String.Equals(args.purchasedProduct.definition.id, removeAdsProductId, StringComparison.Ordinal))
        {
            // The RemoveAds flag is only ever set here and never cleared. Any other product is
            // acknowledged without granting anything.
            PlayerPrefs.SetString("RemoveAds", "Yes");
        }
        

        // Complete tells Unity Purchasing the transaction is finished, so it is not delivered to
        // ProcessPurchase again on a later launch.
        return PurchaseProcessingResult.Complete;
    }

    // Called when a purchase fails.

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }


    public void InitializePurchasing()
    {
        //// If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()); 
        // This is the only product registered. Any other id gets no product from WithID, so
        // BuyProductID does nothing.
        builder.AddProduct(removeAdsProductId, ProductType.NonConsumable);
        //// Initialize Unity Purchasing
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return iStoreController != null && iExtensionProvider != null;
    }

    public void BuyConsumable(string _productId)
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(_productId);
    }

    public void BuyNonConsumable(string _productId)
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(_productId);
    }

    /// <summary>
    /// Nothing happens, and no callback fires, if initialization has not finished or has failed, or
    /// if the product is missing or not available to purchase.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = iStoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                iStoreController.InitiatePurchase(product);
            }
        }
    }

    #endregion
}
