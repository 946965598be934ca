/*
 * Holds a serializable URL/type pair and a runner that probes a set of API endpoints.
 * StartUrlTestsAsync rebuilds the client list for two vendors on first and second domains, adding
 * an analytics client when the user's API country is listed. WaitRunning then has
 * CheckProtocolVersionAsync run each client's POST test, gather the returned units into one
 * reporter, execute it and log the result. The _onRunning flag makes overlapping calls return at
 * once.
 */
using System;
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;

namespace Vuplex.WebView.Internal
{
    [Serializable]
    internal class UrlAction
    {
        public string Url;
        public string Type;
    }
}

public class ApiTestRunner
{
    private bool _onRunning;

    public async UniTask StartUrlTestsAsync(NetTestUrl testUrl)
    {
        // An overlapping call returns immediately and does not wait for the pass already running.
        if (_onRunning)
        {
            return;
        }

        _onRunning = true;

        // Clearing first means each pass tests only the URLs of this call.
        _apiTestClients.Clear();

        _apiTestClients.Add(new ConfigFetcher(VendorCode.Check2, DomainType.first_domain, testUrl.ffApi1));
        _apiTestClients.Add(new ConfigFetcher(VendorCode.Live, DomainType.first_domain, testUrl.vaApi1));
        _apiTestClients.Add(new ConfigFetcher(VendorCode.Check2, DomainType.second_domain, testUrl.ffApi2));
        _apiTestClients.Add(new ConfigFetcher(VendorCode.Live, DomainType.second_domain, testUrl.vaApi2));


        // A null country list skips the analytics client instead of throwing.
        if (testUrl.gaCountryList != null &&
            testUrl.gaCountryList.Contains(Singleton2<UserAccount>.Instance.GetApiCountryCode()))
        {
            _apiTestClients.Add(new ConfigFetcher(VendorCode.GA, DomainType.first_domain, testUrl.AnalyticsUrl));
        }
        await WaitRunning();

        _onRunning = false;
    }

    public UniTask RunUrlTestsAsync(NetTestUrl testUrl)
    {
        return StartUrlTestsAsync(testUrl);
    }

    public UniTask RunUrlTestsQueuedAsync(NetTestUrl testUrl)
    {
        return StartUrlTestsAsync(testUrl);
    }

    public UniTask RunUrlTestsLoopAsync(NetTestUrl testUrl)
    {
        return StartUrlTestsAsync(testUrl);
    }


    private async UniTask<int> WaitRunning()
    {
        var handshake = await CheckProtocolVersionAsync(HttpMethod2.Post);
        if (handshake == null)
            return 0;

        handshake.LogTestResult();
        // The flags are returned, but StartUrlTestsAsync discards them.
        return handshake.Flags;
    }

    private List<ConfigFetcher> _apiTestClients = new List<ConfigFetcher>();

    private async UniTask<RumStateReporter> CheckProtocolVersionAsync(HttpMethod2 mode)
    {
        RumStateReporter last = new RumStateReporter(mode);

        foreach (var apiTestClient in _apiTestClients)
        {
            TestUnit ePoint = apiTestClient.RunPostTest(mode);
            // Clients that yield no test unit are left out of the reporter.
            if (ePoint == null)
                continue;
            last.AddUnit(apiTestClient.EndPoint, apiTestClient.DomainType, ePoint);
        }

        await last.ExecuteAsync();


        return last;
    }
}
