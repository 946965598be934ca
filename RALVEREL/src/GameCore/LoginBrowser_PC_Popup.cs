/*
 * Runs a browser-based social login on PC. It opens an external auth page tagged with a generated
 * request id, then polls a check URL until a result arrives or a timeout fires. Start builds both
 * URLs and starts two coroutines: one polls after two seconds, the other fires after 120 seconds.
 * Each poll result goes to ResultSnsLogin. It either hands the user id and token to the login
 * manager and closes, schedules another poll, or shows a message on the second panel through
 * ResultSnsLoginHelp. Panel 0 is the waiting view, and results that arrive after it is hidden are
 * ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Cysharp.Threading.Tasks;

namespace RALVEREL
{
    public class LoginBrowser_PC_Popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Both URLs are set in Start and carry the same c_key value from the request id generator.
        /// </summary>
        private string _req_url = "";
        private string _check_url = "";

        /// <summary>
        /// Index 0 is the waiting panel and index 1 is the message panel; Awake and
        /// ResultSnsLoginHelp switch between them.
        /// </summary>
        [SerializeField] private GameObject[] _panels;
        [SerializeField] private GameObject[] _logos;
        [SerializeField] private GameObject[] _timeoutLogos;
        [SerializeField] private Text _resultText;

        private RequestIdGenerator _tokenDateDeviceId = new RequestIdGenerator();
	
        /// <summary>
        /// Kept so OnClickLoginComplete and ResultSnsLoginHelp can stop the pending poll; it is
        /// replaced each time a new poll is scheduled.
        /// </summary>
        private Coroutine _CheckSnsLoginResultCoroutine;
        private Coroutine _CheckTimeoutCoroutine;
		
        public override PopupType2 PopupType { get { return PopupType2.LoginBrowserPopup; } }

        protected override void Awake()
        {
            base.Awake();
            _panels[0].SetActive(true);
            _panels[1].SetActive(false);
        }

        public override bool ShowPopup()
        {
            RectTransform rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }
            return true;
        }

        public void OnClickLoginComplete()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            if(_CheckSnsLoginResultCoroutine != null)
            {
                StopCoroutine(_CheckSnsLoginResultCoroutine);
            }

            // A manual check passes false, so a failed or pending result shows the missing-login
            // warning box, which automatic polls never show.
            SnsLogin(false).Forget();;
        }

        private void Start()
        {
            string snsType = string.Empty;
            // The provider comes from the popup parameter "type"; any other value closes the popup
            // before a URL is built.
            switch ((LoginProvider2)(_vParam.GetInt("type")))
            {
                case LoginProvider2.facebook:
                    snsType = "facebook";
                    break;
                case LoginProvider2.google:
                    snsType = "google";
                    break;
                case LoginProvider2.apple:
                    snsType = "apple";
                    break;
                default:
                    {
                        OnClickClose();
                        return;
                    }
            }
            string deviceId = _tokenDateDeviceId.GetText();

            var domain = ApiClient.Domains.ExternalWebUrl;
            _req_url = string.Format("{0}/auth/{1}?c_key={2}", domain, snsType, deviceId);
            _check_url = string.Format("{0}/auth?c_key={1}", domain, deviceId);
            // If the browser does not open, no poll or timeout starts and the logos stay as they
            // are.
            if (ApiClient.OpenInBrowser(_req_url))
            {
                _CheckSnsLoginResultCoroutine = StartCoroutine(CheckSnsLoginResult());
                _CheckTimeoutCoroutine = StartCoroutine(CoStartSnsLoginHelp());
                SetLogos();
            }
        }

        void SetLogos()
        {
            int typeIdx = GetType((LoginProvider2)(_vParam.GetInt("type")));

            // Assumes both logo arrays hold at least three entries in GetType order; for example,
            // facebook maps to 1, so only _logos[1] and _timeoutLogos[1] stay active.
            for (int i = 0; i < 3; i++)
            {
                _logos[i].SetActive(i == typeIdx);
                _timeoutLogos[i].SetActive(i == typeIdx);
            }
        }

        int GetType(LoginProvider2 ag_type)
        {
            switch (ag_type)
            {
                case LoginProvider2.facebook: return 1;
                case LoginProvider2.google: return 0;
                case LoginProvider2.apple: return 2;
                // Not reached from Start, which closes the popup for any other provider before
                // SetLogos runs.
                default: return 0;
            }
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(MoveOutPopUp());
        }

        IEnumerator MoveOutPopUp()
        {
            var popupAnim = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (popupAnim != null)
            {
                // Waits for the slide-out animation so ClosePopup runs only after it finishes.
                yield return StartCoroutine(popupAnim.MoveOutFullScreen());
            }

            ClosePopup(false);
        }

        IEnumerator CheckSnsLoginResult()
        {
            // Each failed poll reschedules this coroutine through ResultSnsLogin, so polling
            // repeats every two seconds.
            yield return new WaitForSeconds(2.0f);
            SnsLogin(true).Forget();
        }

        private async UniTaskVoid SnsLogin(bool autoCall)
        {
            var result = await Singleton2<MembershipService>.Instance.GetSnsLoginResult(_check_url);

            // A failed request passes an empty message, so ResultSnsLogin treats it as still
            // pending and schedules another poll.
            if (result.IsSucceeded == false)
            {
                ResultSnsLogin(false, string.Empty, autoCall, string.Empty, string.Empty);
                return;
            }

            ResultSnsLogin(true, result.Resp.Err, autoCall, result.Resp.userid, result.Resp.idToken);
        }

        IEnumerator CoStartSnsLoginHelp()
        {
            yield return new WaitForSeconds(120.0f);

            ResultSnsLoginHelp(Singleton2<LocalizationManager>.Instance.Translate("msg_social_login_expired"));
        }

        private void ResultSnsLogin(bool iscompleted, string msg, bool iscall, string userId, string token)
        {
            // Drops results once panel 0 is hidden or invalid, for example after the timeout panel
            // is shown.
            if (_panels == null || !UnityExtensions.IsValid(_panels[0]) || !_panels[0].activeSelf)
            {
                return;
            }
            try
            {
                // Success needs an empty error text plus a non-empty user id and token; a response
                // that carries Err goes to the message panel instead.
                if (iscompleted && string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(token))
                {
                    LoginProvider2 type = (LoginProvider2)(_vParam.GetInt("type"));
                    if ((type != LoginProvider2.google) && (type != LoginProvider2.facebook) && (type != LoginProvider2.apple))
                    {
                        this.OnClickClose();
                        return;
                    }

                    // The login resumes fire-and-forget, and the popup closes without awaiting it.
                    Singleton2<LoginManager>.Instance.WithAccount(type, userId).ResumeLoginWithToken(token, false).Forget();

                    OnClickClose();
                }
                else
                {
                    if (!iscall)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_social_login_missing"), MessageBoxKind.Warning, -1L);
                    }

                    if (!string.IsNullOrEmpty(msg))
                    {
                        ResultSnsLoginHelp(msg);
                        return;
                    }

                    // Reached only when no error text came back, so a failed manual check also
                    // restarts automatic polling.
                    _CheckSnsLoginResultCoroutine = StartCoroutine(CheckSnsLoginResult());
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("snsLogin", "An error occurred: " + ex.Message);
            }
        }

        private void ResultSnsLoginHelp(string msg)
        {
            // Stops both the poll and the timeout so neither fires after the message panel is
            // shown; the timeout coroutine itself also ends here.
            StopCoroutine(_CheckSnsLoginResultCoroutine);
            StopCoroutine(_CheckTimeoutCoroutine);

            _panels[1].SetActive(true);
            _panels[0].SetActive(false);

            _resultText.text = msg;
        }
    }
}
