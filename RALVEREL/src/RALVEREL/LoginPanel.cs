/*
 * This panel handles email and password login and also offers Google, Apple and Facebook buttons.
 * Awake decides whether the social buttons are visible and hooks Enter on both input fields. Start
 * pre-fills the saved email, wires every button, and starts auto-login outside the game process.
 * The login path checks the trimmed id and password, records the account on LoginManager, and asks
 * for MFA verification; a qualifying response opens the two-factor popup. Update lets Tab move
 * focus between the two fields.
 */
using Cysharp.Threading.Tasks;
using UnityEngine.UI;
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LoginPanel : UIMonoBehaviour
    {
        [SerializeField] private Button _contactUsButton;
        [SerializeField] private Button _bmmCertButton;

        /// <summary>
        /// 계정 로그인
        /// </summary>
        [SerializeField, Header("Account Login")]
        private GGInputArea _idInputArea;
        [SerializeField] private GGPasswordArea _passwordArea;
        [SerializeField] private Button _login_button;
        [SerializeField] private Button _forgotPasswordButton;

        /// <summary>
        /// 소셜 로그인
        /// </summary>
        [SerializeField, Header("Social Login")] private Button _buttonSocialLoginGoogle;
        [SerializeField] private Button _buttonSocialLoginApple;
        [SerializeField] private Button _buttonSocialLoginFB;
        
        /// <summary>
        ///  활성화, 비활성화에 따른 "OR" 텍스트 보호
        /// </summary>
        [SerializeField]
        private GameObject _socialLineGo;
        /// <summary>
        /// 회원가입
        /// </summary>
        [SerializeField, Header("Sign Up")] private Button _signUpButton;
        /// <summary>
        /// Start wires this handler to the cert button, while InitializeFromView and
        /// InitializeFromComponent wire OnCertLinkClick, which opens a different localization key.
        /// </summary>
        private void OnCertButtonClick() => ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("url_bmm_certified"));

        private void _FacebookLogin()
        {
            Singleton2<SnsAuthHandler>.Instance.StartSignUpAuth(LoginProvider.facebook);
        }
        
        /// <summary>
        /// The submitted text is ignored, and the login check rereads both fields itself.
        /// </summary>
        private void OnInputValueChanged(string obj)
        {
            OnLoginButtonClick();
        }
        
        private void OnAppleLogin()
        {
            Singleton2<SnsAuthHandler>.Instance.StartSignUpAuth(LoginProvider.apple);
        }

        /// <summary>
        /// This repeats Start's wiring but reads the saved values through GetSavedAccountType and
        /// GetSavedUserId. UnityEvent.AddListener does not skip duplicates, so running it after
        /// Start makes every button fire its handler twice.
        /// </summary>
        private void InitializeFromView()
        {
            _idInputArea.InputField.text = Singleton2<LoginManager>.Instance.GetSavedAccountType() == LoginProvider2.email ? Singleton2<LoginManager>.Instance.GetSavedUserId() : string.Empty;
            _contactUsButton.onClick.AddListener(OpenContactUsUrl);
            _bmmCertButton.onClick.AddListener(OnCertLinkClick);
            _login_button.onClick.AddListener(OnLoginButtonClick);
            _forgotPasswordButton.onClick.AddListener(OnClickForgetPassword);
            _signUpButton.onClick.AddListener(OnSignUpButton);
            _buttonSocialLoginGoogle.onClick.AddListener(OnLoginButton_SocialGoogle);
            _buttonSocialLoginApple.onClick.AddListener(OnAppleLogin);
            _buttonSocialLoginFB.onClick.AddListener(_FacebookLogin);

            if (!AppEnvironment.IsGameProcess())
            {
                Singleton2<LoginManager>.Instance.AutoLoginAsync().Forget();
            }
        }

        /// <summary>
        /// Unity calls Awake before Start, so the Enter handlers already exist when these button
        /// listeners are added.
        /// </summary>
        private void Start()
        {
            {
                var savedAccountType = Singleton2<LoginManager>.Instance.SavedAccountType;
                // The id is pre-filled only when the saved account type is email. Any social
                // account type leaves the field empty.
                _idInputArea.InputField.text = savedAccountType == LoginProvider2.email ? Singleton2<LoginManager>.Instance.SavedId : string.Empty;
                _contactUsButton.onClick.AddListener(OpenContactUsUrl);
                _bmmCertButton.onClick.AddListener(OnCertButtonClick);
                _login_button.onClick.AddListener(OnLoginButtonClick);
                _forgotPasswordButton.onClick.AddListener(OnClickForgetPassword);
                _signUpButton.onClick.AddListener(OnSignUpButton);
                _buttonSocialLoginGoogle.onClick.AddListener(OnLoginButton_SocialGoogle);
                _buttonSocialLoginApple.onClick.AddListener(OnAppleLogin);
                _buttonSocialLoginFB.onClick.AddListener(_FacebookLogin);
                if (!AppEnvironment.IsGameProcess())
                {
                    // Auto-login is started without awaiting it, so Start returns before the login
                    // finishes. It is skipped entirely when AppEnvironment reports a game process.
                    Singleton2<LoginManager>.Instance.AutoLoginAsync().Forget();
                }
            }
        }

        private void OpenFAQUrl()
        {
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("v"));
        }

        /// <summary>
        /// Pressing Enter in the id field runs the full login check rather than only moving focus.
        /// </summary>
        private void OnInputValueChanged_Id(string obj)
        {
            OnLoginButtonClick();
        }

        private void OnCertLinkClick()
        {
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("vm"));
        }

        /// <summary>
        /// The click sound plays before the forgot-password popup opens.
        /// </summary>
        private void OnClickForgetPassword()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            Singleton2<PopupManager3>.Instance.ShowForgotPassword();
        }

        private void OnContactUsButton()
        {
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("..."));
        }

        /// <summary>
        /// Pressing Enter in the password field also triggers the complete login attempt.
        /// </summary>
        private void OnInputValueChanged_Pw(string value)
        {
            OnLoginButtonClick();
        }

        private void OnSignUpButton()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            // The sign-up analytics event is sent before the pass sign-up popup is shown.
            Singleton2<AnalyticsManager>.Instance.TrackEvent(new CreateAccountRequest(CreateAccountRequest.SignUpAction.sign_up_btn));
            Singleton2<PopupManager3>.Instance.ShowGGPassSignUp();
        }

        private void OpenChinaUrl()
        {
            // Unlike the other URL openers, this one resolves its key through GetLocalizedText
            // instead of Translate.
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.GetLocalizedText("png"));
        }

        private void OpenContactUsUrl()
        {
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("url_contact_us"));
        }
        private void Update()
        {
            if (UnityEngine.Input.GetKeyDown(KeyCode.Tab))
            {
                // The Tab handling traces as follows. A count of 0 or 2 proceeds, a count of 1
                // proceeds only when that popup is a ToastPopup, and a count of 3 or more ignores
                // Tab.
                int popupCount = Singleton2<PopupManager3>.Instance.GetSystemStatus();
                if (popupCount > 2) return;

                if (popupCount == 1 && !Singleton2<PopupManager3>.Instance.TryGetPopup<ToastPopup>(PopupType2.ToastPopup, out var _))
                {
                    return;
                }

                // Focus moves from id to password. From the password field, or when neither field
                // is focused, it goes back to id, so Tab cycles between the two.
                if (_idInputArea.InputField.isFocused)
                {
                    _passwordArea.InputField.Select();
                    _passwordArea.InputField.ActivateInputField();
                }
                else
                {
                    _idInputArea.InputField.Select();
                    _idInputArea.InputField.ActivateInputField();
                }
            }
        }

        private void Awake()
        {
            // The login button is forced visible regardless of its state in the scene.
            _login_button.gameObject.SetActive(true);
            
            // check-live 에 의한
            // 구글, 애플, 페이스북 로그인 숨기기
            if (AppEnvironment.IsCheckLiveSite()
                && Singleton2<LocalizationManager>.Instance.ContainsKey("hide_social_in_check_live")
                && int.TryParse(Singleton2<LocalizationManager>.Instance.Translate("hide_social_in_check_live"), out var result)
                && result == 1)
            {
                // The social buttons are hidden only when all three hold: the site is check-live,
                // the key exists, and its translation parses to exactly 1. A value of "0" or "yes"
                // keeps them visible.
                _buttonSocialLoginGoogle.gameObject.SetActive(false);
                _buttonSocialLoginApple.gameObject.SetActive(false);
                _buttonSocialLoginFB.gameObject.SetActive(false);
                _socialLineGo.SetActive(false);
            }else{
                // In every other case the three buttons and the divider object are shown again,
                // overriding whatever the scene had set.
                _buttonSocialLoginGoogle.gameObject.SetActive(true);
                _buttonSocialLoginApple.gameObject.SetActive(true);
                _buttonSocialLoginFB.gameObject.SetActive(true);
                _socialLineGo.SetActive(true);
            }

            _idInputArea.InputField.onSubmit.AddListener(OnInputValueChanged_Id);
            _passwordArea.InputField.onSubmit.AddListener(OnInputValueChanged_Pw);
            
            // The panel's own RectTransform is registered with LayoutManager once, in Awake.
            LayoutManager.RegisterCanvas(transform.GetComponent<RectTransform>(), true);
   
        }
        
        private void OnLoginButtonClick()
        {
            // Only zero-width spaces (U+200B) are trimmed from either end. Ordinary whitespace
            // stays in the id.
            string userInputId = _idInputArea.InputField.text.Trim('\u200B');

            // An empty id or one that fails the email check shows a warning and stops here, before
            // the password is even read.
            if (string.IsNullOrEmpty(userInputId) || userInputId.Length <= 0 || !NumberFormatting.IsValidEmail(userInputId))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_login_input_id"), MessageBoxKind.Warning);
                return;
            }

            string userInputPw = _passwordArea.InputField.text.Trim('\u200B');
            // The password is checked only for being empty, with no format rule.
            if (string.IsNullOrEmpty(userInputPw) || userInputPw.Length <= 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_login_input_pw"), MessageBoxKind.Warning);
                return;
            }

            // The click sound plays only after both fields have passed validation.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            // LoginManager receives the provider and id here, before VerifyMfaAsync is called,
            // because that call is passed only the password and two empty strings.
            Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, userInputId);

            Singleton2<LoginManager>.Instance.VerifyMfaAsync(userInputPw, new Action<ApiClient.AccountApi.LoginApi.LoginResponse>(response =>
            {
                // The MFA popup opens only when result is 1 and methodType parses as a
                // TwoFactorMethod. A null response, any other result, or an unknown method type
                // does nothing in this callback.
                if (response != null && response.result == 1)
                {
                    if (Enum.TryParse<TwoFactorAuthViewModel.TwoFactorMethod>(response.methodType, out var accountType))
                    {
                        // The typed password is handed to the two-factor view model along with the
                        // method value returned by the server.
                        var accountinfo = new TwoFactorAuthViewModel(ContextHelper.GetServiceContainer(), accountType, response.methodValue, userInputPw, true);
                        Singleton2<PopupManager3>.Instance.ShowGgpassMfa(accountinfo);
                    }
                }
            }), "", "").Forget();
        }

        /// <summary>
        /// This wiring matches Start except that the contact-us button goes to OnContactUsButton
        /// and the cert button goes to OnCertLinkClick. Calling it on top of Start would register
        /// every listener twice.
        /// </summary>
        private void InitializeFromComponent()
        {
            _idInputArea.InputField.text = Singleton2<LoginManager>.Instance.SavedAccountType == LoginProvider2.email ? Singleton2<LoginManager>.Instance.GetSavedUserId() : string.Empty;
            _contactUsButton.onClick.AddListener(OnContactUsButton);
            _bmmCertButton.onClick.AddListener(OnCertLinkClick);
            _login_button.onClick.AddListener(OnLoginButtonClick);
            _forgotPasswordButton.onClick.AddListener(OnClickForgetPassword);
            _signUpButton.onClick.AddListener(OnSignUpButton);
            _buttonSocialLoginGoogle.onClick.AddListener(OnLoginButton_SocialGoogle);
            _buttonSocialLoginApple.onClick.AddListener(OnAppleLogin);
            _buttonSocialLoginFB.onClick.AddListener(_FacebookLogin);
            
            if (!AppEnvironment.IsGameProcess())
            {
                Singleton2<LoginManager>.Instance.AutoLoginAsync().Forget();
            }
        }
        
        /// <summary>
        /// Google, like Apple and Facebook, goes through SnsAuthHandler.StartSignUpAuth with only
        /// the provider changing.
        /// </summary>
        private void OnLoginButton_SocialGoogle()
        {
            Singleton2<SnsAuthHandler>.Instance.StartSignUpAuth(LoginProvider.google);
        }
    }
}
