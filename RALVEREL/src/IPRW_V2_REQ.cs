/*
 * Request carrying a product id, a quantity and an added jewel count. The constructor passes 9 to
 * the UserInfoRequest base and sets all three values; the product id defaults to empty.
 */
#region excute/receive
public class IPRW_V2_REQ : UserInfoRequest
{
    private int _addedJewel;
    private string _productId = "";

    public IPRW_V2_REQ(string productId, int quantity, int addedJewel) : base(9)
    {
        product_id = productId;
        Quantity = quantity;
        added_jewel = addedJewel;
    }

    public int added_jewel
    {
        get { return _addedJewel; }
        set { _addedJewel = value; }
    }

    public int Quantity { get; set; }

    public string product_id
    {
        get { return _productId; }
        set { _productId = value; }
    }
}
#endregion // excute/receive
