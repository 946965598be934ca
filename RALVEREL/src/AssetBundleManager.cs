/*
 * Keeps locally stored asset bundles and a companion CSV in step with a server list, and serves
 * sprites out of those bundles. CollectOutdatedBundlesTask hashes each local file against the
 * server's hash to build a list of stale entries. DownloadBundlesAsync then fetches those entries
 * one by one from the Akamai domain and writes each into the app's assetbundle folder. Sprites are
 * loaded lazily: EnsureBundleLoaded opens a bundle file once, copies its sprites into a shared
 * registry and records the bundle name, so later lookups skip the disk. A download run that saved
 * anything clears that registry and name list, and a relogin carrying a new bundle version starts
 * the same collect-and-download path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using BundleInfo = ApiClient.BrandInfo;

public class AssetBundleManager : Singleton2<AssetBundleManager>
{
    /// <summary>
    /// Limit compared against the item's FreezeSeconds on every frame of the wait loop; once it is
    /// exceeded, the request is abandoned and logged as frozen.
    /// </summary>
    private const long FreezeTimeoutSeconds = 5L;
    private int _bundleVersion;
    /// <summary>
    /// Set for the duration of DownloadBundlesAsync so that a second call returns
    /// DownloadResult.Empty instead of running alongside the first; every exit path of the download
    /// clears it again.
    /// </summary>
    private bool _onDownloading;
    private MessageSubscriber _loginSubscriber;

    /// <summary>
    /// Reacts only to relogin responses whose bundle version differs from the stored one. The
    /// version is stored before the update starts, so a repeat of the same response is ignored even
    /// while the first update is still running.
    /// </summary>
    private void OnLoginResponse(LoginMessageTypes.LoginResponseMessage message)
    {
        if (message.LoginResponse.login_ty != LoginKind.relogin || message.LoginResponse.brand_bundle_ver == this.BundleVersion)
        {
            return;
        }

        this.BundleVersion = message.LoginResponse.brand_bundle_ver;
        this.StartBundleUpdate().Forget();
    }

    /// <summary>
    /// Reads the whole bundle CSV from the assetbundle folder as UTF-8 and turns the parsed grid
    /// into color rows; ReadBundleCsvDuplicate and ReadBundleCsvTertiary take the same steps.
    /// </summary>
    public Dictionary<string, string> ReadBundleCsvMain()
    {
        StreamReader streamReader = new StreamReader(this.GetAssetBundleCsvPath(), System.Text.Encoding.UTF8);
        string text = streamReader.ReadToEnd();
        streamReader.Close();
        return CsvColorPalette.ParseColorRows(CsvParser.ParseCsvGrid(text));
    }

    private string GetBundleFilePath(string fileName)
    {
        return NumberFormatting.ResolveAppFilePathWithSuffix("assetbundle", fileName);
    }

    public UniTask<List<ApiClient.BrandInfo>> CollectOutdatedBundlesAsync()
    {
        return this.CollectOutdatedBundlesTask();
    }

    /// <summary>
    /// Same read as ReadBundleCsvMain, but the grid is turned into a key map by ParseKeyIdentityMap
    /// instead of color rows.
    /// </summary>
    public Dictionary<string, string> ReadBundleCsvSecondary()
    {
        StreamReader streamReader = new StreamReader(this.GetAssetBundleCsvPath(), System.Text.Encoding.UTF8);
        string text = streamReader.ReadToEnd();
        streamReader.Close();
        return CsvColorPalette.ParseKeyIdentityMap(CsvParser.ParseCsvGrid(text));
    }

    public Dictionary<string, string> ReadBundleCsvDuplicate()
    {
        StreamReader streamReader = new StreamReader(this.GetAssetBundleCsvPath(), System.Text.Encoding.UTF8);
        string text = streamReader.ReadToEnd();
        streamReader.Close();
        return CsvColorPalette.ParseColorRows(CsvParser.ParseCsvGrid(text));
    }

    /// <summary>
    /// Forgets which bundles are loaded and drops every registered sprite, so EnsureBundleLoaded
    /// reopens the bundle files on the next lookup.
    /// </summary>
    private void ClearLoadedAssets()
    {
        this._loadedBundles.Clear();
        this._assetBundleSprite.ClearAllSignals();
    }

    /// <summary>
    /// Downloads the entries strictly one after another, awaiting a frame between progress checks;
    /// backgroundYn true skips Resources.UnloadUnusedAssets at the end. Returns
    /// DownloadResult.Empty when a download is already running, when the app is ready to be killed,
    /// or when cancellation is requested mid-request; otherwise it wraps the queue's final state.
    /// </summary>
    public async UniTask<DownloadResult> DownloadBundlesAsync(List<ApiClient.BrandInfo> datas, bool backgroundYn)
    {
        if (this._onDownloading)
        {
            return DownloadResult.Empty;
        }

        this._onDownloading = true;
        var downloadResult = new BundleDownloadQueue(datas);

        while (downloadResult.TryMoveToNextUnfinished(out var item))
        {
            // Checked once per item, before its request starts; returning here leaves the
            // remaining items unfinished.
            if (Singleton2<AppLifecycle>.Instance.IsKillReady)
            {
                this._onDownloading = false;
                return DownloadResult.Empty;
            }

            var bundle = item.Bundle;
            // The CSV is exempt from the name check and is fetched from the CSV path on the CDN.
            // Every other name must be a bare file name: for example, "sub/a.assetbundle" is
            // rejected because Path.GetFileName reduces it to "a.assetbundle".
            bool isPackSystem = bundle.filenm == this.GetBundleCsvFileName();
            if (!isPackSystem && !IsPlainFileName(bundle.filenm))
            {
                Logger.LogLine("assetbundle_test", "{0} Error:Invalid file name", bundle.filenm_cdn);
                item.Complete(false);
                continue;
            }
            // The URL is the Akamai domain plus the path segment for the kind plus filenm_cdn,
            // while the local file is saved under filenm.
            var cacheTargetType = isPackSystem ? ApiClient.PathKind.AkamaiCsv : ApiClient.PathKind.AkamaiAssetbundle;
            var sourceUri = FormHelper.AppendPaths(ApiClient.GetDomainUri(ApiClient.ApiDomain.Akamai),
                new[]
                {
                    ApiClient.ToPathSegment(cacheTargetType), bundle.filenm_cdn
                });
            using var webRequest = UnityWebRequest.Get(sourceUri);
            bool isTimeouted = false;
            var asyncOperation = webRequest.SendWebRequest();
            item.TouchRecentByte();

            while (!asyncOperation.isDone)
            {
                // Cancellation returns without completing the current item; the using declaration
                // still disposes the request on the way out.
                if (AppEnvironment.IsCancellationRequested)
                {
                    this._onDownloading = false;
                    return DownloadResult.Empty;
                }

                // The running byte count is pushed on every frame so that OnProgress listeners see
                // the queue as it advances.
                item.DownloadedBytes = (long) webRequest.downloadedBytes;
                this.OnProgress?.Invoke(downloadResult);
                if (item.FreezeSeconds > FreezeTimeoutSeconds)
                {
                    isTimeouted = true;
                    break;
                }

                await UniTask.NextFrame();
            }

            // A freeze break leaves the request unfinished, so its result is still InProgress;
            // that case is how a timeout is told apart from other failures.
            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    Logger.LogLine("assetbundle_test", "{0} Error:{1}", bundle.filenm_cdn,
                        webRequest.error);
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    Logger.LogLine("assetbundle_test", "{0} HTTP Error:{1}", bundle.filenm_cdn,
                        webRequest.error);
                    break;
                case UnityWebRequest.Result.Success:
                    try
                    {
                        // Writes the downloaded bytes under filenm in the assetbundle folder.
                        // After a good write of the CSV, the color library is reloaded so that it
                        // picks up the new file.
                        var fileWriteOk = await ManagedFolderCleaner.WriteBytesAsyncOne(
                            NumberFormatting.ResolveAppFilePathWithSuffix("assetbundle", bundle.filenm),
                            webRequest.downloadHandler.data,
                            (int) webRequest.downloadedBytes);
                        if (fileWriteOk && isPackSystem)
                        {
                            ColorPalettes.CsvColor.ReloadColorLibrary();
                        }
                    }
                    catch
                    {
                        /* Ignore */
                    }

                    break;
                case UnityWebRequest.Result.InProgress:
                    if (isTimeouted)
                    {
                        Logger.LogLine("assetbundle_test",
                            $"{{0}} Error:Freeze over {FreezeTimeoutSeconds} Seconds", bundle.filenm_cdn);
                    }
                    else
                    {
                        Logger.LogLine("assetbundle_test", "{0} Unknown Error:{1}",
                            bundle.filenm_cdn, webRequest.error);
                    }

                    break;
                default:
                    Logger.LogLine("assetbundle_test", "{0} Unknown Error:{1}",
                        bundle.filenm_cdn, webRequest.error);
                    break;
            }

            // Any result other than Success, a freeze included, marks the item as failed.
            item.Complete(webRequest.result == UnityWebRequest.Result.Success);
        }

        // Notify progress after completing the downloads
        this.OnProgress?.Invoke(downloadResult);
        // Clearing the cache forces sprites from replaced bundles to be read again from disk; only
        // foreground runs also unload unused assets.
        if (downloadResult.DownloadedAny)
        {
            this.ClearLoadedAssets();
            if (!backgroundYn)
            {
                await Resources.UnloadUnusedAssets();
            }
        }

        await UniTask.NextFrame();

        this._onDownloading = false;
        return new DownloadResult(downloadResult);
    }

    /// <summary>
    /// Disposes the login subscription made in the constructor, after the base reset has run.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        this._loginSubscriber.Dispose();
    }

    public int GetBundleVersion()
    {
        return this._bundleVersion;
    }

    public string GetAssetBundleCsvPath()
    {
        return NumberFormatting.ResolveAppFilePathWithSuffix("assetbundle", GetBundleCsvFileName());
    }

    public Dictionary<string, string> ReadBundleCsvTertiary()
    {
        StreamReader streamReader = new StreamReader(this.GetAssetBundleCsvPath(), System.Text.Encoding.UTF8);
        string text = streamReader.ReadToEnd();
        streamReader.Close();
        return CsvColorPalette.ParseColorRows(CsvParser.ParseCsvGrid(text));
    }

    /// <summary>
    /// Asks the server for the bundle list for this platform and compares SHA-256 hashes of the
    /// local files with the server's, using a case-sensitive string compare. The CSV is checked
    /// first and uses response.csv as its CDN name. A failed call or a non-zero result code yields
    /// an empty list, so callers download nothing.
    /// </summary>
    public async UniTask<List<ApiClient.BrandInfo>> CollectOutdatedBundlesTask()
    {
        var outdated = new List<ApiClient.BrandInfo>();
        ApiClient.ApiResult<ApiClient.Endpoints.BrandInfoEndpoint.BrandInfoResponse> apiResult = await
            ApiClient.Endpoints.BrandInfoEndpoint.FetchBrandInfoList((byte) AppEnvironment.Platform, false);

        if (apiResult.IsSucceeded && apiResult.Resp.result == 0)
        {
            var response = apiResult.Resp;
            string csv_hash = NumberFormatting.ComputeFileSha256(GetAssetBundleCsvPath());
            if (!csv_hash.Equals(response.csv_hash))
            {
                outdated.Add(CreateBundleInfo(response.csv_hash, response.csv_size, GetBundleCsvFileName(), response.csv));
            }

            // With no bundle entries, the result holds at most the CSV.
            if (response.list == null || response.list.Count <= 0)
            {
                return outdated;
            }

            for (int i = 0, count = response.list.Count; i < count; i++)
            {
                // Each entry's local path is the assetbundle folder plus filenm; a differing hash
                // queues the entry with the server's hash, size and both names.
                csv_hash = NumberFormatting.ComputeFileSha256(GetBundleFilePath(response.list[i].filenm));
                if (!csv_hash.Equals(response.list[i].hash))
                {
                    outdated.Add(CreateBundleInfo(response.list[i].hash, response.list[i].size_byte, response.list[i].filenm,
                        response.list[i].filenm_cdn));
                }
            }
        }

        return outdated;
    }

    /// <summary>
    /// Collects outdated entries and downloads them in background mode, discarding the result.
    /// StartBundleUpdate, RestartBundleUpdate and ForceBundleUpdate take the same steps, and none
    /// of them bypasses the in-progress guard, so a call made during an active download does
    /// nothing beyond the server check.
    /// </summary>
    public async UniTaskVoid RunBundleUpdate()
    {
        List<ApiClient.BrandInfo> datas = await this.CollectOutdatedBundlesTask();
        if (datas.Count > 0)
        {
            DownloadResult result = await this.DownloadBundlesAsync(datas, true);
        }
    }

    public int BundleVersion
    {
        get { return this._bundleVersion; }
        set { this._bundleVersion = value; }
    }

    /// <summary>
    /// Returns null for empty names, for a bundle that cannot be loaded, or on any exception; the
    /// first request for a bundle reads its file through EnsureBundleLoaded.
    /// </summary>
    public UnityEngine.Sprite LoadSprite(string bundleName, string spriteName)
    {
        try
        {
            if (string.IsNullOrEmpty(bundleName) || string.IsNullOrEmpty(spriteName) ||
                !this.EnsureBundleLoaded(bundleName))
            {
                return null;
            }

            return this._assetBundleSprite.GetSignal((bundleName + "_" + spriteName).ToLower());
        }
        catch
        {
            return null;
        }
    }

    public UnityEngine.Events.UnityEvent<IDownloadProgress> GetOnProgress()
    {
        return _onProgress;
    }

    /// <summary>
    /// Same flow as LoadSprite, but the key joins the names with "TourInfo" and lowercases the
    /// whole key, so "A" and "B" give "atourinfob".
    /// </summary>
    public UnityEngine.Sprite LoadTourInfoSprite(string bundleName, string spriteName)
    {
        try
        {
            if (string.IsNullOrEmpty(bundleName) || string.IsNullOrEmpty(spriteName) ||
                !this.EnsureBundleLoaded(bundleName))
            {
                return null;
            }

            return this._assetBundleSprite.GetSignal((bundleName + "TourInfo" + spriteName).ToLower());
        }
        catch
        {
            return null;
        }
    }

    public async UniTaskVoid StartBundleUpdate()
    {
        List<ApiClient.BrandInfo> datas = await this.CollectOutdatedBundlesTask();
        if (datas.Count > 0)
        {
            await this.DownloadBundlesAsync(datas, true);
        }
    }

    /// <summary>
    /// Same flow as LoadSprite with "tour_no" as the joiner, so "a" and "b" give "atour_nob".
    /// </summary>
    public UnityEngine.Sprite LoadTourNoSprite(string bundleName, string spriteName)
    {
        try
        {
            if (string.IsNullOrEmpty(bundleName) || string.IsNullOrEmpty(spriteName) ||
                !this.EnsureBundleLoaded(bundleName))
            {
                return null;
            }

            return this._assetBundleSprite.GetSignal((bundleName + "tour_no" + spriteName).ToLower());
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Maps the platform to the bundle file prefix; any platform not listed falls back to "aos".
    /// </summary>
    private string GetPlatformPrefix()
    {
        string result = "aos";
        switch (AppEnvironment.Platform)
        {
            case ClientPlatform.android_apk:
                result = "aos";
                break;
            case ClientPlatform.pc:
                result = "pc";
                break;
            case ClientPlatform.ios:
                result = "ios";
                break;
        }

        return result;
    }

    private string GetBundleCsvFileName()
    {
        // The CsvColorData value with ".csv" appended; the same name serves as the local path, the
        // exemption from the download name check, and the CSV's entry in the outdated list.
        return ColorPalettes.CsvColor.CsvColorData + ".csv";
    }

    /// <summary>
    /// A name passes only if it is non-empty, has no directory part, is not "." or "..", and
    /// contains none of the platform's invalid file-name characters.
    /// </summary>
    private static bool IsPlainFileName(string fileName)
    {
        return !string.IsNullOrEmpty(fileName)
               && fileName == Path.GetFileName(fileName)
               && fileName != "."
               && fileName != ".."
               && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }

    public async UniTaskVoid RestartBundleUpdate()
    {
        List<ApiClient.BrandInfo> datas = await this.CollectOutdatedBundlesTask();
        if (datas.Count > 0)
        {
            await this.DownloadBundlesAsync(datas, true);
        }
    }

    /// <summary>
    /// Builds the entry shape that the download queue consumes from the four server fields.
    /// </summary>
    private ApiClient.BrandInfo CreateBundleInfo(string hash, int sizeByte, string fileName,
        string cdnFileName)
    {
        return new ApiClient.BrandInfo
        {
            hash = hash, size_byte = sizeByte, filenm = fileName, filenm_cdn = cdnFileName
        };
    }

    public async UniTaskVoid ForceBundleUpdate()
    {
        List<ApiClient.BrandInfo> datas = await this.CollectOutdatedBundlesTask();
        if (datas.Count > 0)
        {
            var result = await this.DownloadBundlesAsync(datas, true);
        }
    }

    public UnityEvent<IDownloadProgress> OnProgress => _onProgress;

    /// <summary>
    /// Lowercased names of bundles whose sprites are already in the registry.
    /// </summary>
    private List<string> _loadedBundles = new List<string>();
    /// <summary>
    /// Sprite registry keyed by lowercased names; EnsureBundleLoaded fills it, the Load*Sprite
    /// methods read it, and ClearLoadedAssets empties it.
    /// </summary>
    private readonly SignalRegistry<string, UnityEngine.Sprite> _assetBundleSprite = new SignalRegistry<string, UnityEngine.Sprite>();
    private readonly UnityEvent<IDownloadProgress> _onProgress = new UnityEvent<IDownloadProgress>();

    public AssetBundleManager()
    {
        // Starts with an empty sprite cache and subscribes to login responses. Reset releases
        // the subscription.
        this.ClearLoadedAssets();
        Resources.UnloadUnusedAssets();
        this._loginSubscriber =
            new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
        this._loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(
            new Action<LoginMessageTypes.LoginResponseMessage>(this.OnLoginResponse));
    }

    /// <summary>
    /// Returns true when the bundle is already recorded (matched case-insensitively) or its file
    /// was read; returns false when the file is missing or loading throws. The file name is the
    /// platform prefix plus the lowercased name, so pc with "Brand" gives "pc_brand.assetbundle".
    /// </summary>
    public bool EnsureBundleLoaded(string bundleName)
    {
        List<string>.Enumerator enumerator = this._loadedBundles.GetEnumerator();
        while (enumerator.MoveNext())
        {
            string current = enumerator.Current;
            if (current.Equals(bundleName, System.StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        string text = bundleName.ToLower();
        string filenm = string.Format("{0}_{1}.assetbundle", this.GetPlatformPrefix(), text);
        try
        {
            if (!File.Exists(Path.Combine(this.GetBundleFilePath(filenm))))
            {
                return false;
            }

            AssetBundle assetBundle = AssetBundle.LoadFromFile(Path.Combine(this.GetBundleFilePath(filenm)));
            if (UnityExtensions.IsValid(assetBundle))
            {
                // Each sprite is copied with Instantiate before the bundle is unloaded with false,
                // so the registry keeps its own copies while the bundle itself is released.
                UnityEngine.Object[] array = assetBundle.LoadAllAssets<UnityEngine.Sprite>();
                for (int i = 0; i < array.Length; i++)
                {
                    UnityEngine.Sprite sprite = (UnityEngine.Sprite) array[i];
                    // The key is the lowercased bundleName + "_" + the lowercased sprite name, for
                    // example "brand_logo". LoadSprite lowercases its whole key to "brand_logo", so
                    // the two match whatever the casing of bundleName.
                    this._assetBundleSprite.Register(text + "_" + sprite.name.ToLower(),
                        UnityEngine.Object.Instantiate<UnityEngine.Sprite>(sprite));
                }

                assetBundle.Unload(false);
                // Recorded only after all sprites are registered, so a throw partway through
                // leaves the bundle unrecorded and the next call tries again.
                this._loadedBundles.Add(text);
            }
        }
        catch (System.Exception ex)
        {
            // Logs the exception message and reports failure; any sprites registered before the
            // throw stay in the registry.
            Logger.LogLine("load_assetbundle", ex.Message ?? "",
                System.Array.Empty<object>());
            return false;
        }

        return true;
    }
}
