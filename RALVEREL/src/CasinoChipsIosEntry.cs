/*
 * Holds the details of one in-app store purchase: a process key, the transaction id, product id,
 * receipt and product type, plus a membership change type that defaults to none.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using Loxodon.Framework.Contexts;
using Newtonsoft.Json;

public class CasinoChipsIosEntry
{
    public ushort verify_purchase_process_key { get; private set; }
    public string transaction_id { get; private set; }
    public string product_id { get; private set; }
    public string transaction_receipt { get; private set; }
    public ProductType product_type { get; private set; }
    public MembershipChangeType buyTy { get; private set; }

    /// <summary>
    /// IsSent is the only property that code outside the class can set, and the constructor always
    /// starts it as false.
    /// </summary>
    public bool IsSent { get; set; }

    public CasinoChipsIosEntry(ushort verifyPurchaseProcessKey, string transactionId, string productId, string transactionReceipt, ProductType productType, MembershipChangeType buyType = MembershipChangeType.none)
    {
        verify_purchase_process_key = verifyPurchaseProcessKey;
        transaction_id = transactionId;
        product_id = productId;
        transaction_receipt = transactionReceipt;
        product_type = productType;
        
        buyTy = buyType;

        IsSent = false;
    }
}
