/*
 * Declares an empty type whose attribute turns any reference to it into a compile error.
 */
namespace Vuplex.WebView
{
    /// <summary>
    /// The true argument makes each use fail the build with the message text.
    /// </summary>
    [System.Obsolete("To use the AndroidWebView class, you must use the directive `#if UNITY_ANDROID && !UNITY_EDITOR` like described here: https://support.vuplex.com/articles/how-to-call-platform-specific-apis#android . Note: AndroidWebView isn't actually obsolete. This compiler error just reports it's obsolete because 3D WebView generated the error with System.ObsoleteAttribute.", true)]
    public class AndroidWebView
    {
    }
}
