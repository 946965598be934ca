/*
 * Runs the location-info step of a login chain. Unless the request is already done, it calls the
 * location info API with the current account key. While the GPS manager says the result needs a
 * retry, it waits one second and calls again. It then hands the final result to the GPS manager.
 * With passOnly set, the request comes back unchanged; otherwise the base class resolves the API
 * result into it. The nested provider builds this handler from every factory method, passing one
 * stored flag.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;

public class ConnectionSteps : ApiRequestHandlerBase
{
    public override LoginStep Type => LoginStep.ApiLocationInfo;
    private bool _passOnly;

    public ConnectionSteps(bool passOnly)
    {
        _passOnly = passOnly;
    }

    public override async UniTask<RequestMessage> HandleAsync(RequestMessage request)
    {
        if (request.IsDone)
            return request;

        var result = await ApiClient.LocationApi.LocationInfoApi.RequestAsync(Singleton2<UserAccount>.Instance.c_key, false);

        // The loop has no attempt limit; it ends only when CheckRetry returns false for the latest
        // result.
        while (RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.CheckRetry(result))
        {
            await UniTask.Delay(1000);
            result = await ApiClient.LocationApi.LocationInfoApi.RequestAsync(Singleton2<UserAccount>.Instance.c_key, false);
        }

        RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.OnGPSLocationApi(result, 0, null);

        // The GPS manager has already received the result by this point, so passOnly only skips
        // folding that result into the request.
        if (_passOnly)
            return request;

        return base.ResolveApiResult<ApiClient.LocationApi.LocationInfoApi.LocationInfoResponse>(request, result);
    }

    public class ConnectStep : IHandlerProvider
    {
        private bool _alwaysSuccess;

        public IRequestHandler2 Create()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
        public IRequestHandler2 CreateDefault()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
        public ConnectStep(bool alwaysSuccess)
        {
            _alwaysSuccess = alwaysSuccess;
        }

        public IRequestHandler2 CreateSuccess()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
        public IRequestHandler2 CreateRetry()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
        public IRequestHandler2 CreateHandler()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
        public IRequestHandler2 CreateFresh()
        {
            return new ConnectionSteps(_alwaysSuccess);
        }
    }
}
