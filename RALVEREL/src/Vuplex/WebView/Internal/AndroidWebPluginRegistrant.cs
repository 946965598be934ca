/*
 * Declares an empty static hook that Unity runs before the first scene loads.
 */
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

namespace Vuplex.WebView.Internal {
class AndroidWebPluginRegistrant {

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    static void _registerPlugin() {}
}
}
