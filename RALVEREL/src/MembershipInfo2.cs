/// <summary>
/// Holds one user's membership record: kind, tier, expiry, product id, purchase token and
/// auto-renew-cancel flag. Every setter is private, so the record changes only through
/// SetMembershipDetails and ResetMembership, and the other members just read it. Product-type
/// checks pass product_id to ProductRules, and expiry checks pass the stored expiry to TimeHelpers.
/// </summary>
public class MembershipInfo2 { private ProductKind2 _membershipType; private TicketTier _membership; private string _purchaseToken = ""; private long _expireDt; private bool _isAutoRenewCancel;
[System.Runtime.CompilerServices.SpecialName] public string ReadPurchaseToken() { return _purchaseToken; } 
public bool IsSubscription() { return ProductRules.IsAosIos(product_id); }
public long expire_dt { get { return _expireDt; } private set { _expireDt = value; } }
public bool IsLifetimeProduct() { return ProductRules.IsIos(product_id); }
public string product_id { get; private set; } = "";
public ProductKind2 membership_ty { get { return _membershipType; } private set { _membershipType = value; } }
/// <summary>
/// Clears tier, expiry, product id, token and cancel flag, setting the strings to empty rather than
/// null.
/// </summary>
public void ResetMembership() { membership = TicketTier.none; expire_dt = 0; product_id = ""; purchase_token = ""; is_auto_renew_cancel = false; }
[System.Runtime.CompilerServices.SpecialName] public long ReadExpireDate() { return _expireDt; }
public string purchase_token { get { return _purchaseToken; } private set { _purchaseToken = value; } } 
public bool HasValidExpiry() { if (ReadMembershipType() == ProductKind2.none) return false; return TimeHelpers.IsExpired(ReadExpireDate()); }
public bool IsOneTimeProduct() { return ProductRules.IsAndroid(product_id); }
public bool HasSubscriptionProduct() { return ProductRules.IsAosIos(product_id); }
public bool is_auto_renew_cancel { get { return _isAutoRenewCancel; }  private set { _isAutoRenewCancel = value; } }
/// <summary>
/// A null product id or token is stored as an empty string, so the ProductRules checks and
/// ReadPurchaseToken get an empty string here, not null.
/// </summary>
public void SetMembershipDetails(ProductKind2 membershipType, TicketTier tier, long expireDt, string productId, string purchaseToken, bool isAutoRenewCancel = false) { membership_ty = membershipType; membership = tier; expire_dt = expireDt; product_id = productId ?? ""; purchase_token = purchaseToken ?? ""; is_auto_renew_cancel = isAutoRenewCancel; }
[System.Runtime.CompilerServices.SpecialName] public ProductKind2 ReadMembershipType() { return _membershipType; }
public bool IsConsumable() { return ProductRules.IsAndroid(product_id); }
/// <summary>
/// A none kind counts as expired whatever expire_dt holds; otherwise TimeHelpers.IsExpired decides
/// from the stored expiry.
/// </summary>
public bool IsMembershipExpired() { if (membership_ty == ProductKind2.none) return true; return TimeHelpers.IsExpired(expire_dt); }
public TicketTier membership { get { return _membership; } private set { _membership = value; } } }
