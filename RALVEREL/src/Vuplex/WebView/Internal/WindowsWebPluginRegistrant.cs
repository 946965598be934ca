/*
 * Registers the Windows web plugin instance as the standalone plugin through Unity's runtime hook,
 * before the first scene loads.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Vuplex.WebView.Internal;

namespace Vuplex.WebView.Internal
{
	internal class WindowsWebPluginRegistrant
	{
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void _registerPlugin()
		{
			WebPluginFactory.RegisterStandalonePlugin(WindowsWebPlugin.Instance);
		}
	}
}
