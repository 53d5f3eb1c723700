/*
 * Registers every product of AssignAdIds.keys with Unity IAP in Start and keeps the store
 * controller it gets back in OnInitialized; until then BuyProductID only logs and returns.
 * BuyProductID stores the caller's index before it starts the purchase. ProcessPurchase passes
 * that stored index, not the product in its event, to AssignAdIds.AfterPurchased and then reports
 * the purchase as Complete.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP with the products of AssignAdIds.keys. A completed purchase calls
/// AssignAdIds.AfterPurchased with the index given to BuyProductID; a failed one is logged.
/// </summary>
public class unityInAppPurchase : MonoBehaviour, IStoreListener
{
    private IStoreController storeController;
    private int purchaseIndex;

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (InAppKeys key in AssignAdIds.keys)
            builder.AddProduct(key.Id, key.productType);
        UnityPurchasing.Initialize(this, builder);
    }
    public void BuyProductID(string productId, int index)
    {
        if (storeController == null)
        {
            Debug.Log("BuyProductID " + productId + ": billing not initialised");
            return;
        }
        // The index is kept here because the store's callback carries none; a second call before
        // the first completes replaces it.
        purchaseIndex = index;
        storeController.InitiatePurchase(productId);
    }
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        storeController = controller;
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Billing initialisation failed: " + error);
    }
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        AssignAdIds.AfterPurchased(purchaseIndex);
        return PurchaseProcessingResult.Complete;
    }
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + reason);
    }
}
