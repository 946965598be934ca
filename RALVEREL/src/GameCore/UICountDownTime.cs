/*
 * Text label showing the time for a unix target timestamp, refreshed every 0.2 seconds while the
 * component is enabled. Setting TargetTime records whether the target is still in the future,
 * refreshes at once and enables the component unless the value is 0. When a future target passes,
 * the target is cleared and OnComplete fires. Setting a non-blank StopTime shows that text and
 * disables refreshing.
 */
namespace RALVEREL
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Events;
    
    public class UICountDownTime : UIMonoBehaviour 
    {
        public delegate string TimeFormatDelegate(long timestamp);

        [SerializeField]
        private Text            _timeText;
        
        private long            _targetTime = 0L;
        private bool            _isPlus;

        private string          _stopTime;
        private void UpdateView()
        {
            try
            {
                // A target of 0 means nothing to show.
                if (this._targetTime == 0L)
                {
                    return;
                }

                var time = TimeHelpers.UnixToLocalDate(this._targetTime, true);
                // Only targets that were in the future when set can complete; a past target keeps
                // being formatted on each tick.
                if (this._isPlus == true && time < DateTime.Now)
                {
                    // Clearing the target makes later ticks return early, so OnComplete fires once
                    // per target.
                    this._targetTime = 0L;
                    this.OnComplete?.Invoke();
                    return;
                }

                // OnTimeFormat, when set, replaces the default hours-minutes-seconds text.
                this._timeText.text = this.OnTimeFormat == null ? TimeHelpers.FormatHoursMinutesSeconds(this._targetTime) : this.OnTimeFormat(this._targetTime);
            } 
            catch (Exception ex)
            {
                Logger.LogException("CountDownTime", ex);
            }
        }

        public long  TargetTime
        {
            get => this._targetTime;
            set
            {
                this._targetTime = value;

                var time = TimeHelpers.UnixToLocalDate(this._targetTime, true);
                this._isPlus = time > DateTime.Now;
                this.UpdateView();
                // Toggling enabled runs OnEnable or OnDisable, which start or cancel the repeating
                // refresh; a target of 0 stops it.
                this.enabled = this._targetTime != 0L;
            }
        }

        public string  StopTime
        {
            get => this._stopTime;
            set
            {
                this._stopTime = value;
                // A null or blank value leaves the label and enabled state unchanged.
                if (String.IsNullOrWhiteSpace(this._stopTime) == true)
                {
                    return;
                }
                
                this._timeText.text     = this._stopTime;
                this.enabled = false;
            }
        }
        
        public TimeFormatDelegate   OnTimeFormat;
        
        private readonly UnityEvent     _onComplete = new UnityEvent();
        public UnityEvent    OnComplete  => this._onComplete;
        
        private void OnEnable()
        {
            // The first refresh comes 0.2 seconds after enabling, then every 0.2 seconds.
            this.InvokeRepeating(nameof(this.UpdateView), 0.2f, 0.2f);
        }
        private void OnDisable()
        {
            this.CancelInvoke(nameof(this.UpdateView));
        }
    }
}
