/*
 * Bridge message carrying the URL action of a web view URL change.
 */
namespace Vuplex.WebView.Internal {
    [System.Serializable]
    internal class UrlChangedMessage : BridgeMessage {
        public UrlAction urlAction;
    }
}
