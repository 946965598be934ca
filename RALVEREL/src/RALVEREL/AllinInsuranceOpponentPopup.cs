/*
 * Shows an opponent's pending all-in insurance decision: ShowPopup reads a timer and a nickname
 * from the popup parameters, runs the countdown slider from the timer and fills the localized
 * waiting message with the nickname.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AllinInsuranceOpponentPopup : BasePopupMonoBehaviour
    {
        [SerializeField] private TimeSlider_Stick_MpImage _time_slider;
        [SerializeField] private Text _msg_text;
        PokerPackets._s_timer _timer = null;

        public override PopupType2 PopupType => PopupType2.AllinInsuranceOpponentPopup;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // A value under "timer" that is not a PokerPackets._s_timer makes this cast throw.
            _timer = (PokerPackets._s_timer)_vParam.Get("timer");
            _time_slider.Play(_timer.total_secs, TimeHelpers.GetRemainingSeconds(_timer), null);
            _msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_ai_deciding"), _vParam.GetText("nickname"));

            return true;
        }
    }
}
