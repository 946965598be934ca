/*
 * Receives incoming dynamic-link URLs, parses each into a coupon item, keeps the items until they
 * are marked consumed, and shares short links built from a DynamicLinkBuilder. HandleReceivedLink,
 * the two event handlers that forward to it, and the three Process*Link methods all follow one
 * sequence. They drop consumed items, reject blank or already-seen URLs, remember the URL, parse
 * it, store the item, update the recent uid and publish a DLinkWrapper through Messenger.
 * TryGetDataByType and GetLastDataPair read the same item list. The share methods differ only in
 * which StepManager check must pass before a short link is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Firebase.DynamicLinks;
using Firebase.Extensions;
using Loxodon.Framework.Messaging;
using UnityEngine;

public class DynamicLinkService
{
    /// <summary>
    /// Uid of the most recent parsed link that carried a non-blank Uid. A link without one leaves
    /// the previous value in place, and the field stays null until such a link arrives.
    /// </summary>
    private string _recentUid;

    /// <summary>
    /// Every non-blank URL seen by the receive methods, used to ignore repeats by exact string
    /// match. A URL is added before parsing, so one that fails to parse or throws is still
    /// remembered and is skipped if it arrives again. Nothing in this class removes entries.
    /// </summary>
    private readonly List<string> _memUrls = new List<string>();

    /// <summary>
    /// Parsed items in arrival order. Consumed items are not removed when they are consumed but
    /// later, by the Purge/Prune methods called at the start of each receive method and of
    /// TryGetDataByType.
    /// </summary>
    private readonly List<ICouponItem> _datas = new List<ICouponItem>();

    /// <summary>
    /// Subscribers receive a DLinkWrapper for each successfully parsed link, published from
    /// whichever receive method handled it.
    /// </summary>
    public Messenger Messenger = new Messenger();

    public string RecentUid => _recentUid;

    public string GetRecentUid()
    {
        return _recentUid;
    }

    public string GetRecentUidAlt()
    {
        return _recentUid;
    }

    /// <summary>
    ///     清理数据
    /// </summary>
    public void PruneConsumedData()
    {
        // Walks backwards so RemoveAt never shifts an unvisited item: with [A consumed, B
        // consumed], a forward loop would remove A at index 0, move B to index 0 and then step
        // past it.
        for (var i = this._datas.Count - 1; i >= 0; i--)
            if (this._datas[i].Consumed)
                this._datas.RemoveAt(i);
    }

    /// <summary>
    /// Entry point for a raw URL string; returns without effect on null, whitespace or a URL
    /// already in _memUrls.
    /// </summary>
    public void HandleReceivedLink(string urlString)
    {
        PurgeConsumedLinks();
        Logger.LogLine("DLinkSystem", "Received dynamic link {0}", new object[] { urlString });
        if (string.IsNullOrWhiteSpace(urlString) || _memUrls.Exists(x => x == urlString)) return;

        // Recorded before parsing, so a URL that is malformed or not recognised by TryParseDLink
        // is kept and will not be processed again.
        _memUrls.Add(urlString);
        try
        {
            // new Uri throws UriFormatException for a string that is not an absolute URI; the
            // catch below logs it, so no exception reaches the caller.
            if (DLinkShareHelper.TryParseDLink(new Uri(urlString), out var data))
            {
                this._datas.Add(data);
                Logger.LogLine("DLinkSystem", "Received dynamic link is defined successfully. type={0} value={1}", new object[] { data.ItemType, data.value });
                // A link without a Uid keeps the previous recent uid rather than clearing it.
                if (!string.IsNullOrWhiteSpace(data.Uid)) _recentUid = data.Uid;
                // Published after the item is stored, so a subscriber that calls TryGetDataByType
                // for this item's type during the publish can already find it.
                this.Messenger.Publish(new LinkContainers.DLinkWrapper(data));
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Same backward removal as PruneConsumedData; this is the copy run by HandleReceivedLink,
    /// TryGetDataByType and ProcessStatisticsLink.
    /// </summary>
    public void PurgeConsumedLinks()
    {
        for (var i = this._datas.Count - 1; i >= 0; i--)
            if (this._datas[i].Consumed)
                this._datas.RemoveAt(i);
    }

    /// <summary>
    /// Shares the builder's link as a short link with form.MainText, only when StepManager reports
    /// IsStateFour(); otherwise nothing is requested.
    /// </summary>
    public void ShareMainTextLinkAlt(DynamicLinkBuilder form)
    {
        if (!Singleton2<StepManager>.Instance.IsStateFour()) return;

        var options = new DynamicLinkOptions();
        // The short link is created asynchronously; ContinueWithOnMainThread runs the callback on
        // Unity's main thread, where the share sheet and the logging below run.
        DynamicLinks.GetShortLinkAsync(form.CreateLinkComponentsWithDomainPrefix(), options)
            .ContinueWithOnMainThread(task =>
            {
                // Cancelled and faulted requests log and return before the share sheet is opened.
                if (task.IsCanceled)
                {
                    Debug.Log("Short link creation canceled");
                    return task.Result;
                }

                if (task.IsFaulted)
                {
                    Debug.Log($"Short link creation failed {task.Exception}");
                    return task.Result;
                }

                var shortDynamicLink = task.Result;

                Debug.Log($"Generated short link P{shortDynamicLink.Url}P");

                // The native share sheet gets the short URL's original string and the form's main
                // text; its callback only logs the result and the chosen app.
                new NativeShare()
                    .SetUrl(shortDynamicLink.Url.OriginalString)
                    .SetText(form.MainText)
                    .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                    .Share();

                // Warnings are copied into a list and logged as one multi-line message; with none,
                // the callback returns right after sharing.
                var warnings = new List<string>(shortDynamicLink.Warnings);
                if (warnings.Count <= 0) return task.Result;
                var warningString = new System.Text.StringBuilder();
                warningString.AppendLine("Warnings:");
                foreach (var warning in warnings) warningString.AppendLine("  " + warning);
                Debug.Log(warningString);
                return task.Result;
            });
    }

    /// <summary>
    /// Same flow as ShareMainTextLinkAlt, behind the same IsStateFour() check.
    /// </summary>
    public void ShareMainTextLinkFromForm(DynamicLinkBuilder form)
    {
        if (!Singleton2<StepManager>.Instance.IsStateFour()) return;

        var options = new DynamicLinkOptions();
        DynamicLinks.GetShortLinkAsync(form.CreateLinkComponentsWithDomainPrefix(), options)
            .ContinueWithOnMainThread(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.Log("Short link creation canceled");
                    return task.Result;
                }

                if (task.IsFaulted)
                {
                    Debug.Log($"Short link creation failed {task.Exception}");
                    return task.Result;
                }

                var shortDynamicLink = task.Result;

                Debug.Log($"Generated short link P{shortDynamicLink.Url}P");

                new NativeShare()
                    .SetUrl(shortDynamicLink.Url.OriginalString)
                    .SetText(form.MainText)
                    .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                    .Share();

                var warnings = new List<string>(shortDynamicLink.Warnings);
                if (warnings.Count <= 0) return task.Result;
                var warningString = new System.Text.StringBuilder();
                warningString.AppendLine("Warnings:");
                foreach (var warning in warnings) warningString.AppendLine("  " + warning);
                Debug.Log(warningString);
                return task.Result;
            });
    }

    /// <summary>
    /// Same flow, but gated on StepManager.IsInit instead of a state check.
    /// </summary>
    public void ShareMainTextLinkWhenInit(DynamicLinkBuilder form)
    {
        if (!Singleton2<StepManager>.Instance.IsInit) return;

        var options = new DynamicLinkOptions();
        DynamicLinks.GetShortLinkAsync(form.CreateLinkComponentsWithDomainPrefix(), options)
            .ContinueWithOnMainThread(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.Log("Short link creation canceled");
                    return task.Result;
                }

                if (task.IsFaulted)
                {
                    Debug.Log($"Short link creation failed {task.Exception}");
                    return task.Result;
                }

                var shortDynamicLink = task.Result;

                Debug.Log($"Generated short link P{shortDynamicLink.Url}P");

                new NativeShare()
                    .SetUrl(shortDynamicLink.Url.OriginalString)
                    .SetText(form.MainText)
                    .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                    .Share();

                var warnings = new List<string>(shortDynamicLink.Warnings);
                if (warnings.Count <= 0) return task.Result;
                var warningString = new System.Text.StringBuilder();
                warningString.AppendLine("Warnings:");
                foreach (var warning in warnings) warningString.AppendLine("  " + warning);
                Debug.Log(warningString);
                return task.Result;
            });
    }

    /// <summary>
    /// Same flow and IsInit gate as ShareMainTextLinkWhenInit.
    /// </summary>
    public void ShareMainTextLinkIfInit(DynamicLinkBuilder form)
    {
        if (!Singleton2<StepManager>.Instance.IsInit) return;

        var options = new DynamicLinkOptions();
        DynamicLinks.GetShortLinkAsync(form.CreateLinkComponentsWithDomainPrefix(), options)
            .ContinueWithOnMainThread(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.Log("Short link creation canceled");
                    return task.Result;
                }

                if (task.IsFaulted)
                {
                    Debug.Log($"Short link creation failed {task.Exception}");
                    return task.Result;
                }

                var shortDynamicLink = task.Result;

                Debug.Log($"Generated short link P{shortDynamicLink.Url}P");

                new NativeShare()
                    .SetUrl(shortDynamicLink.Url.OriginalString)
                    .SetText(form.MainText)
                    .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                    .Share();

                var warnings = new List<string>(shortDynamicLink.Warnings);
                if (warnings.Count <= 0) return task.Result;
                var warningString = new System.Text.StringBuilder();
                warningString.AppendLine("Warnings:");
                foreach (var warning in warnings) warningString.AppendLine("  " + warning);
                Debug.Log(warningString);
                return task.Result;
            });
    }

    /// <summary>
    /// Same flow, gated on IsStateSixB().
    /// </summary>
    public void ShareMainTextLink(DynamicLinkBuilder form)
    {
        if (!Singleton2<StepManager>.Instance.IsStateSixB()) return;

        var options = new DynamicLinkOptions();
        DynamicLinks.GetShortLinkAsync(form.CreateLinkComponentsWithDomainPrefix(), options)
            .ContinueWithOnMainThread(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.Log("Short link creation canceled");
                    return task.Result;
                }

                if (task.IsFaulted)
                {
                    Debug.Log($"Short link creation failed {task.Exception}");
                    return task.Result;
                }

                var shortDynamicLink = task.Result;

                Debug.Log($"Generated short link P{shortDynamicLink.Url}P");

                new NativeShare()
                    .SetUrl(shortDynamicLink.Url.OriginalString)
                    .SetText(form.MainText)
                    .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                    .Share();

                var warnings = new List<string>(shortDynamicLink.Warnings);
                if (warnings.Count <= 0) return task.Result;
                var warningString = new System.Text.StringBuilder();
                warningString.AppendLine("Warnings:");
                foreach (var warning in warnings) warningString.AppendLine("  " + warning);
                Debug.Log(warningString);
                return task.Result;
            });
    }

    /// <summary>
    /// Handler with the (sender, ReceivedDynamicLinkEventArgs) signature; passes the link's
    /// original URL string to HandleReceivedLink. HandleReceivedLinkEvent below does the same.
    /// </summary>
    public void OnDynamicLinkReceived(object sender, ReceivedDynamicLinkEventArgs queueingEventArgs)
    {
        HandleReceivedLink(queueingEventArgs.ReceivedDynamicLink.Url.OriginalString);
    }

    public void HandleReceivedLinkEvent(object sender, ReceivedDynamicLinkEventArgs queueingEventArgs)
    {
        HandleReceivedLink(queueingEventArgs.ReceivedDynamicLink.Url.OriginalString);
    }

    /// <summary>
    /// Returns the oldest stored item whose ItemType equals type by ordinal comparison, after
    /// purging consumed items. Returns false with outData null when the list is empty or nothing
    /// matches.
    /// </summary>
    public bool TryGetDataByType(string type, out ICouponItem outData)
    {
        PurgeConsumedLinks();
        // n is read once, which holds because the loop never changes the list.
        for (int i = 0, n = _datas.Count; i < n; i++)
        {
            if (string.Equals(_datas[i].ItemType, type) && !_datas[i].Consumed)
            {
                outData = _datas[i];
                return true;
            }
        }

        outData = null;
        return false;
    }

    /// <summary>
    /// Same backward removal; this copy is run by ProcessBountyLink.
    /// </summary>
    public void PurgeConsumedEntries()
    {
        for (var i = this._datas.Count - 1; i >= 0; i--)
            if (this._datas[i].Consumed)
                this._datas.RemoveAt(i);
    }

    /// <summary>
    /// Same backward removal; this copy is run by ProcessAvatarLink.
    /// </summary>
    public void PurgeConsumedItems()
    {
        for (var i = this._datas.Count - 1; i >= 0; i--)
            if (this._datas[i].Consumed)
                this._datas.RemoveAt(i);
    }

    /// <summary>
    /// Returns type and value of the most recently added item without purging first, so that item
    /// may already be consumed. An empty list or a null last element gives two empty strings; a
    /// null value becomes an empty string, while ItemType is returned as is.
    /// </summary>
    public KeyValuePair<string, string> GetLastDataPair()
    {
        if (_datas.Count == 0 || _datas.Last() == null)
            return new KeyValuePair<string, string>(string.Empty, string.Empty);

        var last = _datas.Last();
        return new KeyValuePair<string, string>(last.ItemType, last.value ?? string.Empty);
    }

    /// <summary>
    /// Identical to GetLastDataPair.
    /// </summary>
    public KeyValuePair<string, string> GetLastDataValuePair()
    {
        if (_datas.Count == 0 || _datas.Last() == null)
            return new KeyValuePair<string, string>(string.Empty, string.Empty);

        var last = _datas.Last();
        return new KeyValuePair<string, string>(last.ItemType, last.value ?? string.Empty);
    }

    /// <summary>
    /// Same receive sequence as HandleReceivedLink, differing only in its log calls and in purging
    /// through PurgeConsumedEntries.
    /// </summary>
    public void ProcessBountyLink(string urlString)
    {
        PurgeConsumedEntries();
        Logger.LogDebugNoOp("application/xml", "label_bounty", new object[] { urlString });
        if (string.IsNullOrWhiteSpace(urlString) || this._memUrls.Exists(x => x == urlString)) return;

        this._memUrls.Add(urlString);

        try
        {
            if (DLinkShareHelper.TryParseDLink(new Uri(urlString), out var data))
            {
                this._datas.Add(data);
                var args = new object[7];
                args[0] = data.value;
                Logger.LogLine("product_id_ is null", "vm", args);
                if (!string.IsNullOrWhiteSpace(data.Uid)) _recentUid = data.Uid;
                this.Messenger.Publish(new LinkContainers.DLinkWrapper(data));
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Same receive sequence as HandleReceivedLink, differing only in its log calls and in purging
    /// through PurgeConsumedItems.
    /// </summary>
    public void ProcessAvatarLink(string urlString)
    {
        PurgeConsumedItems();
        Logger.LogLine("v", "avatar", new object[] { urlString });
        if (string.IsNullOrWhiteSpace(urlString) || _memUrls.Exists(x => x == urlString)) return;

        _memUrls.Add(urlString);
        try
        {
            if (DLinkShareHelper.TryParseDLink(new Uri(urlString), out var data))
            {
                _datas.Add(data);
                Logger.LogDebugNoOp("OnLateUpdate", "v", new object[] { data.ItemType, data.value });
                if (!string.IsNullOrWhiteSpace(data.Uid)) _recentUid = data.Uid;
                this.Messenger.Publish(new LinkContainers.DLinkWrapper(data));
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Same receive sequence as HandleReceivedLink, differing only in its log calls.
    /// </summary>
    public void ProcessStatisticsLink(string urlString)
    {
        PurgeConsumedLinks();
        Logger.LogDebugNoOp("title_sa_statistics", "template", new object[] { urlString });
        if (string.IsNullOrWhiteSpace(urlString) || _memUrls.Exists(x => x == urlString)) return;

        _memUrls.Add(urlString);
        try
        {
            if (DLinkShareHelper.TryParseDLink(new Uri(urlString), out var data))
            {
                _datas.Add(data);
                Logger.LogLine("label_month_short_feb", "/", new object[] { data.value, null, null });
                if (!string.IsNullOrWhiteSpace(data.Uid)) _recentUid = data.Uid;
                this.Messenger.Publish(new LinkContainers.DLinkWrapper(data));
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }
}
