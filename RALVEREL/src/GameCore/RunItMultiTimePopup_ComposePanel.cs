/*
 * Runs a countdown panel that offers skip, twice or three-times choices for the game identified by
 * the stored key. SetData stores the key and animates the slider fill from 1 to 0 over the timer's
 * remaining seconds. When that tween finishes it calls OnClickSkip, so timing out counts as a
 * skip. Each choice sends ProposeRit with the stored key and its multiplier, kills the countdown
 * and disables all three buttons. Disabling the panel kills the tween and resets the key to 0.
 */
using DG.Tweening;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class RunItMultiTimePopup_ComposePanel : MonoBehaviour
    {
        [SerializeField] MPImage _time_slider;
        [SerializeField] GGButtonEx _skip_button;
        [SerializeField] GGButtonEx _twice_button;
        [SerializeField] GGButtonEx _3times_button;

        private Sequence _sequence;
        private long _gcKey;

        private void OnDisable()
        {
            if (_sequence != null)
            {
                _sequence?.Kill();
                _sequence = null;
            }

            _gcKey = 0;
        }

        public void OnClickRunIt3Times()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            NetworkHub.Sender.ProposeRit(_gcKey, BuyinMultiplier.three_times);

            // Killing the tween here keeps its onComplete from later firing OnClickSkip and
            // sending a second proposal.
            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            _skip_button.SetDisable(true);
            _twice_button.SetDisable(true);
            _3times_button.SetDisable(true);
        }

        public void SetData(long gcKey, PokerPackets._s_timer timer)
        {
            _gcKey = gcKey;
            int duration = TimeHelpers.GetRemainingSeconds(timer);

            _time_slider.fillAmount = 1;

            _sequence = DOTween.Sequence();
            _sequence.Append(_time_slider.DOFillAmount(0, duration));
            _sequence.onComplete = OnClickSkip; // 타이머 시간 만료시 onComplete 함수를 호출하도록 설정합니다.
        }

        public void OnClickRunItTwice()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            NetworkHub.Sender.ProposeRit(_gcKey, BuyinMultiplier.two_times);

            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            _skip_button.SetDisable(true);
            _twice_button.SetDisable(true);
            _3times_button.SetDisable(true);
        }

        private void Start()
        {
            // Buttons are re-enabled only here, which Unity runs once per component, not on each
            // SetData call.
            _skip_button.SetDisable(false);
            _twice_button.SetDisable(false);
            _3times_button.SetDisable(false);
            _skip_button.onClick.AddListener(OnClickSkip);
            _twice_button.onClick.AddListener(OnClickRunItTwice);
            _3times_button.onClick.AddListener(OnClickRunIt3Times);
        }

        public void OnClickSkip()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            NetworkHub.Sender.ProposeRit(_gcKey, BuyinMultiplier.none);

            if (_sequence != null)
            {
                _sequence.Kill();
                _sequence = null;
            }

            _skip_button.SetDisable(true);
            _twice_button.SetDisable(true);
            _3times_button.SetDisable(true);
        }
    }
}
