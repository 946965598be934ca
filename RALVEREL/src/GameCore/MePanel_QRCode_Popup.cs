/*
 * Lobby popup that shows the user's avatar, nickname, membership card and a personal QR code
 * image. Awake builds a QrCodeLoader from a localized base URL, keys tied to the user number, the
 * RequestQrCode callback and the image width. ShowPopup fills the profile UI, then asks the loader
 * for the code and delivers it to SetQRCode. When the loader requests a code, RequestQrCodeAsync
 * fetches a token, stores its expiry and asks QrScanHub to render the token URL, which reports
 * back through the supplied callback.
 */
using System;
using System.Reflection;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    // 로비 메뉴 QR코드 팝업
    public class MePanel_QRCode_Popup : FullPopupMonoBehaviour
    {
        [SerializeField] private UIAvatar    _avatarUi;
        [SerializeField] private Text        _user_nickname_text;
        [SerializeField] private MembershipCard _membershipCard;
        [SerializeField] private Image       _qr_code_image;
        [SerializeField] private Button      _button;

        // 새 로더
        private QrCodeLoader _qrCodeLoader;

        /// <summary>
        /// base.Awake runs first, and the loader is created only here, so ShowPopup depends on
        /// Awake having run.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            // The single serialized button closes the popup through OnClickSendEmailPop.
            _button.onClick.AddListener(OnClickSendEmailPop);

            string live_ = "live_";
            string url_ = Singleton2<LocalizationManager>.Instance.Translate("url_live_qr");

            // Both keys start with the live_ prefix, and the image key also appends the user
            // number so each user gets a distinct key. The width cast truncates, so 256.7 becomes
            // 256.
            _qrCodeLoader = new QrCodeLoader(
                url_,
                $"{live_}QR_CREATE_URL",
                $"{live_}QR_Code_USER_IMAGE_{Singleton2<UserAccount>.Instance.GetUserNo()}",
                RequestQrCode,
                (int)_qr_code_image.rectTransform.rect.width       // 스프라이트 생성 시 가로 px
            );
        }

        public override PopupType2 PopupType { get { return PopupType2.QR_Code_Popup; } }
        public void OnClickExit()
        {
            Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
        }

        public void OnClickBack()
        {
            Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
        }

        public void SetQRCode(QrCodeData _QRCodeImage)
        {
            if (_qr_code_image)
            {
                _qr_code_image.sprite = _QRCodeImage.Sprite;
            }
        }

        public void ApplyQrSprite(QrCodeData qrCodeData)
        {
            if (_qr_code_image)
            {
                _qr_code_image.sprite = qrCodeData.Sprite;
            }
        }

        // QR생성 완료시
        public void ShowQrSprite(QrCodeData qrCodeData)
        {
            if (_qr_code_image)
            {
                _qr_code_image.sprite = qrCodeData.Sprite;
            }
        }

        // QR생성 완료시
        public void ApplyQrCodeSprite(QrCodeData qrCodeData)
        {
            if (_qr_code_image)
            {
                _qr_code_image.sprite = qrCodeData.FetchSprite();
            }
        }

        // QR생성 URL 요청
        private async UniTaskVoid RequestQrCodeAsync(string qrUrl, QrScanHub.ImageLoadCallback callback)
        {
            var responseRet = await ApiClient.QrApi.QrTokenApi.RequestQrTokenAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, false);
            // A failed call returns without showing anything, while a completed call with a
            // non-zero result shows that error code instead.
            if (responseRet.IsSucceeded == false)
            {
                return;
            }

            if (responseRet.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(responseRet.Resp.result, MethodInfo.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }

            // The expiry is saved before rendering, keyed by user number like the image key.
            PrefsStore.SetString($"QR_Code_EXPIRE_DATE_{Singleton2<UserAccount>.Instance.GetUserNo()}", responseRet.Resp.exp_dt);

            // The callback is subscribed before Request so that it is attached when QrScanHub
            // raises OnQrCodeMaded.
            Singleton2<QrScanHub>.Instance.OnQrCodeMaded += callback;
            string url = $"{qrUrl}{responseRet.Resp.token}";
            Singleton2<QrScanHub>.Instance.Request(url, QrScanHub.QrSourceKind.QR_CODE);
        }

        public void OnClickSendEmailPop()
        {
            Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
        }

        public void OnClickConfirm()
        {
            Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
        }

        public void OnClickDismiss()
        {
            Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
        }
        public override bool ShowPopup()
        {
            base.ShowPopup();

            RectTransform _RectTransform = transform.GetComponent<RectTransform>();
            if (_RectTransform != null)
                UiTextHelpers.ResetOffsets(_RectTransform);

            if (_avatarUi.IsValid())
            {
                _avatarUi.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
                _avatarUi.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
                _avatarUi.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
            }

            if (_user_nickname_text)
            {
                NumberFormatting.SetTextColorByTier(Singleton2<UserAccount>.Instance.GetNickname(), _user_nickname_text);
            }

            _membershipCard.SetDisp(Singleton2<UserAccount>.Instance.GetActiveMembership());

            // SetQRCode receives the QrCodeData and assigns its Sprite only when the image
            // reference is set.
            _qrCodeLoader.LoadQrCodePoint(SetQRCode);

            return true;
        }

        private void RequestQrCode(string qrUrl, QrScanHub.ImageLoadCallback callback)
        {
            // Forget starts the async request without awaiting it, so this call returns to the
            // loader immediately.
            RequestQrCodeAsync(qrUrl, callback).Forget();
        }
    }
}
