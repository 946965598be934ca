/// <summary>
/// Request holding a product id set at construction; its base constructor is always given 5.
/// </summary>
public class ProductRequest : UserInfoRequest
{
    private string _productId = "";

    public string product_id
    {
        get => _productId;
        set => _productId = value;
    }


    public ProductRequest(string id) : base(5)
    {
        product_id = id;
    }
}
