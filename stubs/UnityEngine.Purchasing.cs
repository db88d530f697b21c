// Stand-in for the Unity IAP billing service: declines every purchase unless a test sets UnityPurchasing.Paid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PaymentDeclined }

    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public class ProductDefinition { public string id; }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase;
    }

    public class ProductCollection : List<Product>
    {
        public Product WithID(string id) => Find(product => product.definition.id == id);
    }

    public class PurchaseEventArgs { public Product purchasedProduct; }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        /// <summary>
        /// This stub marks every product as available, unlike Unity IAP, where availability comes
        /// from the store.
        /// </summary>
        public void AddProduct(string id, ProductType type) => products.Add(new Product { definition = new ProductDefinition { id = id }, availableToPurchase = true });
    }

    public static class UnityPurchasing
    {
        public static bool Paid;

        /// <summary>
        /// This stub calls OnInitialized at once on the calling thread, with null extensions,
        /// unlike Unity IAP, which reports back later after reaching the store.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => listener.OnInitialized(new StoreController { listener = listener, products = builder.products }, null);
    }

    class StoreController : IStoreController
    {
        internal IStoreListener listener;
        public ProductCollection products { get; internal set; }

        public void InitiatePurchase(Product product)
        {
            if (UnityPurchasing.Paid)
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            else
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }
}
