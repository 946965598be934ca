/*
 * A loading overlay that can be raised automatically or manually. A manual show can start a timer
 * that, after delayByTime seconds (11 by default), opens a connection-failed message box whose
 * exit choice shuts the app down. While the overlay is active, Update checks CanShow every frame
 * and hides the overlay once it is no longer allowed. Each enable and disable sends a RUM popup
 * open or close log.
 */
using System.Collections;
using RALVEREL;
using RALVEREL.Rum;
using UnityEngine;

namespace RALVEREL
{
    public class LoadingController : MonoBehaviour
    {
        private bool _isManualShow;
        private bool _show;

        private Coroutine _coroutine;

        /// <summary>
        /// Cancels any pending timeout and puts Logger.LogLevel back to 0. A manual show lowers it
        /// to -1.
        /// </summary>
        private void _StopCorutine()
        {
            Logger.LogLevel = 0;
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
            }
            _coroutine = null;
        }

        public void Show(bool show, bool isManual, string msg = "", bool isAutoClose = true, float delayByTime = 11f)
        {
            // Automatic requests can only turn the overlay on. They never hide it, never touch the
            // manual flag and never start the timer. Hiding is left to Update.
            if (!isManual)
            {
                if (show && CanShow() && !gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                return;
            }

            // The manual flag is stored before anything else, because CanShow reads it in the
            // checks below.
            _isManualShow = show;
            _StopCorutine();
            if (!show)
            {
                gameObject.SetActive(false);
                return;
            }

            Logger.LogLevel = -1;
            if (CanShow() && !gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }

            // The timeout starts only if the overlay actually became active. If CanShow refused,
            // no failure box is scheduled.
            if (isAutoClose && gameObject.activeSelf)
            {
                _coroutine = StartCoroutine(_Coroutine_FailHidding(msg, delayByTime));
            }
        }

        /// <summary>
        /// Outside the Main scene, only a manual show allows the overlay. In Main, the overlay is
        /// also allowed while the user is not logged in.
        /// </summary>
        private bool CanShow() => !SceneRouter.IsCurrentScene(AppScene.Main) ? _isManualShow : !Singleton2<LoginManager>.Instance.IsLogined || _isManualShow;

        IEnumerator _Coroutine_FailHidding(string msg, float delayTime)
        {
            yield return WaitForSecondsCache.GetWaitForSeconds(delayTime);
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("msg_connection_failed"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_exit"), (returnCode, data) =>
            {
                // Only the No2 result (the exit button) shuts the app down. Any other answer does
                // nothing here.
                if (returnCode == YesNoUnknown.No2)
                    AppEnvironment.ShutdownSafely();
            }, msg, SizeCategory.Small, PopupCode.Common);
        }

        /// <summary>
        /// Because Update runs only while the object is active, this hides the overlay as soon as
        /// CanShow turns false. _show remembers that showing was already approved, so no activation
        /// call repeats.
        /// </summary>
        private void Update()
        {
            bool show = CanShow();
            if (!show || !_show)
            {
                _show = show;
                if (_show != gameObject.activeSelf)
                {
                    gameObject.SetActive(_show);
                }
            }
        }

        private void OnDisable()
        {
            // _show is reset so that the next activation goes through the check in Update again.
            _show = false;
            ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Close, StepStatus.Succeeded).AddText("Type", "LoadingController"), false);
        }

        private void OnEnable()
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Open, StepStatus.Succeeded).AddText("Type", "LoadingController"), false);
        }

        private void Awake()
        {
            // Offsets are reset only when the object has a RectTransform.
            var rect = transform.GetComponent<RectTransform>();
            if (rect == null)
            {
                return;
            }
            UiTextHelpers.ResetOffsets(rect);
        }
    }
}
