/*
 * Shows a full-screen membership web page for purchasing or managing a membership, and closes
 * itself when the page navigates to a result or contact-us address. ShowPopup reads the tier,
 * action type and PSP flag from _vParam, then sets the title and background colour. Start builds
 * the entry URL from the same parameters, initializes _webView and then hooks its URL and console
 * events. UrlChanged_callback compares each new URL against prefixes built from
 * ApiClient.Domains.ExternalWebUrl, and _isBraintreeOfPsp decides which result prefix counts.
 * LateUpdate spins the loading gradient every frame.
 */
using System;
using JoshH.UI;
using UnityEngine;
using Vuplex.WebView;
using UnityEngine.UI;
using JoshH.UI;
using Cysharp.Threading.Tasks;
using UnityEngine.Events;
using RALVEREL.Rum;
using static Packets;

namespace RALVEREL
{
    public class GetMemberShipWebViewPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private GameObject _webviewObj;
        [SerializeField] private GameObject _loadingUIGradient;
        [SerializeField] private Image _webviewTitleImg;
        [SerializeField] private Text _webviewTitleTxt;
        [SerializeField] private SimpleWebView _webView;

        ///<summary>
        /// 해당 객체의 팝업 타입을 반환한다.
        ///</summary>       
        public override PopupType2 PopupType => PopupType2.GetMemberShipWebViewPopup;

        private MembershipTier _membership;
        private GetMemberShipBuyPopup.MembershipActionType _actionType;
        private bool _downReserve = false;

        /// <summary>
        /// This flag chooses the manage-page background colour and which result prefix ends the
        /// flow; it stays true until ShowPopup overwrites it from the params.
        /// </summary>
        private bool _isBraintreeOfPsp = true;

        /// <summary>
        /// The UIGradient Angle Rotation
        /// </summary> 
        public void LateUpdate()
        {
            //Native Vector 값으로 360도 값을 넘지않는다...... offSetAngle360
            float offsetAngle = _loadingUIGradient.GetComponent<UIGradient>().Angle;
            // The angle advances 200 degrees per second whatever the frame rate; at 60 fps that is
            // about 3.3 degrees per frame, or one full turn in 1.8 seconds.
            offsetAngle += Time.deltaTime * 200;
            if (offsetAngle > 360)
            {
                // The angle wraps to 0 instead of subtracting 360, so the overshoot is dropped:
                // 359 plus 3.3 becomes 0, not 2.3.
                offsetAngle = 0;
            }
            _loadingUIGradient.GetComponent<UIGradient>().Angle = offsetAngle;
        }

        public override bool ShowPopup()
        {
            var targetTrans = gameObject.transform.GetComponent<RectTransform>();
            if (null != targetTrans)
            {
                UiTextHelpers.ResetOffsets(targetTrans);
            }
            // Each int is narrowed to byte before the enum cast, so only its low 8 bits pick the
            // value; 257 would become 1.
            _membership = (MembershipTier)(byte)_vParam.GetInt("membership");
            _actionType = (GetMemberShipBuyPopup.MembershipActionType)(byte)_vParam.GetInt("actionType");
            _downReserve = _vParam.IsTrue("isDownReserve");
            _isBraintreeOfPsp = _vParam.IsTrue("isBraintreeOfPsp");

            _webviewTitleTxt.text = _actionType == GetMemberShipBuyPopup.MembershipActionType.Purchase ? Singleton2<LocalizationManager>.Instance.Translate("label_get_memberships") :
                                                                                               Singleton2<LocalizationManager>.Instance.Translate("title_manage_membership");

            // Only the manage page with _isBraintreeOfPsp set gets the tinted colour; a purchase,
            // or a manage page with the flag off, gets the other one, and the title image and web
            // view backdrop always share it.
            if (_actionType == GetMemberShipBuyPopup.MembershipActionType.ManagePage && _isBraintreeOfPsp)
            {
                _webviewTitleImg.color = NumberFormatting.ParseHexColor("#E7F1F9", "#000000FF");
                _webviewObj.GetComponent<Image>().color = NumberFormatting.ParseHexColor("#E7F1F9", "#000000FF");
            }
            else
            {
                _webviewTitleImg.color = NumberFormatting.ParseHexColor("#FFFFFF", "#000000FF");
                _webviewObj.GetComponent<Image>().color = NumberFormatting.ParseHexColor("#FFFFFF", "#000000FF");
            }
            _webviewObj.SetActive(true);
            return true;
        }

        /// <summary>
        /// This is async void, so callers cannot await it or see its failures; the catch below is
        /// the only handler for errors from building the URL or setting up the web view, and it
        /// logs them instead of rethrowing.
        /// </summary>
        protected override async void Start()
        {
            base.Start();
            try
            {
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(ProductType2.Subscription, PurchaseCommand.Click, StepStatus.Start).AddText("Type", "braintree"), false);
                var param = NumberFormatting.BuildMembershipPurchaseQuery(_vParam);

                var url = $"{ApiClient.Domains.ExternalWebUrl}/braintree?{param}";
                // The close event is created if missing and cleared before OnClickClose is added,
                // so a repeated Start cannot register the handler twice.
                _webView.OnClosePopup ??= new UnityEvent();
                _webView.OnClosePopup.RemoveAllListeners();
                _webView.OnClosePopup.AddListener(OnClickClose);

                await _webView.InitializeAsync(
                    new SimpleWebView.WebViewSettings()
                    {
                        EntryUrl = url
                    });
                // These listeners are attached only after initialization completes, so navigations
                // before that point are not inspected; if InitializeAsync throws, none are
                // attached.
                _webView.OnConsoleMessageEvent.AddListener(ConsoleMessageLogged_callback);
                _webView.OnUrlChanged.AddListener(UrlChanged_callback);

                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(ProductType2.Subscription, PurchaseCommand.Click, StepStatus.Succeeded).AddText("Message", url).AddText("Type", "braintree"), false);
            }
            catch (Exception e)
            {
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(ProductType2.Subscription, PurchaseCommand.Click, StepStatus.Exception).AddExceptionDetail(e).AddText("Type", "braintree"), false);
            }
        }

        private void UrlChanged_callback(UrlChangedEventArgs arg)
        {
            try
            {
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(ProductType2.Subscription, PurchaseCommand.ProcessPurchase, StepStatus.Start).AddText("Message", "Type:" + arg.Type + " Url:" + arg.Url).AddText("Type", "braintree"), false);
                // A navigation to the result page ends the flow: the buy popup, if open, is closed
                // first, then this one.
                if (arg.Url.StartsWith(GetResultUrlPrefix()))
                {
                    GetMemberShipBuyPopup popup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
                    if (null != popup)
                    {
                        popup.OnClickClose();
                    }
                    OnClickClose();
                }
                else if (arg.Url.StartsWith(GetContactUsUrlPrefix()))
                {
                    GetMemberShipBuyPopup popup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
                    if (null != popup)
                    {
                        popup.OnClickClose();
                    }
                    OnClickClose();
                    // The external contact page opens only after both popups have been closed.
                    ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("url_contact_us"));
                }
            }
            catch (Exception e)
            {
                Logger.LogError("Lobby_Shop_braintree_Shop_Popup.UrlChanged_callback", e.Message, Array.Empty<object>());
                // Any failure while handling a navigation closes this popup directly and leaves
                // the buy popup as it was.
                ClosePopup(false);
            }
        }

        private void ConsoleMessageLogged_callback(ConsoleMessageEventArgs arg)
        {
            try
            {
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(ProductType2.Subscription, PurchaseCommand.ProcessPurchase, StepStatus.Start)
                    .AddText("Message", string.Format("level : {0}, message : {1}, source : {2}, line : {3}", arg.Level, arg.Message, arg.Source, arg.Line))
                    .AddText("Type", "braintree"), false);
            }
            catch (Exception e)
            {
                Logger.LogError("Lobby_Shop_braintree_Shop_Popup.ConsoleMessageLogged_callback", e.Message, Array.Empty<object>());
            }
        }

        private string GetResultUrlPrefix()
        {
            // For an ExternalWebUrl of B, this returns B, a slash and the segment picked here, and
            // StartsWith then matches that prefix followed by any path or query.
            var host = _isBraintreeOfPsp ? "braintree_res" : "xsolla_res";
            return string.Format("{0}/{1}", ApiClient.Domains.ExternalWebUrl, host);
        }

        private string GetContactUsUrlPrefix() => string.Format("{0}/contactus_res", ApiClient.Domains.ExternalWebUrl);
    }
}
