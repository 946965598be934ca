using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Subscription state sent to the server, built from Unity IAP SubscriptionInfo.
/// </summary>
public class SubscriptionReceipt : UserInfoRequest
{
    public string transaction_id { get; set; }        // IAP 결제 시 생성 된 고유 transaction ID
    public string product_id { get; set; }            // GPID (Google Play Item store ID)
    public string purchase_date { get; set; }         // 최근 이용권 구매 날짜
    public string expire_date { get; set; }           // 이용권 만기 날짜
    public string cancel_date { get; set; } = "";     // 취소된 날짜
    public bool is_expired { get; set; }              // 이용권 유효 여부
    public bool is_cancelled { get; set; }            // 이용권 취소 여부
    public bool is_auto_renewing { get; set; }        // 자동결제 여부
    public bool is_subscribed { get; set; }           // 이용권 존재 여부

    /// <summary>
    /// The base value 15 is passed to UserInfoRequest unchanged.
    /// </summary>
    public SubscriptionReceipt(string transactionId, SubscriptionInfo info) : base(15)
    {
        transaction_id = transactionId;
        // With a null info, the ids and dates become null and every flag becomes false, because
        // null compared with Result.True is false.
        product_id = info?.getProductId();
        purchase_date = info?.getPurchaseDate().ToString();
        expire_date = info?.getExpireDate().ToString();
        cancel_date = info?.getCancelDate().ToString();
        // Only Result.True counts as true; Result.False and Result.Unsupported both give false.
        is_expired = info?.isExpired() == Result.True;
        is_cancelled = info?.isCancelled() == Result.True;
        is_auto_renewing = info?.isAutoRenewing() == Result.True;
        is_subscribed = info?.isSubscribed() == Result.True;
        
    }
}
