/*
 * Static helpers that read the current user's subscription info from UserAccount. Each call
 * fetches the info again, and none of them cache it. When no info exists, each helper falls back
 * to a fixed value: none, expired (true), zero, empty, null, or a caller-supplied default.
 */
using Newtonsoft.Json;

public class MembershipStatus
{
    public static bool IsAutoRenewCanceled(bool defaultValue = false)
    {
        return Singleton2<UserAccount>.Instance.GetSubscriptionInfo()?.is_auto_renew_cancel ?? defaultValue;
    }

    public static ProductKind2 GetMembershipType()
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        if (a == null)
        {
            return ProductKind2.none;
        }

        return a.membership_ty;
    }
    /// <summary>
    /// Returns an empty string unless the membership type is subscription and the info has not
    /// expired. The info is then fetched a third time and checked for null again.
    /// </summary>
    public static string GetSubscriptionProductId()
    {
        if (ProductKind2.subscription != GetMembershipType())
        {
            return "";
        }

        if (IsExpired())
        {
            return "";
        }

        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        if (a == null)
        {
            return "";
        }

        return a.product_id;
    }
    /// <summary>
    /// Returns null whenever IsExpired is true, which includes having no info.
    /// </summary>
    public static MembershipInfo2 GetActiveMembership()
    {
        if (IsExpired())
        {
            return null;
        }

        return Singleton2<UserAccount>.Instance.GetSubscriptionInfo();
    }

    public static bool IsExpired()
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        if (a == null)
        {
            return true;
        }

        return TimeHelpers.IsExpired(a.expire_dt);
    }
    /// <summary>
    /// Unlike GetMembershipType, missing info yields subscription here rather than none.
    /// </summary>
    public static ProductKind2 GetMembershipTypeOrDefault()
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        if (a == null)
        {
            return ProductKind2.subscription;
        }

        return a.membership_ty;
    }

    public static long GetExpireDate()
    {
        // Returns the stored `expire_dt`, or 0 when there is no info. GetExpireTimestamp returns
        // the same value.
        return Singleton2<UserAccount>.Instance.GetSubscriptionInfo()?.expire_dt ?? 0;
    }
    public static long GetExpireTimestamp()
    {
        return Singleton2<UserAccount>.Instance.GetSubscriptionInfo()?.expire_dt ?? 0;
    }

    public static string GetExpireDateText(string defaultText)
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        if (a == null)
        {
            return defaultText;
        }

        return TimeHelpers.FormatUnixFullMonthDateTime(a.expire_dt);
    }
    public static TicketTier GetMembership()
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        // Returns none when there is no info or when HasValidExpiry reports true. Otherwise it
        // returns the stored tier.
        if (a == null || a.HasValidExpiry())
        {
            return TicketTier.none;
        }

        return a.membership;
    }

    public static TicketTier GetMembershipChecked()
    {
        var a = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();

        // Same as GetMembership, except that the condition here is IsMembershipExpired.
        if (a == null || a.IsMembershipExpired())
        {
            return TicketTier.none;
        }

        return a.membership;
    }
}
