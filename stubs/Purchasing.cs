// Stand-in for Unity IAP, namespace UnityEngine.Purchasing: no store; every purchase is declined as unpaid unless a test sets UnityPurchasing.TestPurchasesPay.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum InitializationFailureReason
    {
        NoProductsAvailable
    }

    public enum PurchaseFailureReason
    {
        ProductUnavailable,
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }

        public Product(ProductDefinition definition)
        {
            this.definition = definition;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            // The modules passed in are ignored.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Only tests set this: while it is true, purchases of known products are paid.
        /// </summary>
        public static bool TestPurchasesPay;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                Debug.Log("Unity IAP initialisation failed: no products");
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            Debug.Log("Unity IAP initialised with " + builder.products.Count + " products");
            // The callback comes at once, from inside Initialize, whereas Unity IAP reports
            // OnInitialized later, asynchronously.
            listener.OnInitialized(new StoreController(listener, builder.products), new ExtensionProvider());
        }

        private class ExtensionProvider : IExtensionProvider
        {
        }

        private class StoreController : IStoreController
        {
            private readonly IStoreListener listener;
            private readonly List<ProductDefinition> products;

            public StoreController(IStoreListener listener, List<ProductDefinition> products)
            {
                this.listener = listener;
                this.products = new List<ProductDefinition>(products);
            }

            public void InitiatePurchase(string productId)
            {
                ProductDefinition definition = products.Find(p => p.id == productId);
                if (definition == null)
                {
                    Debug.Log("Unity IAP purchase of " + productId + " failed: unknown product");
                    listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable)), PurchaseFailureReason.ProductUnavailable);
                }
                else if (TestPurchasesPay)
                {
                    Debug.Log("Unity IAP purchase of " + productId + " paid");
                    // The returned result is ignored, so a Pending purchase is not delivered
                    // again, unlike in Unity IAP, which delivers it again until it is confirmed.
                    listener.ProcessPurchase(new PurchaseEventArgs(new Product(definition)));
                }
                else
                {
                    Debug.Log("Unity IAP purchase of " + productId + " declined: unpaid");
                    listener.OnPurchaseFailed(new Product(definition), PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
