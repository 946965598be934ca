/// <summary>
/// Loads images for one asset category and file extension into a shared `TextureCache`. An image
/// already in the cache is handed to the receiver at once. Otherwise the receiver joins the
/// in-flight or a queued `ImageCacheDispatcher` for the same file name, or a new dispatcher is
/// enqueued. `ProcessRequestsAsync` then drains the queue one dispatcher at a time. `_onRunning`
/// and `_currentRequest` are shared between the request methods and that loop.
/// </summary>
public class ImageCache {
    public readonly AssetCategory Category;
    private readonly string _extension;
    /// <summary>
    /// Holds the dispatcher the loop is awaiting; it is null while idle. The request methods check
    /// it so a receiver can join a load already in progress.
    /// </summary>
    private ImageCacheDispatcher _currentRequest;
    private bool _onRunning;
    public bool TryLoadFromCache(string fileName, out TextureSprite sprite) {
        return ClubImageExtensions.TryLoadImage(CreateSetting(fileName), _cacheContainer, out sprite);
    }
    public bool IsIdle() {
        return !_onRunning;
    }
    public bool IsRunning() {
        return _onRunning;
    }
    /// <summary>
    /// Detaches the receiver from every queued dispatcher and from the in-flight one.
    /// </summary>
    public void CancelRequestsFor(RALVEREL.ImageCacheReceiver receiver) {
        foreach (ImageCacheDispatcher request in _requests) {
            request.TryRemoveReceiver(receiver);
        }
        _currentRequest?.TryRemoveReceiver(receiver);
    }
    private RALVEREL.CustomImageLoadSetting CreateSetting(string fileName) {
        return new RALVEREL.CustomImageLoadSetting(Category, fileName, _extension);
    }
    public bool ContainsCached(string key) {
        TextureSprite sprite;
        return _cacheContainer.TryGetEntry(key, out sprite);
    }
    public void RequestImage(RALVEREL.ImageCacheReceiver receiver, string fileName) {
        // A blank name is ignored and the receiver is never called.
        if (string.IsNullOrWhiteSpace(fileName)) {
            return;
        }
        TextureSprite sprite;
        // On a cache hit the receiver is answered synchronously with `true`, and nothing is
        // queued.
        if (_cacheContainer.TryGetEntry(fileName, out sprite)) {
            receiver.Receive(true, fileName, sprite);
            return;
        }
        if (_currentRequest != null && string.Equals(_currentRequest.Setting.FileName, fileName) && _currentRequest.AddReceiver(receiver)) {
            return;
        }
        // The first queued dispatcher with the same name that accepts the receiver takes it. If
        // none accepts, a new dispatcher is enqueued even when one with that name exists.
        foreach (ImageCacheDispatcher request in _requests) {
            if (string.Equals(request.Setting.FileName, fileName) && request.TryAddReceiver(receiver)) {
                return;
            }
        }
        _requests.Enqueue(new ImageCacheDispatcher(_cacheContainer, CreateSetting(fileName), new RALVEREL.ImageCacheReceiver[]{receiver}));
        // Starts the drain loop without awaiting it. If the loop is already running, this call
        // returns at once, and the running loop still reaches the new entry because it dequeues
        // until the queue is empty.
        Cysharp.Threading.Tasks.UniTaskExtensions.Forget(ProcessRequestsAsync());
    }
    public bool IsCached(string key) {
        TextureSprite sprite;
        return _cacheContainer.TryGetEntry(key, out sprite);
    }
    public bool TryGetImage(string fileName, out TextureSprite sprite) {
        return ClubImageExtensions.TryLoadImage(CreateSetting(fileName), _cacheContainer, out sprite);
    }
    private async Cysharp.Threading.Tasks.UniTask ProcessRequestsAsync() {
        // Only one drain loop runs at a time.
        if (_onRunning) {
            return;
        }
        _onRunning = true;
        try {
            // `TryDequeue` writes straight into `_currentRequest`, so the current request is
            // visible to the request methods while it is awaited.
            while (_requests.TryDequeue(out _currentRequest)) {
                // Stops draining but leaves the remaining requests queued. They are processed the
                // next time a request starts the loop.
                if (AppEnvironment.IsCancellationRequested) {
                    break;
                }
                await _currentRequest.PrepareImageAsyncCore();
            }
        } finally {
            // Runs even when a load throws, so `_onRunning` cannot stay true and block later
            // requests.
            _currentRequest = null;
            _onRunning = false;
        }
    }
    public void CancelAllRequests(RALVEREL.ImageCacheReceiver receiver) {
        foreach (ImageCacheDispatcher request in _requests) {
            request.TryRemoveReceiver(receiver);
        }
        _currentRequest?.TryRemoveReceiver(receiver);
    }
    public void RequestImageByName(RALVEREL.ImageCacheReceiver receiver, string fileName) {
        if (string.IsNullOrWhiteSpace(fileName)) {
            return;
        }
        TextureSprite sprite;
        if (_cacheContainer.TryGetEntry(fileName, out sprite)) {
            receiver.Receive(true, fileName, sprite);
            return;
        }
        if (_currentRequest != null && string.Equals(_currentRequest.Setting.FileName, fileName) && _currentRequest.TryAddReceiver(receiver)) {
            return;
        }
        foreach (ImageCacheDispatcher request in _requests) {
            if (string.Equals(request.Setting.FileName, fileName) && request.TryAddReceiver(receiver)) {
                return;
            }
        }
        _requests.Enqueue(new ImageCacheDispatcher(_cacheContainer, CreateSetting(fileName), new RALVEREL.ImageCacheReceiver[]{receiver}));
        Cysharp.Threading.Tasks.UniTaskExtensions.Forget(ProcessRequestsAsync());
    }
    public void PreloadImage(string fileName) {
        // Loads straight into the cache, bypassing the queue and dispatchers. The result is
        // discarded and no receiver is notified.
        Cysharp.Threading.Tasks.UniTaskExtensions.Forget<ClubImageExtensions.ImageLoadResult>(ClubImageExtensions.LoadClubImageAsync(CreateSetting(fileName), _cacheContainer));
    }
    /// <summary>
    /// The cache is shared by lookups, dispatchers and preloads.
    /// </summary>
    private readonly TextureCache _cacheContainer = new TextureCache(10f);
    private readonly System.Collections.Concurrent.ConcurrentQueue<ImageCacheDispatcher> _requests = new System.Collections.Concurrent.ConcurrentQueue<ImageCacheDispatcher>();
    public ImageCache(AssetCategory category, string extension) {
        Category = category;
        _extension = extension;
    }
    public bool TryGetCacheEntry(string fileName, out TextureSprite sprite) {
        return ClubImageExtensions.TryLoadImage(CreateSetting(fileName), _cacheContainer, out sprite);
    }
}
