using System;

/// <summary>
/// The NumberFormatting members that build purchase page addresses.
/// </summary>
public static partial class NumberFormatting
{
    /// <summary>
    /// The membership purchase query: the user's id and email, then the popup bundle's type (when
    /// it has one), actionType, membership and isDownReserve; the id and email are escaped.
    /// </summary>
    public static string BuildMembershipPurchaseQuery(HSVariant2 param)
    {
        UserAccount account = Singleton2<UserAccount>.Instance;
        return "uid=" + Uri.EscapeDataString(account.GetUserId() ?? string.Empty)
            + "&email=" + Uri.EscapeDataString(account.GetEmail() ?? string.Empty)
            + (param.HasKey("type") ? "&type=" + param.GetInt("type") : string.Empty)
            + "&actionType=" + param.GetInt("actionType")
            + "&membership=" + param.GetInt("membership")
            + "&isDownReserve=" + (param.IsTrue("isDownReserve") ? 1 : 0);
    }
}
