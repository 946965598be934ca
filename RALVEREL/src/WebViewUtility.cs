/*
 * Wraps the web view library's global calls to set the user agent and to clear all stored browser
 * data, reporting success as a flag.
 */
using System;

public static class WebViewUtility
{
    public static void ApplyUserAgent(bool bRemoteMouseSetting)
    {
        Vuplex.WebView.Web.SetUserAgent(bRemoteMouseSetting);
        // A fixed desktop Firefox string is set right after the flag-based call.
        Vuplex.WebView.Web.SetUserAgent(
            "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:88.0) Gecko/20100101 Firefox/88.0");
    }

    public static bool ClearWebData()
    {
        try
        {
            Vuplex.WebView.Web.ClearAllData();

            return true;
        }
        catch (Exception)
        {
            // Any exception from clearing is reported as false.
            return false;
        }
    }

}
