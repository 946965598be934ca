/*
 * Builds a purchase log request. Every constructor passes 7 to the UserInfoRequest base and then
 * fills a different subset of fields. Fields a constructor does not set keep their defaults: 0 for
 * ints and an empty string for strings.
 */
using UnityEngine;

public class PurchaseLog : UserInfoRequest
{
    private int _logType;
    public int log_type
    {
        get { return _logType; }
        set { _logType = value; }
    }

    /// <summary>
    /// Strings start as "" rather than null, so a constructor that skips a field still leaves empty
    /// text in it.
    /// </summary>
    private string _transactionId = "";
    public string transaction_id
    {
        get { return _transactionId; }
        set { _transactionId = value; }
    }

    private string _productId = "";
    public string product_id
    {
        get { return _productId; }
        set { _productId = value; }
    }

    private int _productType;
    public int product_type
    {
        get { return _productType; }
        set { _productType = value; }
    }

    private int _receiptSize;
    public int receipt_size
    {
        get { return _receiptSize; }
        set { _receiptSize = value; }
    }

    /// <summary>
    /// Unlike the other fields, this one is an auto-property, but it also starts as "".
    /// </summary>
    public string purchase_token { get; set; } = "";

    public PurchaseLog(int logType, string transactionId, string productId, string purchaseToken) : base(7)
    {
        log_type = logType;
        transaction_id = transactionId;
        product_id = productId;
        purchase_token = purchaseToken;
    }

    /// <summary>
    /// Sets only the log type and product id; transaction_id and purchase_token stay "", and
    /// product_type and receipt_size stay 0.
    /// </summary>
    public PurchaseLog(int logType, string productId) : base(7)
    {
        log_type = logType;
        product_id = productId;
    }

    /// <summary>
    /// This is the only constructor that sets product_type and receipt_size, and it leaves
    /// purchase_token as "".
    /// </summary>
    public PurchaseLog(int logType, string transactionId, string productId, int productType, int receiptSize) : base(7)
    {
        log_type = logType;
        transaction_id = transactionId;
        product_id = productId;
        product_type = productType;
        receipt_size = receiptSize;
    }

    /// <summary>
    /// The parameter order here is product id, then token, while the four-argument form puts a
    /// transaction id before them. Callers with three strings must match the right overload.
    /// </summary>
    public PurchaseLog(int logType, string productId, string purchaseToken) : base(7)
    {
        log_type = logType;
        product_id = productId;
        purchase_token = purchaseToken;
    }
}
