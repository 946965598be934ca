/*
 * Runs a timed yes/no prompt asking the player to agree to the multiple-run request named in the
 * message. SetData stores the game key, timer, nickname and count, fills the localized message,
 * and starts a tween that drains the slider. If the tween finishes, the panel answers as if the
 * player declined. Either answer sends ConfirmRit with the stored key, kills the tween and
 * disables both buttons. Disabling the object kills any running tween and clears the key and
 * timer.
 */
#region using
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
#endregion

namespace RALVEREL
{
    public class RunItMultiTimePopup_ConfirmPanel : MonoBehaviour
    {
        [SerializeField] private Button _yes_button = null;
        [SerializeField] private Button _no_button = null;
        [SerializeField] private MPUIKIT.MPImage _time_slider = null;
        [SerializeField] private Text _msg_text = null;

        private string _nickname = "";
        private long _gcKey = 0;
        private PokerPackets._s_timer _timer = null;
        private int _times = 0;
        private DG.Tweening.Sequence _sequence;

        #region PrivateMethod
        private void OnDisable()
        {
            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            // Resetting the key means an answer sent after disable carries 0 rather than a stale
            // game key.
            _gcKey = 0;
            _timer = null;
        }

        private void Start()
        {
            // Buttons are enabled only here, and Start runs once per component; SetData does not
            // re-enable them.
            _yes_button.interactable = true;
            _no_button.interactable = true;
            _yes_button.onClick.AddListener(OnClickConfirm);
            _no_button.onClick.AddListener(OnClickSkip);
        }
        #endregion

        #region PublicMethod
        public void SetData(long gc_key, PokerPackets._s_timer timer, string nickname, int times)
        {
            _gcKey = gc_key;
            _timer = timer;
            _nickname = nickname;
            _times = times;
            // Only counts 3 and 2 have messages; any other count leaves the previous text in
            // place.
            if (_times == 3)
            {
                _msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_agree_3times"), _nickname, NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
            }
            else if (_times == 2)
            {
                _msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_rit_agree_twice"), _nickname, NumberFormatting.ToHexColor(ColorPalettes.Color.COLOR_Ask));
            }
            // The slider empties over the seconds left on the server timer. With 8 seconds left,
            // the fill reaches 0 after 8 seconds and the skip handler fires.
            int remainTime = TimeHelpers.GetRemainingSeconds(timer); // sec
            _time_slider.fillAmount = 1f;
            _sequence = DOTween.Sequence();
            _sequence.Append
            (
                _time_slider.DOFillAmount(0, remainTime)
            );
            // A timeout reuses the decline path, so the server receives false exactly as if "no"
            // were pressed.
            _sequence.onComplete = delegate ()
            {
                OnClickSkip();
            };
        }

        public void OnClickConfirm()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            NetworkHub.Sender.ConfirmRit(_gcKey, true);

            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            // Disabling both buttons and killing the timeout stops a second answer.
            _yes_button.interactable = false;
            _no_button.interactable = false;
        }

        public void OnClickSkip()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Sends false to decline, where OnClickConfirm sends true; the clean-up that follows
            // is the same.
            NetworkHub.Sender.ConfirmRit(_gcKey, false);

            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            _yes_button.interactable = false;
            _no_button.interactable = false;
        }
        #endregion
    }
}
