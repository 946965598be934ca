/// <summary>
/// Holds one purchase's verification data, a process key, transaction id, product id and purchase
/// token, all set once by the constructor and read-only from outside. Only the sent flag can change
/// later; it starts false and can be set through IsSent, SetIsSentFlag or SetIsSentAlt, which write
/// the same field, and the getter methods return the same fields as the properties.
/// </summary>
public class PurchaseVerification
{
    private ushort _verify_purchase_process_key = 0;
    private string _transaction_id = "";
    private string _product_id = "";
    private string _purchase_token = "";
    private bool _isSent = false;
    public ushort verify_purchase_process_key { get => _verify_purchase_process_key; private set => _verify_purchase_process_key = value; }
    public string transaction_id { get => _transaction_id; private set => _transaction_id = value; }
    public string product_id { get => _product_id; private set => _product_id = value; }

    public string purchase_token { get => _purchase_token; private set => _purchase_token = value; }
    public bool IsSent { get => _isSent; set => _isSent = value; }

    public PurchaseVerification(ushort _verify_purchase_process_key, string _transaction_id, string _product_id, string _purchase_token)
    {
        this._verify_purchase_process_key = _verify_purchase_process_key;
        this._transaction_id = _transaction_id;
        this.product_id = _product_id;
        this._purchase_token = _purchase_token;
        this._isSent = false;
    }

    public ushort GetVerifyKey()
    {
        return _verify_purchase_process_key;
    }

    public bool GetIsSent()
    {
        return _isSent;
    }

    public void SetIsSentFlag(bool value)
    {
        _isSent = value;
    }

    public void SetIsSentAlt(bool value)
    {
        _isSent = value;
    }

    public string GetProductId()
    {
        return _product_id;
    }

    public string GetPurchaseToken()
    {
        return _purchase_token;
    }
}
