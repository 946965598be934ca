/*
 * Carries a transaction id, product id and purchase token in a UserInfoRequest subtype built with
 * base value 4; each string starts empty until the constructor assigns it.
 */
using tortenia;

public class PurchaseReceipt : UserInfoRequest
{
	public string transaction_id { get; set; } = "";

	private string _productId = "";
	private string _purchaseToken = "";

	public string product_id
	{
		get => _productId;
		set => _productId = value;
	}

	public string purchase_token
	{
		get => _purchaseToken;
		set => _purchaseToken = value;
	}

	public PurchaseReceipt(string transId, string prodId, string purchaseToken) : base(4)
	{
		transaction_id = transId;
		product_id = prodId;
		purchase_token = purchaseToken;
	}
}
