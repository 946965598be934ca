/*
 * Holds the diamond, subscription and casino chip product lists and answers lookups by id or
 * grade. SetCatalog and ReplaceAllProducts both store shallow copies of the lists they receive, so
 * later additions or removals in the caller's lists do not show here. A null argument leaves that
 * property null. The getters hand out the stored list itself, and every lookup treats a null or
 * empty list as having no match.
 */
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
public class ProductCatalog
{
    public List<ProductEntry> Diamonds { get; private set; } = new List<ProductEntry>();
    public List<ProductInfo> Subscriptions { get; private set; } = new List<ProductInfo>();
    public List<ProductInfo> GetSubscriptionsList()
    {
        return Subscriptions;
    }
    /// <summary>
    /// Returns the same instance as GetSubscriptionsList and the property, not a copy.
    /// </summary>
    public List<ProductInfo> GetSubscriptionsSnapshot()
    {
        return Subscriptions;
    }

    /// <summary>
    /// Returns the id of the first subscription whose grade byte equals the tier cast to byte, or
    /// an empty string when nothing matches or the list is null or empty.
    /// </summary>
    public string GetSubscriptionIdByGrade(TicketTier tier)
    {
        if (Subscriptions == null ||
            Subscriptions.Count == 0) return string.Empty;

        var select = Subscriptions.Find(x => x.grade == (byte)tier);
        if (select != null)
        {
            return select.id;
        }
        return string.Empty;
    }

    public List<CasinoChipProduct> CasinoChips { get; private set; } = new List<CasinoChipProduct>();

    public void SetCatalog(List<ProductEntry> diamonds, List<ProductInfo> subscriptions, List<CasinoChipProduct> casinoChips)
    {
        Diamonds = diamonds != null ? diamonds.ToList() : null;
        Subscriptions = subscriptions != null ? subscriptions.ToList() : null;
        CasinoChips = casinoChips != null ? casinoChips.ToList() : null;
    }

    public void ReplaceAllProducts(List<ProductEntry> diamonds, List<ProductInfo> subscriptions, List<CasinoChipProduct> casinoChips)
    {
        Diamonds = diamonds != null ? diamonds.ToList() : null;
        Subscriptions = subscriptions != null ? subscriptions.ToList() : null;
        CasinoChips = casinoChips != null ? casinoChips.ToList() : null;
    }

    /// <summary>
    /// IsDiamondIdValid, ContainsDiamondId, IsDiamondProductAvailable and HasDiamondProduct give
    /// the same answer: true only for a non-empty id that equals, case-sensitively, some diamond
    /// entry's id.
    /// </summary>
    public bool IsDiamondIdValid(string id)
    {
        if (string.IsNullOrEmpty(id) ||
            Diamonds == null ||
            Diamonds.Count == 0) return false;

        return Diamonds.Exists(x => x.id == id);
    }
    public bool ContainsDiamondId(string id)
    {
        if (string.IsNullOrEmpty(id) ||
            Diamonds == null ||
            Diamonds.Count == 0) return false;

        return Diamonds.Exists(x => x.id == id);
    }
    public bool IsDiamondProductAvailable(string id)
    {
        if (string.IsNullOrEmpty(id) ||
            Diamonds == null ||
            Diamonds.Count == 0) return false; 

        return Diamonds.Exists(x => x.id == id);
    }
    /// <summary>
    /// Applies the same test as the diamond checks, against the chip list.
    /// </summary>
    public bool ContainsChipId(string id)
    {
        if (string.IsNullOrEmpty(id) ||
            CasinoChips == null ||
            CasinoChips.Count == 0) return false;

        return CasinoChips.Exists(x => x.id == id);
    }
    public bool HasDiamondProduct(string id)
    {
        if (string.IsNullOrEmpty(id) ||
            Diamonds == null ||
            Diamonds.Count == 0) return false;

        return Diamonds.Exists(x => x.id == id);
    }
    public List<CasinoChipProduct> GetCasinoChipList()
    {
        return CasinoChips;
    }    
    /// <summary>
    /// Like GetCasinoChipList, this returns the stored list itself, which is null if null was last
    /// passed in.
    /// </summary>
    public List<CasinoChipProduct> GetChipListSnapshot()
    {
        return CasinoChips;
    }
}
