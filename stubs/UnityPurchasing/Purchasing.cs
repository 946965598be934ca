// Stand-in for Unity IAP (UnityEngine.Purchasing): products, definitions, listeners and the enums the game uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        UserCancelled,
        DuplicateTransaction
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum GooglePlayProrationMode
    {
        ImmediateAndChargeProratedPrice,
        Deferred
    }

    public enum Result
    {
        True,
        False,
        Unsupported
    }

    public class ProductDefinition
    {
        public string id { get; }
        public ProductType type { get; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public override bool Equals(object obj)
        {
            return obj is ProductDefinition other && other.id == id;
        }

        public override int GetHashCode()
        {
            return id == null ? 0 : id.GetHashCode();
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt => !string.IsNullOrEmpty(receipt);

        /// <summary>
        /// Every product starts out available to purchase, since no store is asked; in Unity,
        /// availability comes from what the store reports.
        /// </summary>
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        readonly List<Product> _products = new List<Product>();

        public Product[] all => _products.ToArray();

        /// <summary>
        /// Only the product's own id is matched here, and a miss gives null; Unity's collection
        /// also finds a product by its store-specific id.
        /// </summary>
        public Product WithID(string id)
        {
            return _products.FirstOrDefault(p => p.definition.id == id);
        }

        internal void Add(ProductDefinition definition)
        {
            if (WithID(definition.id) == null)
            {
                _products.Add(new Product(definition));
            }
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> _storeIds = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
            {
                _storeIds[store] = id;
            }
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _storeIds.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        void OnInitializeFailed(InitializationFailureReason error, string message);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IDetailedStoreListener : IStoreListener
    {
        void OnPurchaseFailed(Product product, Extension.PurchaseFailureDescription failureDescription);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
        void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason, string> failCallback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RefreshAppReceipt(Action<string> successCallback, Action<string> errorCallback);
        void RegisterPurchaseDeferredListener(Action<Product> callback);
        void SetApplicationUsername(string applicationUsername);
        string GetTransactionReceiptForProduct(Product product);
        void RestoreTransactions(Action<bool, string> callback);
    }

    public interface IGooglePlayStoreExtensions
    {
        void RestoreTransactions(Action<bool, string> callback);
        void UpgradeDowngradeSubscription(string oldSku, string newSku, GooglePlayProrationMode prorationMode);
    }

    public interface IGooglePlayConfiguration
    {
        void SetObfuscatedAccountId(string accountId);
        void SetObfuscatedProfileId(string profileId);
        void SetDeferredProrationUpgradeDowngradeSubscriptionListener(Action<Product> action);
        void SetDeferredPurchaseListener(Action<Product> action);
    }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }

    public class PurchaseFailureDescription
    {
        public string productId { get; }
        public PurchaseFailureReason reason { get; }
        public string message { get; }

        public PurchaseFailureDescription(string productId, PurchaseFailureReason reason, string message)
        {
            this.productId = productId;
            this.reason = reason;
            this.message = message;
        }
    }
}
