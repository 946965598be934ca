// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that initializes with the game's products and answers every purchase unpaid.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return s_Instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();
        internal readonly GooglePlayConfiguration GooglePlay = new GooglePlayConfiguration();

        ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public T Configure<T>()
        {
            return GooglePlay is T configuration ? configuration : default(T);
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            Products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    internal class GooglePlayConfiguration : IGooglePlayConfiguration
    {
        internal string AccountId;
        internal string ProfileId;
        internal Action<Product> DeferredProrationListener;
        internal Action<Product> DeferredPurchaseListener;

        public void SetObfuscatedAccountId(string accountId)
        {
            AccountId = accountId;
        }

        public void SetObfuscatedProfileId(string profileId)
        {
            ProfileId = profileId;
        }

        public void SetDeferredProrationUpgradeDowngradeSubscriptionListener(Action<Product> action)
        {
            DeferredProrationListener = action;
        }

        public void SetDeferredPurchaseListener(Action<Product> action)
        {
            DeferredPurchaseListener = action;
        }
    }

    public static class UnityPurchasing
    {
        // The store answers on a later frame of the player loop, as a real store answers later.
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreController controller = new StoreController(listener);
            foreach (ProductDefinition definition in builder.Products)
            {
                controller.products.Add(definition);
            }
            PurchaseStore.Later(() => listener.OnInitialized(controller, controller));
        }
    }

    // The store the listener talks to: it knows the products and the purchases left pending, and takes no payment.
    internal class StoreController : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayStoreExtensions
    {
        const string Unavailable = "No store is available on this machine.";

        readonly IStoreListener _listener;
        readonly List<Product> _pending = new List<Product>();
        string _applicationUsername;
        Action<Product> _deferredListener;

        public ProductCollection products { get; } = new ProductCollection();

        internal StoreController(IStoreListener listener)
        {
            _listener = listener;
        }

        public void InitiatePurchase(string productId)
        {
            Product product = products.WithID(productId);
            if (product == null)
            {
                product = new Product(new ProductDefinition(productId, ProductType.Consumable)) { availableToPurchase = false };
            }
            PurchaseStore.PaidAnswer paid = product.availableToPurchase ? PurchaseStore.TakePaidAnswer() : null;
            PurchaseStore.Later(() => Answer(product, paid));
        }

        void Answer(Product product, PurchaseStore.PaidAnswer paid)
        {
            if (paid == null)
            {
                PurchaseFailureReason reason = PurchaseFailureReason.PurchasingUnavailable;
                if (_listener is IDetailedStoreListener detailed)
                {
                    detailed.OnPurchaseFailed(product, new PurchaseFailureDescription(product.definition.id, reason, Unavailable));
                }
                else
                {
                    _listener.OnPurchaseFailed(product, reason);
                }
                return;
            }

            product.transactionID = paid.TransactionId;
            product.receipt = paid.Receipt;
            if (_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending)
            {
                _pending.Add(product);
            }
        }

        public void ConfirmPendingPurchase(Product product)
        {
            _pending.Remove(product);
        }

        public void FetchAdditionalProducts(HashSet<ProductDefinition> additional, Action successCallback, Action<InitializationFailureReason, string> failCallback)
        {
            foreach (ProductDefinition definition in additional)
            {
                products.Add(definition);
            }
            PurchaseStore.Later(successCallback);
        }

        public T GetExtension<T>()
        {
            return this is T extension ? extension : default(T);
        }

        public void RefreshAppReceipt(Action<string> successCallback, Action<string> errorCallback)
        {
            PurchaseStore.Later(() => errorCallback(Unavailable));
        }

        public void RegisterPurchaseDeferredListener(Action<Product> callback)
        {
            _deferredListener = callback;
        }

        public void SetApplicationUsername(string applicationUsername)
        {
            _applicationUsername = applicationUsername;
        }

        public string GetTransactionReceiptForProduct(Product product)
        {
            return product.receipt ?? string.Empty;
        }

        public void RestoreTransactions(Action<bool, string> callback)
        {
            PurchaseStore.Later(() => callback(false, Unavailable));
        }

        public void UpgradeDowngradeSubscription(string oldSku, string newSku, GooglePlayProrationMode prorationMode)
        {
            InitiatePurchase(newSku);
        }
    }
}
