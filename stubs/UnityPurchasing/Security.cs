// Stand-in for Unity IAP (UnityEngine.Purchasing.Security): receipt validation that holds no store keys, so it accepts no receipt.
using System;
using Newtonsoft.Json.Linq;

namespace UnityEngine.Purchasing.Security
{
    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public interface IPurchaseReceipt
    {
        string transactionID { get; }
        string productID { get; }
    }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID { get; }
        public string transactionID { get; }
        public string purchaseToken { get; }
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; }
        public string transactionID { get; }
        public int productType { get; }
        public DateTime subscriptionExpirationDate { get; }
    }

    public static class Obfuscator
    {
        // The key data stays as the game ships it: the stand-in decodes none of it.
        public static byte[] DeObfuscate(byte[] data, int[] order, int key)
        {
            throw new IAPSecurityException("Obfuscated store keys are not decoded by this stand-in.");
        }
    }

    public class CrossPlatformValidator
    {
        /// <summary>
        /// Only the Google key is checked, and the Apple certificate and bundle id go unused, where
        /// Unity's validator checks receipts against them.
        /// </summary>
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
            if (googlePublicKey == null || googlePublicKey.Length == 0)
            {
                throw new IAPSecurityException("No Google public key.");
            }
        }

        // A receipt passes only with a store signature checked against the store's key; this stand-in
        // holds no such key, so every receipt is refused.
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            JObject envelope;
            try
            {
                envelope = JObject.Parse(unityIAPReceipt ?? string.Empty);
            }
            catch (Exception e)
            {
                throw new IAPSecurityException("Receipt is not valid JSON: " + e.Message);
            }
            if (envelope["Store"] == null || envelope["Payload"] == null)
            {
                throw new IAPSecurityException("Receipt has no store or payload.");
            }
            throw new IAPSecurityException("Receipt signature of store " + envelope["Store"] + " can't be verified.");
        }
    }
}

namespace UnityEngine.Purchasing
{
    public class SubscriptionInfo
    {
        readonly string _productId;
        readonly DateTime _purchaseDate;
        readonly DateTime _expireDate;
        readonly DateTime _cancelDate;
        readonly bool _autoRenewing;

        internal SubscriptionInfo(string productId, DateTime purchaseDate, DateTime expireDate, DateTime cancelDate, bool autoRenewing)
        {
            _productId = productId;
            _purchaseDate = purchaseDate;
            _expireDate = expireDate;
            _cancelDate = cancelDate;
            _autoRenewing = autoRenewing;
        }

        public string getProductId()
        {
            return _productId;
        }

        public DateTime getPurchaseDate()
        {
            return _purchaseDate;
        }

        public DateTime getExpireDate()
        {
            return _expireDate;
        }

        public DateTime getCancelDate()
        {
            return _cancelDate;
        }

        public Result isSubscribed()
        {
            return _expireDate > DateTime.UtcNow && _cancelDate == default(DateTime) ? Result.True : Result.False;
        }

        public Result isExpired()
        {
            return _expireDate <= DateTime.UtcNow ? Result.True : Result.False;
        }

        public Result isCancelled()
        {
            return _cancelDate != default(DateTime) ? Result.True : Result.False;
        }

        public Result isAutoRenewing()
        {
            return _autoRenewing ? Result.True : Result.False;
        }
    }

    public class SubscriptionManager
    {
        readonly Product _product;

        /// <summary>
        /// The intro price JSON is ignored here, where Unity reads it for a subscription's
        /// introductory price details.
        /// </summary>
        public SubscriptionManager(Product product, string introPriceJson)
        {
            _product = product;
        }

        // Subscription details come from a store's signed receipt; the stand-in's store has none to read.
        public SubscriptionInfo getSubscriptionInfo()
        {
            if (_product == null || !_product.hasReceipt)
            {
                throw new InvalidOperationException("The product has no receipt.");
            }
            throw new NotSupportedException("The stand-in store keeps no subscription records: " + _product.definition.id);
        }
    }
}
