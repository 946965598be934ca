using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using Cysharp.Threading.Tasks;
using System.Manager.SKey;

/// <summary>
/// RUM
/// </summary>
public class LogUploader
{
    // RALVEREL_API_HOST, the setting that points the API host tables at one server, points this one there too.
    public static readonly string Domain = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("RALVEREL_API_HOST")) ? "https://rum-api.telemetry.example/" : Environment.GetEnvironmentVariable("RALVEREL_API_HOST") + "/";
    private const int RetryCount = 3;
    private const int TimeoutSec = 10;

    private static string _apiKey;
    private static string ApiKey
    {
        get
        {
            try
            {
                // The key is cached after the first successful load. An empty or whitespace value
                // makes every call load the asset again.
                if (!string.IsNullOrWhiteSpace(_apiKey)) return _apiKey;

                var keyObject = Resources.Load<SKeyObject>("ScriptableObject/SKey");
                if (keyObject)
                {
                    _apiKey = keyObject.rum;
                }
                return _apiKey;
            }
            catch
            {
            }
            return string.Empty;
        }
    }

    private static string Path
    {
        get
        {
            return "app-rum-kinesis-prod";
        }
    }

    public static async UniTask<bool> UploadAsync<T>(T req) where T : RumLogBatch
    {
        var uri = FormHelper.AppendPaths(new Uri(Domain), new[] { Path });
        // An empty batch counts as sent, and no request is made.
        if (req.Data.Count < 1) return true;

        var jsonBytes = new UTF8Encoding().GetBytes(req.SerializedText);
        // Up to three attempts. A thrown exception, an error string or an unfinished request moves
        // on to the next attempt with no delay.
        for (var i = 0; i < RetryCount; i++)
        {
            try
            {
                using (var reqController = new UnityWebRequest(uri, UnityWebRequest.kHttpVerbPUT))
                {
                    reqController.uploadHandler = new UploadHandlerRaw(jsonBytes);
                    reqController.downloadHandler = new DownloadHandlerBuffer();

                    //UnityWebRequest의 타임아웃이 실제로는 응답을 기다리는게 아닌, 아예 응답이 오지 않고 통신이 불가능한 상황에서만 유효하다. 근데 패킷 몇 개 손실되면 아예 응답이 오지 않음...
                    reqController.timeout = TimeoutSec;
                    reqController.SetRequestHeader("Content-Type", "application/json");
                    reqController.SetRequestHeader("x-api-key", ApiKey);

                    await ApiClient.WaitForWebRequestAsync(reqController);

                    //InvokeRepeating을 쓰는 방식은 답이 늦게 와도 아무런 처리를 하지 않지만, 이걸 쓰면 responseText를 받지 못한 경우 여기 들어옴
                    var error = reqController.error; //410, 503...
                    // This also covers HTTP error statuses, since UnityWebRequest reports them
                    // through error.
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        continue;
                    }

                    //error는 null인데 또한 done이 아닌 경우도 존재할 수 있음
                    if (!reqController.isDone) continue;
                }
                // Returns true as soon as one attempt finishes without an error.
                return true;
            }
            catch (Exception) { }
        }
        // All three attempts failed. The batch is not kept here, so the caller decides whether to
        // drop it.
        return false;
    }
}
