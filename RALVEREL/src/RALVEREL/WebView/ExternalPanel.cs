using RALVEREL.WebView;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.WebView
{
    public class ExternalPanel : BaseWebPanel<WebViewBase>
    {
        public override string PanelName => WebViewBackend.External.ToString();

        protected override void LoadPage(string url)
        {
            // The URL is handed to ApiClient instead of being loaded into a web view.
            ApiClient.OpenExternalUrl(url);
        }

        /// <summary>
        /// Nothing to refresh each frame.
        /// </summary>
        public override void UpdateFrame()
        {
            
        }
    }
}
