/// <summary>
/// Holds the data a purchase-completion request needs: a ushort process key, a product id, a
/// purchase token and a membership change type that defaults to none. Every property has a private
/// setter, and only the constructor assigns them.
/// </summary>
public class PurchaseInfo
{
    public ushort verify_purchase_process_key { get; private set; } = 0;
    public string product_id { get; private set; } = "";
    public string purchase_token { get; private set; } = "";

    public MembershipChangeType buyTy
    {
        get; private set;
    }

    /// <summary> 완료 통신에 필요한 정보들 </summary>
    public PurchaseInfo(ushort verify_purchase_process_key, string product_id, string purchase_token, MembershipChangeType type = MembershipChangeType.none)
    {
        this.verify_purchase_process_key = verify_purchase_process_key;

        this.product_id = product_id;
        this.purchase_token = purchase_token;

        buyTy = type;
    }
}
