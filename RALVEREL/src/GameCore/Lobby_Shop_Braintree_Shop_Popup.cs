/*
 * Shows a shop popup that loads a Braintree payment page in an embedded web view and closes when
 * the page navigates to the result address. ShowPopup reads the popup parameter p: values 1 and 3
 * show the diamond object, and any other value stores exp_dt and picks one of two top objects by
 * membership state. Start then builds the page URL from the same parameters, wires the web view's
 * close event to OnClickClose, initializes the view and subscribes CheckBrainTreeResult to both
 * URL-change events. Each step sends a RUM log, with the session key masked in any logged URL.
 */
using System.Collections;
using RALVEREL.Rum;
using UnityEngine;
using Vuplex.WebView;

namespace RALVEREL
{
    public class Lobby_Shop_Braintree_Shop_Popup : BasePopupMonoBehaviour
    {
        private string _expire_date = "";
        [SerializeField] private GameObject _diamond;
        [SerializeField] private GameObject[] _top_objs;
        [Space]
        [SerializeField]
        private SimpleWebView _webView;

        public override PopupType2 PopupType { get { return PopupType2.Braintree_Shop; } }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();

            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            // p values 1 and 3 are the same cases for which Start builds session-key URLs; every
            // other value uses the email and expiry form.
            if (1 == _vParam.GetInt("p") || 3 == _vParam.GetInt("p"))
            {
                _diamond.gameObject.SetActive(true);
            }
            else
            {
                // Start reads this field for the email and expiry URL, so ShowPopup must run
                // before Start for the value to be filled.
                this._expire_date = this._vParam.GetText("exp_dt");
                _diamond.gameObject.SetActive(false);

                // Membership is needed when there is no active tier or when the current
                // subscription is a gift. A gift subscription therefore turns on _top_objs[1] and
                // hides _top_objs[0], so the array needs at least two elements.
                var isNeedMembership = TicketTier.none == Singleton2<UserAccount>.Instance.GetActiveMembership();
                if (!isNeedMembership)
                {
                    MembershipInfo2 memberShipInfo = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();
                    isNeedMembership = (memberShipInfo != null && ProductKind2.gift == memberShipInfo.membership_ty);
                }

                _top_objs[0].SetActive(!isNeedMembership);
                _top_objs[1].SetActive(isNeedMembership);
            }

            return true;
        }

        /// <summary>
        /// Waits for the full-screen slide-out when an animator is attached, and otherwise closes
        /// at once.
        /// </summary>
        private IEnumerator MoveOutPopup()
        {
            var popupAni = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (popupAni != null)
            {
                yield return this.StartCoroutine(popupAni.MoveOutFullScreen());
            }

            this.ClosePopup(false);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);

            StartCoroutine(MoveOutPopup());
        }

        /// <summary>
        /// async void: exceptions thrown before or after the await are caught here rather than
        /// reaching a caller, and are sent as an exception RUM log.
        /// </summary>
        private async void Start()
        {
            try
            {
                RumLogData startRum = RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Start).AddText("Type", "braintree");
                ProjectExtensions.SendRumLogNow(startRum, false);

                var shopUrl = "";
                if (1 == _vParam.GetInt("p"))
                {
                    shopUrl = string.Format("{0}/braintree?p=1&uid={1}&login_session_key={2}&id={3}",
                    _vParam.GetText("url"),
                    _vParam.GetText("uid"),
                    Singleton2<LoginManager>.Instance.SessionKey,
                    _vParam.GetText("item"));
                }
                else if (3 == _vParam.GetInt("p"))
                {
                    shopUrl = string.Format("{0}/braintree?p=3&uid={1}&login_session_key={2}&id={3}",
                     _vParam.GetText("url"),
                     _vParam.GetText("uid"),
                     Singleton2<LoginManager>.Instance.SessionKey,
                     _vParam.GetText("item"));
                }
                else
                {
                    shopUrl = string.Format("{0}/braintree?uid={1}&email={2}&exp_dt={3}&id={4}",
                    _vParam.GetText("url"),
                    _vParam.GetText("uid"),
                    _vParam.GetText("email"),
                    this._expire_date,
                    _vParam.GetText("item"));
                }

                // The listener list is cleared before OnClickClose is added, so the close handler
                // is registered once even if this runs again on the same web view.
                if (_webView.OnClosePopup == null)
                    _webView.OnClosePopup = new UnityEngine.Events.UnityEvent();
                _webView.OnClosePopup.RemoveAllListeners();
                _webView.OnClosePopup.AddListener(OnClickClose);

                // The URL listeners are added only after initialization completes, so navigations
                // during initialization are not checked.
                await _webView.InitializeAsync(new SimpleWebView.WebViewSettings { EntryUrl = shopUrl });

                _webView.OnUrlChanged.AddListener(CheckBrainTreeResult);
                _webView.OnPopupUrlChanged.AddListener(CheckBrainTreeResult);

                // The logged URL passes through MaskSessionKey, so the session key embedded for p
                // 1 and 3 does not appear in the log.
                RumLogData endRum = RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Succeeded).AddText("Message", "url:" + MaskSessionKey(shopUrl)).AddText("Type", "braintree");
                ProjectExtensions.SendRumLogNow(endRum, false);
            }
            catch (System.Exception ex)
            {
                var faileRum = RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception).AddText("Message", "OnClickDiamondShopOpen").AddExceptionDetail(ex).AddText("Type", "braintree");
                ProjectExtensions.SendRumLog(faileRum, false);
            }
        }

        /// <summary>
        /// Logs every URL change, then closes the popup once the URL begins with the configured url
        /// followed by /braintree_res. Any exception is logged and also closes the popup.
        /// </summary>
        private void CheckBrainTreeResult(UrlChangedEventArgs eventArgs)
        {
            try
            {
                RumLogData consumableData = RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Info).AddText("Message", "type:" + eventArgs.Type + " url:" + MaskSessionKey(eventArgs.Url)).AddText("Type", "braintree");
                ProjectExtensions.SendRumLogNow(consumableData, false);

                if (eventArgs.Url.StartsWith(string.Format("{0}/braintree_res", _vParam.GetText("url"))))
                {
                    this.ClosePopup(false);
                }
            }
            catch (System.Exception ex)
            {
                RumLogData exceptionData = RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception).AddExceptionDetail(ex).AddText("Type", "braintree");
                ProjectExtensions.SendRumLog(exceptionData, false);

                this.ClosePopup(false);
            }
        }

        /// <summary>
        /// Replaces every occurrence of the current session key with ***, and returns the URL
        /// unchanged when either the URL or the key is null or empty. Example: a URL ending in
        /// login_session_key=K, with session key K, comes back ending in login_session_key=***.
        /// </summary>
        private static string MaskSessionKey(string url)
        {
            string sessionKey = Singleton2<LoginManager>.Instance.SessionKey;
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(sessionKey))
            {
                return url;
            }

            return url.Replace(sessionKey, "***");
        }
    }
}
