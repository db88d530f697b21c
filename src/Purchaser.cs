/*
 * Registers five store products with Unity IAP at Start and keeps the controller that the store
 * hands back once initialization succeeds. It then starts purchases by ID through that controller.
 * When the store reports a purchase, the product ID picks a coin amount, which is added through
 * the IAPSistem component on the same GameObject.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class Purchaser : MonoBehaviour, IStoreListener
{
    IStoreController controller;
    /// <summary>
    /// ProcessPurchase matches by index, so entries 0 to 3 must stay the 50, 100, 250 and 1000 coin
    /// products in that order.
    /// </summary>
    string[] Urunler = { "coin50", "coin100", "coin250", "coin1000", "reklamyok" };

    // Start is called before the first frame update
    void Start()
    {
        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);
        
        foreach (var sku in Urunler)
        {
            // Only an ID containing "reklamyok" is registered as non-consumable, so the store
            // keeps it owned; every other ID can be bought repeatedly.
            if (sku.Contains("reklamyok"))
                builder.AddProduct(sku, ProductType.NonConsumable);
            else
                builder.AddProduct(sku, ProductType.Consumable);
        }

        UnityPurchasing.Initialize(this, builder);
    }


    public void UrunAl(string UrunAdi)
    {
        BuyProduct(UrunAdi);
    }
    void BuyProduct(string productID)
    {
        // controller stays null until OnInitialized runs, so a call made earlier, or after a
        // failed initialization, only logs and buys nothing.
        Product product = controller != null ? controller.products.WithID(productID) : null;

        if (product != null && product.availableToPurchase)
        {
            Debug.Log("Ürün Alınıyor...");
            controller.InitiatePurchase(product);
        }
        else
        {
            Debug.Log("Ğrün Bulunamadı veya satın alınabilir değil.");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        Debug.Log("Satınalma Sistemi Hazır");
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Billing failed to initialize!");
        // Reasons without a case here produce only the first log line.
        switch (error)
        {
            case InitializationFailureReason.AppNotKnown:
                Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                Debug.Log("Billing disabled!");
                break;
            case InitializationFailureReason.NoProductsAvailable:
                Debug.Log("No products available for purchase!");
                break;
        }
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        // IDs are compared exactly and case-sensitively; for example, "coin250" reaches the third
        // branch and adds 250 coins.
        if (String.Equals(args.purchasedProduct.definition.id, Urunler[0], StringComparison.Ordinal))
        {
            Debug.Log("50 Jeton Alındı.");
            // GetComponent needs an IAPSistem on this same GameObject; without one, this call
            // throws.
            GetComponent<IAPSistem>().AddJeton(50);
            
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Urunler[1], StringComparison.Ordinal))
        {
            Debug.Log("100 Jeton Alındı.");
            GetComponent<IAPSistem>().AddJeton(100);
            
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Urunler[2], StringComparison.Ordinal))
        {
            Debug.Log("250 Jeton Alındı.");
            GetComponent<IAPSistem>().AddJeton(250);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Urunler[3], StringComparison.Ordinal))
        {
            Debug.Log("1000 Jeton Alındı.");
            GetComponent<IAPSistem>().AddJeton(1000);
        }
        // Complete is returned for every ID, including "reklamyok", which adds no coins here, so
        // the store treats each purchase as finished.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        // Only logs; the reason is ignored and the coin count is left unchanged.
        Debug.Log("Bu ürün satın alınamadı : " + product);
    }
    
}
