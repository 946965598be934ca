/*
 * Static hook that Unity calls once before the first scene loads.
 */
using UnityEngine;

namespace Vuplex.WebView.Internal
{
    class MacWebPluginRegistrant
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void _registerPlugin()
        {
        }
    }
}
