/*
 * Sends a timed POST to the "conf" path under the configured domain, reports its start, success or
 * failure as RUM logs, and records the outcome in a TestUnit. RunPostTest resets the registry,
 * starts FetchConfigAsync without awaiting it and returns the Post unit at once. The caller
 * therefore holds the unit before the request finishes and must watch it for the result. The log
 * feature flag is derived from the endpoint and domain type fixed at construction.
 */
using System;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine.Networking;


public class ConfigFetcher : ViewModelBase2
{
    private readonly VendorCode _endPoint;
    private readonly DomainType _domainType;
    private readonly string _domain;

    /// <summary>
    /// Holds one TestUnit per HTTP method. Only Post is registered, so Post is the only key that
    /// can be read without throwing.
    /// </summary>
    private class TestUnitRegistry
    {
        private readonly System.Collections.Generic.Dictionary<HttpMethod2, TestUnit> _testUnits;

        public TestUnit Post => _testUnits[HttpMethod2.Post];

        public void PrepareAllUnits()
        {
            foreach (var data in _testUnits.Values)
                data.ResetAll();
        }


        public TestUnitRegistry()
        {
            var testUnits = new System.Collections.Generic.Dictionary<HttpMethod2, TestUnit>();

            testUnits.Add(HttpMethod2.Post, new TestUnit(10));

            _testUnits = testUnits;
        }


    }

    private TestUnitRegistry _testUnits = new TestUnitRegistry();

    public DomainType DomainType => _domainType;

    public VendorCode EndPoint => _endPoint;

    private RALVEREL.Rum.RumLogData CreatePostLog(StepStatus status) => RALVEREL.Rum.RumLogData.CreateHttpRequestLog(EnvironmentExtensions.ToFeatureFlag(_endPoint, _domainType), FeatureGroups.RequestMethod.Post, status);

    public ConfigFetcher(VendorCode endPoint, DomainType domainType, string domain)
    {
        _endPoint = endPoint;
        _domainType = domainType;
        _domain = domain;
    }


    private async UniTask FetchConfigAsync()
    {

        _testUnits.Post.Start();

        var domain = FormHelper.AppendPaths(new Uri(_domain), "conf");
        try
        {
            using (UnityWebRequest www = new UnityWebRequest(domain, UnityWebRequest.kHttpVerbPOST))
            {
                CreatePostLog(StepStatus.Start)
                    .AddText("Uri", domain.ToString())
                    .SendRumLogNow(false);

                // UnityWebRequest.timeout is in seconds, and a value of 0 would mean no timeout.
                www.timeout = 20;


                await ApiClient.WaitForWebRequestAsync(www);
                // On cancellation the method returns without calling Succeed or Fail and without
                // sending a log, so the unit keeps its started state.
                if (AppEnvironment.IsCancellationRequested)
                    return;

                // Turning a non-blank error into an exception sends every request failure through
                // the single catch below, which marks the unit failed and logs it.
                if (!string.IsNullOrWhiteSpace(www.error))
                    throw new Exception(www.error);

                _testUnits.Post.Succeed();

                CreatePostLog(StepStatus.Succeeded)
                    .AddJsonToken("Duration", _testUnits.Post.Duration)
                    .SendRumLogNow(false);

            }
        }
        catch (Exception e)
        {
            // Fail runs before the exception log is built, so the Duration read below covers the
            // time up to the failure.
            _testUnits.Post.Fail()
                .AddTruncatedStringProperty("Message", e.ToString());


            CreatePostLog(StepStatus.Exception)
                .AddExceptionDetail(e)
                .AddJsonToken("Duration", _testUnits.Post.Duration)
                .SendRumLog(false);
        }
    }

    public TestUnit RunPostTest(HttpMethod2 step)
    {
        _testUnits.PrepareAllUnits();

        switch (step)
        {
            case HttpMethod2.Post:
                // Forget runs the request in the background; the returned unit changes state
                // later, when Succeed or Fail runs.
                FetchConfigAsync().Forget();
                return _testUnits.Post;
        }

        // Any step other than Post yields null.
        return null;
    }
}
