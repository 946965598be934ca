/*
 * Keeps a list of subscription receipt validators together with a linked flag. Callers add
 * validators one at a time, read them by index or count, and take the product id of the first one.
 * The three reset methods all empty the list and then set the flag; two of them first recreate the
 * list if it is null.
 */
using System.Collections.Generic;

public class SubscriptionInfoCollection
{
    private bool _linked;
    private List<SubscriptionReceiptValidator> _subscriptionInfos = new List<SubscriptionReceiptValidator>();

    public bool Linked
    {
        get { return _linked; }
        set { _linked = value; }
    }

    public int Count => _subscriptionInfos.Count;

    public SubscriptionReceiptValidator this[int index] => _subscriptionInfos[index];

    public string GetFirstProductId()
    {
        // Returns an empty string when nothing has been added.
        if (_subscriptionInfos == null || _subscriptionInfos.Count == 0)
        {
            return string.Empty;
        }
        return _subscriptionInfos[0].info.getProductId();
    }

    public bool IsEmpty()
    {
        return _subscriptionInfos == null || _subscriptionInfos.Count == 0;
    }

    public void AddInfo(SubscriptionReceiptValidator info)
    {
        _subscriptionInfos.Add(info);
    }

    public void UnlinkAndClear()
    {
        Linked = false;
        _subscriptionInfos.Clear();
    }

    public void ResetListUnlinked()
    {
        if (_subscriptionInfos == null)
        {
            _subscriptionInfos = new List<SubscriptionReceiptValidator>();
        }
        _subscriptionInfos.Clear();
        Linked = false;
    }

    /// <summary>
    /// Same as ResetListUnlinked except that Linked ends up true.
    /// </summary>
    public void ResetAndLink()
    {
        if (_subscriptionInfos == null)
        {
            _subscriptionInfos = new List<SubscriptionReceiptValidator>();
        }
        _subscriptionInfos.Clear();
        Linked = true;
    }
}
