// Stand-in for UniWebView: the system's safe browser, which a desktop does not have.
public class UniWebViewSafeBrowsing : UnityEngine.Object
{
    public delegate void SafeBrowsingFinishedDelegate(UniWebViewSafeBrowsing browsing);

    public event SafeBrowsingFinishedDelegate OnSafeBrowsingFinished;

    public static bool IsSafeBrowsingSupported => false;

    public static UniWebViewSafeBrowsing Create(string url)
    {
        return new UniWebViewSafeBrowsing();
    }

    // Nothing can be shown here, so the browsing ends at once, on the next frame.
    public void Show()
    {
        UnityEngine.StandIn.Player.Post(() => OnSafeBrowsingFinished?.Invoke(this));
    }

    public void Dismiss()
    {
        UnityEngine.Object.Destroy(this);
    }
}
