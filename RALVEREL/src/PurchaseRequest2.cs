/*
 * Holds one purchase request: a transaction id, a product id, a product type and a receipt size,
 * and passes 6 to the UserInfoRequest constructor. The snake_case properties and the Get, Set and
 * Read methods all reach the same three backing fields, so a value written through any one of them
 * is seen by all the others. product_type alone keeps its own auto-property storage.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
public class PurchaseRequest2 : UserInfoRequest
{
    
    /// <summary>
    /// Starts at 0 until the constructor assigns it. Written by three setter methods and by
    /// receipt_size.
    /// </summary>
    private int receiptSize = 0;
    
    [SpecialName]
    public string GetTransactionId()
    {
        return this.transactionId;
    }
    
    [SpecialName]
    public string GetProductId()
    {
        return this.productId;
    }

    [SpecialName]
    public void SetTransactionId(string value)
    {
        this.transactionId = value;
    }
    
    [SpecialName]
    public string ReadProductId()
    {
        return this.productId;
    }
    
    [SpecialName]
    public void SetReceiptSize(int value)
    {
        this.receiptSize = value;
    }
    
    [SpecialName]
    public void SetReceiptSizeValue(int value)
    {
        this.receiptSize = value;
    }

    public string transaction_id
    {
        get
        {
            return this.transactionId;
        }
        set
        {
            this.transactionId = value;
        }
    }

    public string product_id
    {
        get
        {
            return this.productId;
        }
        set
        {
            this.productId = value;
        }
    }
    
    [SpecialName]
    public void SetProductId(string value)
    {
        this.productId = value;
    }

    public int product_type { get; set; }
    
    public int receipt_size
    {
        get
        {
            return this.receiptSize;
        }
        set
        {
            this.receiptSize = value;
        }
    }
    
    [SpecialName]
    public void SetReceiptSizeCopy(int value)
    {
        this.receiptSize = value;
    }
    
    /// <summary>
    /// Starts as an empty string, but the constructor overwrites it with whatever it is given, null
    /// included.
    /// </summary>
    private string transactionId = "";
    
    private string productId = "";
    
    /// <summary>
    /// Assigns through the properties after the base constructor runs. For example, ("t1", "p1", 2,
    /// 512) makes GetTransactionId() return "t1" and receipt_size return 512.
    /// </summary>
    public PurchaseRequest2(string transactionIdValue, string productIdValue, int productTypeValue, int receiptSizeValue) : base(6)
    {
        transaction_id = transactionIdValue;
        product_id = productIdValue;
        product_type = productTypeValue;
        receipt_size = receiptSizeValue;
    }
}
