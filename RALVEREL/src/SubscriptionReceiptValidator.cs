/*
 * Checks a store subscription against a membership record and returns false with a message at the
 * first check that fails. The checks run in this order: subscription info is present, it is not
 * reported unsubscribed, the product id matches, it is not cancelled, it is not expired, and the
 * membership's purchase token equals the stored transaction id.
 */
using UnityEngine.Purchasing;

public class SubscriptionReceiptValidator
{
    public string transaction_id { get; set; }

    public SubscriptionInfo info { get; set; }

    public SubscriptionReceiptValidator(string transactionId, SubscriptionInfo subscriptionInfo)
    {
        transaction_id = transactionId;
        info = subscriptionInfo;
    }

    public bool TryValidatePurchase(MembershipInfo2 membership, out string error)
    {
        if (info == null)
        {
            error = "info is null";
            return false;
        }

        // Only an explicit False fails here, so an unsupported result passes; the cancelled and
        // expired checks below likewise fail only on True.
        if (Result.False == info.isSubscribed())
        {
            error = "info.isSubscribed is false";
            return false;
        }

        if (!membership.product_id.Equals(info.getProductId()))
        {
            error = "info.getProductId is id:" + info.getProductId();
            return false;
        }

        if (info.isCancelled() == Result.True)
        {
            error = "info.isCancelled is true";
            return false;
        }

        if (info.isExpired() == Result.True)
        {
            error = "info.isExpired is true";
            return false;
        }

        if (!membership.purchase_token.Equals(transaction_id))
        {
            error = "transactionID mismatch. si:" + membership.purchase_token + " info:" + transaction_id;
            return false;
        }

        error = string.Empty;
        return true;
    }
}
