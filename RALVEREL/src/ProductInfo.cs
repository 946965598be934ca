/// <summary>
/// Plain settable holder for a product's price, image, grade and id.
/// </summary>
public class ProductInfo
{
	public int price { get; set; }
	public string img { get; set; }
	public int grade { get; set; }

	private string _id;
	public string id { get { return _id; } set { this._id = value; } }
}
