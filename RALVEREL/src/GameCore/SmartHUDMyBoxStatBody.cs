/*
 * Stats row for the player's own HUD box, whose labels are filled by one-way bindings from a
 * StatsDataHolder. Update keeps the session-time label running by itself. Each time the cooldown
 * timer expires it first raises onCheckSitOutRemain, which the bindings tie to the data's sit-out
 * check command. It then adds the live time since SessionStart to the accumulated AcmSessionTime,
 * and rewrites the label only when that total differs from the last one shown.
 */
using System;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDMyBoxStatBody : LoxodonOSAScrollItemFitterView<PlayerProfilePanel2.StatsDataHolder>
    {
        private const long SecPerHour = 3600L;
        private const long SecPerMin = 60L;

        [SerializeField] private Text _sessionTime;
        [SerializeField] private Text _hands;
        [SerializeField] private Text _potsWonAtShowdown;
        [SerializeField] private Text _potsWonWithoutShowdown;
        [SerializeField] private Text _remainTimebank;
        [SerializeField] private Text _remainSitout;

        /// <summary>
        /// Seconds already accumulated, which are added on top of the live span measured from
        /// _sessionStart.
        /// </summary>
        private long _acmSessionTime;
        private long _sessionStart;
        /// <summary>
        /// Last total written to the label, cached so an unchanged total skips the string
        /// formatting.
        /// </summary>
        private long _totalSessionTime;

        private CooldownTimer _dateTimer = new CooldownTimer(0.1f, true, true);
        public UnityEvent onCheckSitOutRemain = new UnityEvent();

        public long SessionStart
        {
            get { return _sessionStart; }
            set { _sessionStart = value; }
        }

        public long AcmSessionTime
        {
            get { return _acmSessionTime; }
            set { _acmSessionTime = value; }
        }

        private void Update()
        {
            if (!_dateTimer.IsExpired())
                return;
            _dateTimer.RestartNow();
            onCheckSitOutRemain?.Invoke();

            long totalSeconds = 0;
            // SessionStart is a Unix timestamp converted to local time. A start in the future
            // yields a negative span, which is clamped to zero so it cannot shrink the total.
            if (SessionStart > 0)
                totalSeconds += Math.Max(0L, (long)(DateTime.Now - TimeHelpers.UnixToLocalDate(SessionStart, true)).TotalSeconds);
            if (AcmSessionTime > 0)
                totalSeconds += AcmSessionTime;

            // A zero total leaves whatever text the label already has.
            if (totalSeconds == 0 || _totalSessionTime == totalSeconds)
                return;
            _totalSessionTime = totalSeconds;

            // From one hour up, the label shows hours and minutes and drops seconds, e.g. 3725 s
            // becomes "1h 02m". Below an hour it shows minutes and seconds, e.g. 125 s becomes
            // "02m 05s".
            if (_totalSessionTime >= SecPerHour)
            {
                long hours = _totalSessionTime / SecPerHour;
                long minutes = _totalSessionTime % SecPerHour / SecPerMin;
                _sessionTime.text = string.Format("{0}h {1:D2}m", NumberFormatting.ToGroupedString(hours), minutes);
                return;
            }

            long mins = _totalSessionTime / SecPerMin;
            long secs = _totalSessionTime % SecPerMin;
            _sessionTime.text = string.Format("{0:D2}m {1:D2}s", mins, secs);
        }

        protected override void BindRowFields(BindingSet<ViewBase<PlayerProfilePanel2.StatsDataHolder>, PlayerProfilePanel2.StatsDataHolder> bindingSet)
        {
            bindingSet.Bind(this).For(v => v.AcmSessionTime).To(vm => vm.Data.AcmSessionTime).OneWay();
            bindingSet.Bind(this).For(v => v.SessionStart).To(vm => vm.Data.SessionStart).OneWay();
            bindingSet.Bind(_hands).For(v => v.text).To(vm => vm.Data.HandCount).OneWay();
            bindingSet.Bind(_potsWonAtShowdown).For(v => v.text).To(vm => vm.Data.PotsWonAtShowdown).OneWay();
            bindingSet.Bind(_potsWonWithoutShowdown).For(v => v.text).To(vm => vm.Data.PotsWonWidthoutShowdown).OneWay();
            bindingSet.Bind(_remainTimebank).For(v => v.text).To(vm => vm.Data.Timebank.HUDDisplayTime).OneWay();
            bindingSet.Bind(_remainSitout).For(v => v.text).To(vm => vm.Data.SitOutRemainDisplay).OneWay();
            // Binding the event to the command makes the Invoke in Update run the data's sit-out
            // check on every timer tick.
            bindingSet.Bind(this).For(v => v.onCheckSitOutRemain).To(vm => vm.Data.CheckSitOutTimeCommand).OneWay();
        }
    }
}
