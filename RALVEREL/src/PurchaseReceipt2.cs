/*
 * Holds one store purchase: a process key, the transaction and product ids, the raw receipt text,
 * a Unity IAP product type and a membership change type that defaults to none. Every setter is
 * private, so all values are fixed by the constructor, and the Get methods return the same values
 * as the properties.
 */
using UnityEngine.Purchasing;

public class PurchaseReceipt2
{
    public ushort verify_purchase_process_key { get; private set; }
    public string product_id { get; private set; }
    public string transaction_id { get; private set; }
    public string transaction_receipt { get; private set; }
    public ProductType product_type { get; private set; }

    public MembershipChangeType buyTy
    {
        get { return _buyTy; }
        private set { _buyTy = value; }
    }
    
    /// <summary>
    /// The receipt argument is stored as transaction_receipt, and transaction_id comes before
    /// product_id in the argument order.
    /// </summary>
    public PurchaseReceipt2(ushort verify_purchase_process_key, string transaction_id, string product_id,
        string receipt, ProductType type, MembershipChangeType btype = MembershipChangeType.none)
    {
        this.verify_purchase_process_key = verify_purchase_process_key;
        this.transaction_id = transaction_id;
        this.product_id = product_id;
        transaction_receipt = receipt;
        this.product_type = type;
        this.buyTy = btype;
    }

    public string GetProductIdText()
    {
        return product_id;
    }

    public string GetReceiptText()
    {
        return transaction_receipt;
    }

    public MembershipChangeType GetBuyType()
    {
        return _buyTy;
    }
    
    private MembershipChangeType _buyTy;
}
