/*
 * Holds one purchase's verification key, transaction id, product id and purchase token, which are
 * set once in the constructor. It also holds a sent flag that starts false. The many getter
 * methods return those fields unchanged, and the flag can be changed through its public setter or
 * SetIsSentInternal.
 */
using RALVEREL;

public class PurchaseRecord2 {
    /// <summary>
    /// The private setters mean that code outside this class can only read these four values after
    /// construction.
    /// </summary>
    public ushort	verify_purchase_process_key	{ get; private set; }
    public string 	transaction_id				{ get; private set; }
    public string 	product_id					{ get; private set; }
    public string 	purchase_token				{ get; private set; }
    
    public bool 	IsSent						{ get; set; }

    public PurchaseRecord2(ushort verifyKey, string transactionId, string productId, string purchaseToken) {
        this.verify_purchase_process_key = verifyKey;
        this.transaction_id = transactionId;
        this.product_id = productId;
        this.purchase_token = purchaseToken;

        // New records begin unsent until a caller sets IsSent.
        this.IsSent = false;
    }

    /// <summary>
    /// GetTransactionIdInternal and ReadTransactionId return the same field.
    /// </summary>
    public string GetTransactionIdInternal() {
        return this.transaction_id;
    }

    public string ReadTransactionId() {
        return this.transaction_id;
    }

    public string GetPurchaseTokenInternal() {
        return this.purchase_token;
    }

    public string ReadPurchaseToken() {
        return this.purchase_token;
    }

    /// <summary>
    /// This getter and the three after it all return the same verification key.
    /// </summary>
    public ushort GetVerifyKeyInternal() {
        return this.verify_purchase_process_key;
    }

    public ushort ReadVerifyKey() {
        return this.verify_purchase_process_key;
    }

    public ushort FetchVerifyKey() {
        return this.verify_purchase_process_key;
    }

    public ushort PeekVerifyKey() {
        return this.verify_purchase_process_key;
    }

    /// <summary>
    /// Has the same effect as assigning IsSent directly.
    /// </summary>
    public void SetIsSentInternal(bool value) {
        this.IsSent = value;
    }
}
