using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Fetches the QR code image for a URL and hands it to the callbacks subscribed before the request;
/// each request is answered once, then its subscribers are dropped.
/// </summary>
public class QrScanHub : Singleton2<QrScanHub>
{
    public delegate void ImageLoadCallback(Texture2D texture);

    public enum QrSourceKind
    {
        None = 0,
        QR_CODE = 1,
    }

    public event ImageLoadCallback OnQrCodeMaded;

    public void Request(string url, QrSourceKind kind)
    {
        ImageLoadCallback callbacks = OnQrCodeMaded;
        OnQrCodeMaded = null;
        UnityWebRequest request = UnityWebRequestTexture.GetTexture(url);
        request.SendWebRequest().completed += _ =>
        {
            // A failed download is logged and the subscribers are not called.
            if (request.result != UnityWebRequest.Result.Success)
                Logger.LogError("QrScanHub", "QR image {0} failed: {1}", kind, request.error);
            else
                callbacks?.Invoke(DownloadHandlerTexture.GetContent(request));
            request.Dispose();
        };
    }
}
