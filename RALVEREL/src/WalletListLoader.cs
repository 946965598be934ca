using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using RALVEREL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Wallet 목록 로더
/// </summary>
public class WalletListLoader : Singleton2<WalletListLoader>
{
    // Wallet
    private AppLinkInfo[] _wallets;

    /// <summary>
    /// Guards against starting a second request while one is in flight.
    /// </summary>
    private bool _onLoading;

    /// <summary>
    /// Set only after a successful parse; failures leave it false.
    /// </summary>
    private bool _isLoaded;

    /// <summary>
    /// Wallet 목록 Json 요청
    /// </summary>
    /// <returns></returns>
    private async Task<string> RequestWalletListJsonAsync()
    {
        return await RequestTextAsync(WalletExplorerQuery.CreateWithProject("YOUR_WALLETCONNECT_PROJECT_ID").BuildUrl());
    }
    
    /// <summary>
    /// Wallet 목록 초기화
    /// </summary>
    /// <returns></returns>
    public IEnumerator WaitForWalletsLoaded()
    {
        // Already loaded: return at once without another request.
        if (_isLoaded)
        {
            yield break;
        }

        // 초기화 시도
        if (_onLoading == false)
        {
            // Fire-and-forget; completion is seen only through _isLoaded.
            LoadWalletsAsync();
        }

        // 초기화 완료될 때까지 대기
        yield return new WaitUntil(() => IsLoaded() || _onLoading == false);
    }

    /// <summary>
    /// Wallet 목록 초기화 (완료될 때까지 대기)
    /// </summary>
    /// <returns></returns>
    public IEnumerator WaitUntilWalletsLoaded()
    {
        return WaitForWalletsLoaded();
    }

    /// <summary>
    /// Wallet 목록
    /// </summary>
    public AppLinkInfo[] Wallets => _wallets;

    /// <summary>
    /// Wallet 목록
    /// </summary>
    public AppLinkInfo[] GetWalletArray()
    {
        return _wallets;
    }

    /// <summary>
    /// Wallet 목록 초기화 여부.
    /// </summary>
    private bool IsLoaded()
    {
        return _isLoaded;
    }

    /// <summary>
    /// Wallet 목록을 전부 초기화
    /// </summary>
    private async void LoadWalletsAsync()
    {
        // Repeated callers share the one in-flight load.
        if (_onLoading)
        {
            return;
        }

        _onLoading = true;
        
        try
        {
            // Network or parse errors jump to the catch, leaving _wallets unchanged and _isLoaded
            // false.
            var json = await RequestWalletListJsonAsync();

            // Parse Wallet list
            var walletMap = ParseListings<WCWallet>(json);

            // Convert
            List<AppLinkInfo> walletList = new List<AppLinkInfo>();
            foreach (var bundlelinkData in walletMap)
            {
                // The key always exists here because the loop enumerates this same map.
                if (walletMap.ContainsKey(bundlelinkData.Key))
                {
                    // Only wallets with both a native and a universal mobile link are kept; an
                    // entry whose mobile data is null is skipped.
                    if (bundlelinkData.Value.mobile != null && string.IsNullOrWhiteSpace(bundlelinkData.Value.mobile.native) == false && string.IsNullOrWhiteSpace(bundlelinkData.Value.mobile.universal) == false)
                    {
                        // bundlelink 정보의 Name 이랑 wallet 목록 Name 을 매칭하여 imageUrl 가져오기
                        var wallet = walletMap[bundlelinkData.Key];
                        walletList.Add(new AppLinkInfo()
                        {
                            id = bundlelinkData.Key,
                            name = wallet.name,
                            imageUrl = wallet.image_url.MediumUrl,
                            applink = bundlelinkData.Value.mobile.native,
                            universalLink = bundlelinkData.Value.mobile.universal

                        });
                    }
                }
            }

            // Published before _isLoaded is set, so waiters never see true with the old list.
            _wallets = walletList.ToArray();
            _isLoaded = true;
        }
        catch (Exception e)
        {
            // Http Error 출력
            UnityEngine.Debug.LogException(e);
        }

        // Reset after both success and failure, so a later wait can retry.
        _onLoading = false;
    }

    /// <summary>
    /// Request process
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    private async Task<string> RequestTextAsync(string url)
    {
        using var request = UnityEngine.Networking.UnityWebRequest.Get(url);

        await ApiClient.WaitForWebRequestAsync(request);

        // Any result other than Success, including HTTP and connection errors, becomes an
        // exception.
        if (request.result == UnityEngine.Networking.UnityWebRequest.Result.Success)
        {
            return request.downloadHandler.text;
        }
        else
        {
            throw new Exception(request.result.ToString());
        }
    }

    /// <summary>
    /// 유니티 {key,value} 상태의 Json Raw Text 를 댁셔너리 형태로 전환 한다.
    /// </summary>
    /// <param name="rawText">"{...}" 상태의 raw string</param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    private Dictionary<string, T> ParseListings<T>(string rawText)
    {
        // The body must be an object with an object-valued "listings" field; anything else is
        // rejected.
        if (JObject.Parse(rawText)["listings"] is not JObject listings)
        {
            throw new Exception("Invalid Formatted RawText");
        }

        var result = new Dictionary<string, T>();
        foreach (var entry in listings)
        {
            if (entry.Value != null)
            {
                // Each entry is re-serialised and deserialised separately; entries that come back
                // null are skipped.
                T item = JsonConvert.DeserializeObject<T>(entry.Value.ToString());
                if (item != null)
                {
                    // Add cannot throw on a duplicate, since keys of one JSON object arrive
                    // distinct here.
                    result.Add(entry.Key, item);
                }
            }
        }

        return result;
    }
}
