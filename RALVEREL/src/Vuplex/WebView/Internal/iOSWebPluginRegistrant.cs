/*
 * Declares an empty hook that Unity runs before the first scene loads.
 */
using UnityEngine;

namespace Vuplex.WebView.Internal {
    class iOSWebPluginRegistrant {

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void _registerPlugin() {}
    }
}
