/// <summary>
/// A request carrying a product id and purchase token that passes 3 to the UserInfoRequest base
/// constructor; both fields default to empty strings.
/// </summary>
public class PurchaseRecieptEntry : UserInfoRequest
{
    public string product_id{get;set;}=""; 
    public string purchase_token{get;set;}=""; 
    public PurchaseRecieptEntry( string product_id, string purchase_token):base(3)
    {
        this.product_id = product_id;
        this.purchase_token = purchase_token;
    }
}
