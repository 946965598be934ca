using System;
using Vuplex.WebView;

namespace RALVEREL.WebView
{
	public class VuplexPanel : VuplexPanelBase<WebViewBase>
	{
		protected override void OnLoadFailed(object sender, LoadFailedEventArgs args)
		{
			// Only a failed load of a alrano: link goes back to the app as a message; other
			// failures keep the base handling.
			if (args != null && args.NativeErrorCode.Equals("ERR_UNKNOWN_URL_SCHEME", StringComparison.Ordinal) && args.Url.StartsWith("alrano:", StringComparison.Ordinal))
			{
				OnPostMessage.Invoke(args.Url);
			}
			else
			{
				base.OnLoadFailed(sender, args);
			}
		}
	}
}
