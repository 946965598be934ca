using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL.WebView
{
    public class SlotCasinoUniPanel : UniPanelBase<SlotCasinoWebViewModel>
    {
        #region Binding

        /// <summary>
        /// Set by the GameType binding or by SetGameType, and read only by SendGameMessage, so it
        /// must be Slot or Casino before anything is sent.
        /// </summary>
        private SlotCasinoKind _gameType;

        /// <summary>
        /// Only requests whose context is a BridgeMessage2 are sent. Anything else is dropped
        /// silently.
        /// </summary>
        private void OnSendGameMessageRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs e)
        {
            if (!(e.Context is BridgeMessage2 msg))
                return;
            this.SendGameMessage(msg);
        }

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<SlotCasinoWebViewModel>, SlotCasinoWebViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(this).For(v => v.OnRecvGameMessage).To(vm => vm.RecvGameMessageCommand).OneWay();
            bindingSet.Bind(this).For(v => v.GameType).To(vm => vm.GameType).OneWay();
            bindingSet.Bind(this).For(v => v.OnSendGameMessageRequest).To(vm => vm.SendGameMessageRequest);
        }
        #endregion

        public readonly UnityEvent<BridgeMessage2> OnRecvGameMessage = new UnityEvent<BridgeMessage2>();
        public SlotCasinoKind GameType { get => _gameType; set => _gameType = value; }

        public void SetGameType(SlotCasinoKind value)
        {
            _gameType = value;
        }

        protected override void OnUniMessageHandler(UniWebView webView, UniWebViewMessage message)
        {
            // Parsed game messages go to OnRecvGameMessage. Anything unparsable goes out raw
            // through OnPostMessage.
            if (BridgeMessage2.TryParseMessageVariant6(message, out var gameMessage))
                OnRecvGameMessage?.Invoke(gameMessage);
            else
                this.OnPostMessage?.Invoke(message.RawMessage);
        }

        private void SendGameMessage(BridgeMessage2 gameMsg)
        {
            // Slot games are posted to window.top and casino games to their own window. Any other
            // GameType sends nothing.
            switch (_gameType)
            {
                case SlotCasinoKind.Slot:
                    this._webView.EvaluateJavaScript($"window.top.postMessage({gameMsg.ToJson()})");
                    break;
                case SlotCasinoKind.Casino:
                    this._webView.EvaluateJavaScript($"window.postMessage({gameMsg.ToJson()})");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Scripts from earlier pages are gone after a new load, so the listener is injected again
        /// each time.
        /// </summary>
        protected override void OnPageLoadSucceeded(UniWebView webView, int statusCode, string url)
        {
            base.OnPageLoadSucceeded(webView, statusCode, url);
            // Messages whose from field is 'webview' are skipped, so they are not turned into
            // native messages.
            this._webView.EvaluateJavaScript(
                "window.top.addEventListener('message', evt => { if(evt.data['from'] != 'webview'){location.href = 'uniwebview://message?' + 'action=' + evt.data['action'] + '&message=' + evt.data['message'] + '&from=' + evt.data['from'];} })");
        }
    }
}
