/*
 * Wraps a list of bundle records in DownloadProgress entries and exposes their totals and a
 * cursor. A caller advances with TryMoveToNextUnfinished, which first calls Complete(false) on a
 * current entry that is not done. It then rescans from index 0 for the first entry that is not
 * done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BundleInfo = ApiClient.BrandInfo;

public class BundleDownloadQueue : IDownloadProgress {
    public long TotalBytes { get; private set; }
    public DownloadProgress[] All => _loadDatas;
    DownloadProgress[] _loadDatas;
    public bool DownloadedAny => _loadDatas.Any(x => x.IsDone);
    public int TotalCount { get; private set; }
    public int GetTotalCount() => TotalCount;
    public bool HasAnyDataDone() => _loadDatas.Any(x => x.IsDone);
    public int CurrentIndex { get; private set; }
    /// <summary>
    /// Clamped, so the sum of the per-entry counts never reports more than TotalBytes.
    /// </summary>
    public long DownloadedBytes => Math.Min(TotalBytes, _loadDatas.Sum(x => x.DownloadedBytes));

    private DownloadProgress _currentLoadData;

    public bool TryMoveToNextUnfinished(out DownloadProgress loadData) {
        if (_currentLoadData != null && !_currentLoadData.IsDone) {
            _currentLoadData.Complete(false);
        }

        // Prepare to load next data.
        for (int i = 0, length = _loadDatas.Length; i < length; i++) {
            CurrentIndex = i;
            if (!_loadDatas[i].IsDone) {
                _currentLoadData = _loadDatas[i];
                loadData = _currentLoadData;
                return true;
            }
        }

        // No more left.
        _currentLoadData = null;
        // When every entry is done, CurrentIndex stays at the last index scanned and loadData
        // comes back null.
        loadData = _currentLoadData;
        return false;
    }
    public BundleDownloadQueue(List<ApiClient.BrandInfo> bundleInfos) {
        _loadDatas = bundleInfos.Select(data => new DownloadProgress(data)).ToArray();
        this.TotalCount = _loadDatas.Length;
        this.TotalBytes = bundleInfos.Sum(x => x.size_byte);
    }
}
