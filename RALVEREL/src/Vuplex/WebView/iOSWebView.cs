using System; // Error occurs in custom script without this line.
using UnityEngine;

namespace Vuplex.WebView {

    /// <summary>
    /// DEPRECATED. `iOSWebView` has been renamed to `BaseiOSWebView` in v2.0.
    /// See the [v2 migration guide](https://support.vuplex.com/articles/v2-migration-guide)
    /// for more info.
    /// </summary>
    #pragma warning disable 1591
    [Obsolete("To use the iOSWebView class, you must use the directive `#if UNITY_IOS && !UNITY_EDITOR` like described here: https://support.vuplex.com/articles/how-to-call-platform-specific-apis#ios . Note: iOSWebView isn't actually obsolete. This compiler error just reports it's obsolete because 3D WebView generated the error with System.ObsoleteAttribute.", true)]
    public class iOSWebView {}
    #pragma warning restore 1591
}
