/*
 * Pairs a product id with a ushort key; the constructor sets both, and the private setters keep
 * them read-only outside the class.
 */
using UnityEngine;

public class PurchaseRecord 
{
    public ushort verify_purchase_process_key { get; private set; }
    public string product_id { get; private set; }
    public PurchaseRecord(ushort keyValue, string value)
    {
        verify_purchase_process_key = keyValue;
        product_id = value;
    }
}
