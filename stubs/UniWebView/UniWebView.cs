// Stand-in for UniWebView: a web view that loads pages over HTTP with System.Net and raises its events on the player loop; it renders nothing.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using UnityEngine;

public enum UniWebViewTransitionEdge
{
    None
}

public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);

    const string MessageScheme = "uniwebview";

    public event PageStartedDelegate OnPageStarted;
    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;
    public event ShouldCloseDelegate OnShouldClose;

    public Rect Frame { get; set; }

    // The address of the page last loaded, after redirects.
    public string Url { get; private set; }

    // The text of the page last loaded.
    public string PageText { get; private set; }

    // A URL on the message scheme is a message to the game, not a page; any other URL is fetched.
    public void Load(string url)
    {
        if (url != null && url.StartsWith(MessageScheme + "://", StringComparison.OrdinalIgnoreCase))
        {
            UniWebViewMessage message = new UniWebViewMessage(url);
            UnityEngine.StandIn.Player.Post(() =>
            {
                if (this)
                {
                    OnMessageReceived?.Invoke(this, message);
                }
            });
            return;
        }

        UnityEngine.StandIn.Player.Post(() =>
        {
            if (this)
            {
                OnPageStarted?.Invoke(this, url);
            }
        });
        Task.Run(() => Fetch(url)).ContinueWith(fetched => UnityEngine.StandIn.Player.Post(() => Loaded(fetched.Result)));
    }

    public bool Show(bool fade = false, UniWebViewTransitionEdge edge = UniWebViewTransitionEdge.None, float duration = 0.4f, Action completionHandler = null)
    {
        if (completionHandler != null)
        {
            UnityEngine.StandIn.Player.Post(completionHandler);
        }
        return true;
    }

    public void SetShowToolbar(bool show, bool animated = false, bool onTop = true, bool adjustInset = false)
    {
    }

    // No script engine runs here: pages keep the text they were loaded with.
    public void EvaluateJavaScript(string jsString)
    {
    }

    class Page
    {
        internal string Url;
        internal int StatusCode;
        internal string Text;
        internal string Error;
    }

    static Page Fetch(string url)
    {
        Page page = new Page { Url = url };
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            using (HttpWebResponse response = Respond(request))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                page.Url = response.ResponseUri.ToString();
                page.StatusCode = (int)response.StatusCode;
                page.Text = reader.ReadToEnd();
            }
        }
        catch (Exception e)
        {
            page.Error = e.Message;
        }
        return page;
    }

    // An HTTP error status is still a page, as a browser shows it.
    static HttpWebResponse Respond(HttpWebRequest request)
    {
        try
        {
            return (HttpWebResponse)request.GetResponse();
        }
        catch (WebException e) when (e.Response is HttpWebResponse response)
        {
            return response;
        }
    }

    void Loaded(Page page)
    {
        if (!this)
        {
            return;
        }
        if (page.Error != null)
        {
            OnPageErrorReceived?.Invoke(this, -1, page.Error);
            return;
        }
        Url = page.Url;
        PageText = page.Text;
        OnPageFinished?.Invoke(this, page.StatusCode, page.Url);
    }
}
