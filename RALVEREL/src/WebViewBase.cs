/*
 * Base view model for an embedded web view panel that exposes the URL, load state and page events
 * as observable properties, commands and interaction requests. The constructor binds each command
 * to a virtual handler and subscribes to deep links, which UnsubscribeAll later removes.
 * BindCommands then picks which backend panel to host. A finished page sets PageLoadFinished and
 * raises its request, a failed load raises the failure request with the URL, and a posted message
 * or deep link closes and disposes the panel unless a subclass overrides that.
 */
using UnityEngine;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using System;
using System.Collections.Generic;
using RALVEREL;

public abstract class WebViewBase : PanelHostBase<WebViewBackend>
{
    public readonly ObsProperty<string> Url = new ObsProperty<string>(string.Empty);

    public readonly SimpleCommand<string> OnUrlChangeCommand;

    public readonly ObsProperty<bool> PageLoadFinished = new ObsProperty<bool>(false);

    public readonly SimpleCommand<float> OnProgressCommand;

    public readonly SimpleCommand<string> OnPostMessageCommand;

    public readonly SimpleCommand PageFinishedCommand;

    public readonly SimpleCommand<string> PageLoadFailedCommand;

    public readonly SimpleCommand<WebViewLog> ConsoleLogCommand;

    public readonly InteractionRequest PageLoadFinishedRequest;

    public readonly InteractionRequest<string> PageLoadFailedRequest;

    public Dictionary<string, string> Header = new Dictionary<string, string>();

    protected WebViewBase(IServiceContainer container, long panelId = (-1)) : base(container, panelId)
    {
        OnUrlChangeCommand = new SimpleCommand<string>(OnUrlChanged, false);
        OnProgressCommand = new SimpleCommand<float>(OnProgressChanged, false);
        OnPostMessageCommand = new SimpleCommand<string>(OnPostMessageReceived, false);
        PageFinishedCommand = new SimpleCommand(OnPageFinished, false);
        PageLoadFailedCommand = new SimpleCommand<string>(OnPageLoadFailed, false);
        ConsoleLogCommand = new SimpleCommand<WebViewLog>(OnConsoleLog, false);
        PageLoadFinishedRequest = new InteractionRequest(this);
        PageLoadFailedRequest = new InteractionRequest<string>(this);

        // This subscribes to a static event that keeps a reference to this instance, so
        // UnsubscribeAll must run to detach it.
        Application.deepLinkActivated += OnDeepLinkActivated;
    }

    protected virtual void OnConsoleLog(WebViewLog log)
    {
        try
        {
            // Only errors are forwarded to the log; Info entries are dropped.
            switch (log.LogLevel)
            {
                case MessageSeverity.Info:
                    break;
                case MessageSeverity.Error:
                    Logger.LogLine("WEB_VIEW", "ConsoleLog {0}", log.Message);
                    break;
            }
        }
        catch (Exception e)
        {
            // If logging fails, the raw message and the exception go to Unity's Debug log instead.
            Debug.Log(log.Message);
            Debug.LogException(e);
        }
    }

    protected virtual void OnPageLoadFailed(string url)
    {
        PageLoadFailedRequest?.Raise(url);
    }

    protected override void OnShowPanel()
    {
        base.OnShowPanel();
        // Compares by enum name because SelectPanelName holds the string set in SelectPanel.
        if (SelectPanelName.Equals(WebViewBackend.External.ToString()))
        {
            OnExternalPanelSelected();
        }
    }

    protected virtual void SelectPanel(WebViewBackend type = WebViewBackend.Default)
    {
        // Default resolves per platform: Vuplex when offline or on Windows, otherwise Uni; any
        // other value is used by its name.
        if (type == WebViewBackend.Default)
        {
            if (AppEnvironment.IsOfflineMode() || AppEnvironment.IsWindowsPlatform())
            {
                SelectPanelName = WebViewBackend.Vuplex.ToString();
                return;
            }

            SelectPanelName = WebViewBackend.Uni.ToString();
            return;
        }
        SelectPanelName = type.ToString();
    }

    protected virtual void ReloadPage()
    {
        // The default reload closes and disposes the panel rather than loading the page again.
        CloseAndDispose();
    }

    protected virtual void OpenUrlExternally(string url)
    {
        ApiClient.OpenExternalUrl(url);
    }

    protected virtual void OnUrlChanged(string url)
    {
    }

    protected virtual void OnDeepLinkActivated(string url)
    {
        // Deep links take the same path as messages posted from the page.
        OnPostMessageReceived(url);
    }

    protected virtual void OnProgressChanged(float process)
    {
    }

    protected virtual void OnExternalPanelSelected()
    {
    }

    protected virtual void OnPageFinished()
    {
        // The property is set before the request is raised, so handlers of the request already see
        // PageLoadFinished as true.
        PageLoadFinished.Value = true;
        PageLoadFinishedRequest?.Raise();
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        Application.deepLinkActivated -= OnDeepLinkActivated;
    }

    public override void BindCommands()
    {
        base.BindCommands();
        // The backend is chosen on each BindCommands call through the virtual SelectPanel, so
        // subclasses can override the choice.
        SelectPanel(WebViewBackend.Default);
    }

    protected virtual void OnPostMessageReceived(string url)
    {
        CloseAndDispose();
    }

    protected virtual void OnLoadStarted(string url)
    {
    }
}
