/*
 * Holds purchase record lists for subscriptions, diamonds and casino chips, kept per platform.
 * Every clear or reset method delegates to ClearPurchaseRecords, which empties all seven lists in
 * place. Because the lists are public fields cleared rather than replaced, any outside reference
 * to them also sees them empty.
 */
using System.Collections.Generic;

public class PurchaseRecordStore
{
    public List<PurchaseInfo> SubsAos = new List<PurchaseInfo>();
    public List<PurchaseReceipt2> SubsIos = new List<PurchaseReceipt2>();
    public List<PurchaseRecord2> DiasAos = new List<PurchaseRecord2>();
    public List<CasinoChipsIosEntry> DiasIos = new List<CasinoChipsIosEntry>();
    /// <summary>
    /// The ClearPurchaseRecords method also empties this deferred-proration list, along with the
    /// six per-platform lists.
    /// </summary>
    public List<PurchaseRecord> SubsAosDeferredProration = new List<PurchaseRecord>();
    public List<PurchaseVerification> CasinoChipsAos = new List<PurchaseVerification>();
    public List<CasinoChipsIosEntry> CasinoChipsIos = new List<CasinoChipsIosEntry>();

    public void ClearPurchaseRecords()
    {
        SubsAos.Clear();
        SubsIos.Clear();
        DiasAos.Clear();
        DiasIos.Clear();
        CasinoChipsAos.Clear();
        CasinoChipsIos.Clear();
        SubsAosDeferredProration.Clear();
    }

    public void ClearAllLists()
    {
        ClearPurchaseRecords();
    }

    public void ClearAllRecords()
    {
        ClearPurchaseRecords();
    }

    public void ResetPurchaseLists()
    {
        ClearPurchaseRecords();
    }

    public void ClearPurchaseCache()
    {
        ClearPurchaseRecords();
    }
}
