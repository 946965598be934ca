/*
 * Shows the user's QR code in a popup and emails it as a JPG to an address typed into a field.
 * Showing the popup asks a QrCodeLoader for the code; LoadImageCallback, handed to that loader in
 * Awake, fetches a token from the server and asks QrScanHub to render the code. Sending loads the
 * code again through the same loader and uploads the encoded image together with the address. Each
 * edit of the field re-runs the address check, which enables or disables the send button.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MePanel_QRCode_SendEmail_Popup : FullPopupMonoBehaviour
    {
        [SerializeField] private Image _qr_code_image;
        [SerializeField] private InputField _email_input;
        [SerializeField] private Button _sendButton;
        [SerializeField] private Button _cancelButton;
        /// <summary>
        /// The domain conversion callbacks only ever set this to true, so OnValueChangeInput clears
        /// it before each check.
        /// </summary>
        private bool _invalidEmailType;
        private bool _isValidFormat;
        private const string EmailPattern = @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
        private QrCodeLoader _qrCodeLoader;
        protected override void Awake()
        {
            base.Awake();
            string strNetKey = "live_";
            string qrCreateUrl = Singleton2<LocalizationManager>.Instance.Translate("url_live_qr");
            // The size handed to the loader is the image's rect width truncated to int. Both
            // string keys start with "live_", and the image key ends in the user number.
            _qrCodeLoader = new QrCodeLoader(qrCreateUrl, $"{strNetKey}QR_CREATE_URL", $"{strNetKey}QR_Code_USER_IMAGE_{Singleton2<UserAccount>.Instance.GetUserNo()}", LoadImageCallback, (int)_qr_code_image.rectTransform.rect.width);

            _email_input.onValueChanged.AddListener(InputField_OnValueChanged);
            _sendButton.onClick.AddListener(OnClickSendEmail);
            _cancelButton.onClick.AddListener(OnClickClose);
        }
        public override bool ShowPopup()
        {
            // The loaded code goes to SetQRCode for display, and OnValueChangeInput then sets the
            // send button for whatever text the field already holds.
            _qrCodeLoader.LoadQrCodePoint(SetQRCode);
            OnValueChangeInput();

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            return base.ShowPopup();
        }
        public void ReloadQrCode()
        {
            // Follows the same path as OnClickSendEmail: the code is loaded again and handed to
            // SendQrCodeEmail, which uploads it.
            _qrCodeLoader.LoadQrCodePoint(SendQrCodeEmail);
        }
        public void SetQRCode(QrCodeData _qrCode)
        {
            if (_qr_code_image != null)
            {
                _qr_code_image.sprite = _qrCode.Sprite;
            }
        }
        private void SendQrCodeEmail(QrCodeData _qrCode)
        {
            SetOnClickSendEmailOnSever(_qrCode).Forget();
        }

        private void LoadImageCallback(string qrUrl, QrScanHub.ImageLoadCallback callback)
        {
            SetUserQRCode(qrUrl, callback).Forget();
        }
        private async UniTaskVoid SetUserQRCode(string qrUrl, QrScanHub.ImageLoadCallback callback)
        {
            // If the call fails or returns a non-zero result code, nothing else happens, so the
            // callback is not subscribed and no image is requested.
            ApiClient.ApiResult<ApiClient.QrApi.QrTokenApi.QrTokenResponse> result = await ApiClient.QrApi.QrTokenApi.RequestQrTokenAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, false);

            if (result.IsSucceeded &&
                result.Resp.result == 0
                )
            {
                PrefsStore.SetString(string.Format("QR_Code_EXPIRE_DATE_{0}", Singleton2<UserAccount>.Instance.GetUserNo()), result.Resp.exp_dt);

                // The callback is subscribed before Request so that the image this request
                // produces can reach it.
                Singleton2<QrScanHub>.Instance.OnQrCodeMaded += callback;
                // The token is appended to the localized base with no separator, e.g. base "B" and
                // token "T" give "BT".
                string url = string.Format("{0}{1}", qrUrl, result.Resp.token);

                Singleton2<QrScanHub>.Instance.Request(url, QrScanHub.QrSourceKind.QR_CODE);
            }
        }

        public void OnClickSendEmail()
        {
            _qrCodeLoader.LoadQrCodePoint(SendQrCodeEmail);
        }
        public void OnValueChangeInput()
        {
            // Without this reset, a conversion failure from an earlier edit would linger in the
            // flag.
            _invalidEmailType = false;
            _isValidFormat = false;
            _sendButton.interactable = IsVaildEmail();
        }
        private void InputField_OnValueChanged(string _str)
        {
            OnValueChangeInput();
        }
        public void RefreshSendButtonState()
        {
            // Unlike OnValueChangeInput, both flags start true here, and the check below rewrites
            // the field's own text.
            _invalidEmailType = true;
            _isValidFormat = true;
            _sendButton.interactable = IsSelectedValidEmail();
        }
        private bool IsVaildEmail()
        {
            if (string.IsNullOrEmpty(_email_input.text))
            {
                _isValidFormat = false;
            }

            // A copy with the part after the first '@' in its ASCII (IDN) form is matched; the
            // field keeps the text as typed. If conversion throws, _invalidEmailType is set.
            string emailText = Regex.Replace(_email_input.text, @"(@)(.+)$", GetDomainName);

            if (_invalidEmailType)
            {
                _isValidFormat = false;
            }

            _isValidFormat = Regex.IsMatch(emailText, EmailPattern, RegexOptions.IgnoreCase);

            return _isValidFormat;
        }

        private bool IsSelectedValidEmail()
        {
            if (string.IsNullOrEmpty(_email_input.text))
            {
                _isValidFormat = true;
            }

            // Each case-insensitive occurrence of "last_login" goes through
            // GetDomainName_OnEndEdit, and the result is written back into the field, so this
            // check can change what the user sees.
            _email_input.text = Regex.Replace(_email_input.text, @"last_login", GetDomainName_OnEndEdit, RegexOptions.IgnoreCase);

            if (_invalidEmailType)
            {
                _isValidFormat = false;
            }

            _isValidFormat = Regex.IsMatch(_email_input.text, EmailPattern, RegexOptions.IgnoreCase);

            return _isValidFormat;
        }
        private string GetDomainName(Match match)
        {
            IdnMapping idn = new IdnMapping();
            string domainName = match.Groups[2].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                // On failure the domain is returned unconverted and the flag records the error.
                _invalidEmailType = true;
            }

            return match.Groups[1].Value + domainName;
        }
        private string GetDomainName_OnEndEdit(Match match)
        {
            IdnMapping idn = new IdnMapping();
            // Group 0 is the whole matched text.
            string domainName = match.Groups[0].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                _invalidEmailType = true;
            }
            return match.Groups[1].Value + domainName;
        }
        public override PopupType2 PopupType => PopupType2.QR_Code_Send_Email_Popup;
        private async UniTaskVoid SetOnClickSendEmailOnSever(QrCodeData qrCode)
        {
            if (qrCode == null)
                return;

            // A missing or empty JPG encoding stops the send before any request is made.
            byte[] _data = qrCode.EncodeTexture(TextureExtensions.ToJpgBytes);
            if (_data == null || _data.Length == 0)
                return;

            if (!UnityExtensions.IsValid(_email_input))
                return;

            // Zero-width spaces at either end are trimmed and the domain is sent in its ASCII (IDN)
            // form. Text that is blank after trimming sends nothing.
            string emailText = Regex.Replace(_email_input.text.Trim('\u200B'), @"(@)(.+)$", GetDomainName);
            if (string.IsNullOrWhiteSpace(emailText))
                return;

            // One upload carries the address, the user number, the session key and the bytes as a
            // "file" part named qr_code.jpg.
            ApiClient.ApiResult<ApiClient.ImageUploadApi.QrImageUpload.QrImageUploadResponse> result = await ApiClient.ImageUploadApi.QrImageUpload.PostQrImageUploadAsync(emailText, Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, new ApiClient.BinaryPayload("file", _data, "qr_code.jpg", "image/jpg"), true);

            if (result.IsSucceeded &&
                result.Resp.result == 0
                )
            {
                // Only a succeeded call with result 0 shows the sent message and closes the popup;
                // otherwise the popup stays open with no message.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_qr_sent"), MessageBoxKind.Confirm, -1L);

                OnClickClose();
            }
        }

    }
}
