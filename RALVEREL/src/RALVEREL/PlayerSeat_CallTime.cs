/*
 * Shows a seat's call-time limit, either as an expanded panel on the local player's seat or as a
 * compact marker with a tap-to-show bubble on other seats. SetSeatInfo stores the seat and draws
 * at once, and Update redraws only when _dateTimer expires. Hand counts and paused times skip that
 * redraw and change only through SetSeatInfo or Refresh. Display writes the same text to both the
 * panel and the bubble.
 */
using System;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PlayerSeat_CallTime : UIMonoBehaviour
    {
        /// <summary>
        /// Seconds in an hour; remaining times at or above this use the hours-minutes-seconds
        /// format.
        /// </summary>
        private const int Hour = 3600;
        
        [SerializeField] private Button _button;
        
        [Header("Normal")]
        [SerializeField] private GameObject _normalObj;
        
        [Header("Expanded")]
        [SerializeField] private GameObject _expandedObj;
        [SerializeField] private RectTransform _expandRect;
        [SerializeField] private Text _expandedText;
        [SerializeField] private GameObject _expandedHandsObj;

        [Header("Bubble")]
        [SerializeField] private PlayerSeat_CallTimeBubble _bubble;
        [SerializeField] private SerializableDictionary<HandSide, CallTimeExpandStyle> _styles;

        private SeatInfo seatInfo;
        /// <summary>
        /// True only when a seat is set and it carries call-time data.
        /// </summary>
        private bool CanShow => seatInfo is { CallTimeData: { } };

        private CooldownTimer _dateTimer = new (0.2f, true, true);

        private void Awake()
        {
            _button.onClick.AddListener(OnClick);
        }

        private void Update()
        {
            // With no data, the marker and bubble are hidden again on every frame.
            if (!CanShow)
            {
                SetActive(false);
                _bubble.Hide(true);
                return;
            }

            if(!_dateTimer.IsExpired()) return;

            _dateTimer.RestartNow();

            var callTimeData = seatInfo.CallTimeData;
            // Hand counts and paused times do not move with the clock, so the timed redraw would
            // change nothing.
            if (callTimeData.IsHand || callTimeData.SeatData.state == TournamentPhase2.pause)
            {
                return;
            }

            Display();
        }
        
        private void OnClick()
        {
            // The local seat already shows the expanded panel, so the bubble opens only for other
            // seats.
            if (!CanShow || seatInfo.IsMySeat)
            {
                _bubble.Hide(true);
                return;
            }

            _bubble.Show(false);
        }

        public void SetDirection(SeatLocation data)
        {
            _bubble.SetDirection(data.CallTimeBubbleDirection);
            // A direction with no matching style leaves the layout as it was, though the bubble
            // direction is still applied.
            if (!_styles.TryGetValue(data.CallTimeExpandDirection, out var style)) return;
            style.ApplyLayout01(_expandRect);
        }

        public void SetSeatInfo(SeatInfo data)
        {
            seatInfo = data;
            Display();
        }
        
        public void Refresh(bool isForce = false)
        {
            Display(isForce);
        }

        public void Display(bool isForce = false)
        {
            // Inactive call-time data hides everything, just as missing data does.
            if (!CanShow || !seatInfo.CallTimeData.Activated)
            {
                _bubble.Hide(true);
                SetActive(false);
                return;
            }

            SetActive(true);
            UnityExtensions.SetActiveIfChanged(_expandedObj, seatInfo.IsMySeat);
            UnityExtensions.SetActiveIfChanged(_normalObj, !seatInfo.IsMySeat);

            var data = seatInfo.CallTimeData;
            // In hand mode, remain_release_trigger_value is shown as a count and the hands icon is
            // turned on.
            if (data.IsHand)
            {
                _expandedText.text = data.SeatData.remain_release_trigger_value.ToString();
                UnityExtensions.SetActiveIfChanged(_expandedHandsObj, true);

                _bubble.ValueText.text = data.SeatData.remain_release_trigger_value.ToString();
                UnityExtensions.SetActiveIfChanged(_bubble.HandObj, true);
            }
            else
            {
                string timeStr = string.Empty;
                
                if (data.SeatData.state == TournamentPhase2.pause)
                {
                    // While paused, the stored value is taken as seconds left: 4000 uses the hours
                    // format and 90 uses the minutes-seconds format.
                    timeStr = data.SeatData.remain_release_trigger_value >= Hour ? TimeHelpers.FormatHoursMinutesSeconds(data.SeatData.remain_release_trigger_value) : TimeHelpers.FormatClockMinutesSeconds(data.SeatData.remain_release_trigger_value);
                }
                else
                {
                    var endDate = TimeHelpers.UnixToLocalDate(data.SeatData.timer.sv_time_end, true);
                    // An end time already in the past gives 0 rather than a negative count. An end
                    // 75 seconds away gives 75, shown as minutes and seconds.
                    var leftSec = DateTime.Now > endDate ? 0L : GeneralExtensions.ToUnixSeconds(endDate) - GeneralExtensions.ToUnixSeconds(DateTime.Now);
                    timeStr = leftSec >= 3600 ? TimeHelpers.FormatHoursMinutesSeconds(leftSec) : TimeHelpers.FormatClockMinutesSeconds(leftSec);
                }
                
                _expandedText.text = timeStr;
                UnityExtensions.SetActiveIfChanged(_expandedHandsObj, false);
                
                _bubble.ValueText.text = timeStr;
                UnityExtensions.SetActiveIfChanged(_bubble.HandObj, false);
            }
        }
    }
}
