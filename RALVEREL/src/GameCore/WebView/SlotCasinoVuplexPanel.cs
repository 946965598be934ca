/*
 * Hosts a web game in a Vuplex webview and relays messages between the page and a
 * SlotCasinoWebViewModel. After the page loads, an injected script forwards window messages to
 * native code. OnMessageEmitted parses them into BridgeMessage2 and raises OnRecvGameMessage,
 * which the binding routes to the view model's command. Messages from the view model arrive
 * through the SendGameMessageRequest interaction and are posted into the page in a way chosen by
 * GameType.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using Vuplex.WebView;

namespace RALVEREL.WebView
{
    public class SlotCasinoVuplexPanel : VuplexPanelBase<SlotCasinoWebViewModel>
    {
        public readonly UnityEvent<BridgeMessage2> OnRecvGameMessage = new UnityEvent<BridgeMessage2>();

		private SlotCasinoKind _gameType;

        protected override void OnPageLoaded(CanvasWebViewPrefab _webView)
        {
            base.OnPageLoaded(_webView);
            _webView.WebView.ExecuteJavaScript(
			@"
(()=>{
    window.top.addEventListener('message', evt => { 
        if(window.vuplex) {
            if(evt.data['from'] != 'webview') {
                window.vuplex.postMessage('vuplex://message?action=' + evt.data['action'] + '&message=' + evt.data['message'] + '&from=' + evt.data['from']);
            }
        }
    });
})()
");
        }

        /// <summary>
        /// Console output from the page is ignored.
        /// </summary>
        protected override void OnConsoleMessage(object sender, ConsoleMessageEventArgs e) { }

		protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<SlotCasinoWebViewModel>, SlotCasinoWebViewModel> bindingSet)
		{
			base.BindRowFields(bindingSet);
			bindingSet.Bind(this).For(v => v.OnRecvGameMessage).To(vm => vm.RecvGameMessageCommand).OneWay();
			bindingSet.Bind(this).For(v => v.GameType).To(vm => vm.GameType).OneWay();
			bindingSet.Bind(this).For(v => v.OnSendGameMessageCommand).To(vm => vm.SendGameMessageRequest);
		}

		void OnSendGameMessageCommand(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
        {
            var context = args.Context as BridgeMessage2;

            // Interactions whose context is not a BridgeMessage2 send nothing.
            if (context == null)
                return;

            SendDataToWebView(context);
        }

        void SendDataToWebView(BridgeMessage2 data)
        {
            // Casino posts to the page's own window and Slot to the top window; any other kind
            // sends nothing.
            switch (_gameType)
            {
                case SlotCasinoKind.Casino:
                    _webView.WebView.ExecuteJavaScript($"window.postMessage({data.ToJson()})");
                    break;
                case SlotCasinoKind.Slot:
                    _webView.WebView.ExecuteJavaScript($"window.top.postMessage({data.ToJson()})");
                    break;
            }
        }

        protected override void OnMessageEmitted(object sender, Vuplex.WebView.EventArgs<string> message)
        {
            if (BridgeMessage2.TryParseUrlVariant8(message.Value, out BridgeMessage2 data))
            {
                OnRecvGameMessage?.Invoke(data);
            }
            else
            {
                // Messages that do not parse as a bridge URL go to OnPostMessage unchanged.
                OnPostMessage?.Invoke(message.Value);
            }
        }

		public SlotCasinoKind GameType { get => _gameType; set => _gameType = value; }
	}
}
