/// <summary>
/// User info request carrying one product id, which defaults to an empty string.
/// </summary>
public class ProductOrder:UserInfoRequest{
	public ProductOrder(string productId):base(2){
		product_id = productId;
	}

	public string product_id { get; set; } = "";}
