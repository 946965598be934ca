/*
 * Counts down from a given remaining time toward zero, driving a fill image and an optional
 * whole-second label. Play records the start time and draws at once. FixedUpdate then redraws
 * while playing. The first update that finds remaining time below zero stops playback and invokes
 * the timeout callback.
 */
using MPUIKIT;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TimeSlider_Stick_MpImage : MonoBehaviour
    {
        [SerializeField]
        private MPImage _slider;
        [SerializeField]
        private Text _time_text;

        public delegate void TimeoutCallback();

        private TimeSlider_Stick_MpImage.TimeoutCallback _callback_timeout;

        private bool _play = true;

        private float _startTime;

        private float _remainTime;

        private float _total_secs;

        /// <summary>
        /// remainSecs may be smaller than totalSecs, so the bar can start partly drained. The
        /// callback replaces any earlier one, even when null is passed.
        /// </summary>
        public void Play(float totalSecs, float remainSecs, RALVEREL.TimeSlider_Stick_MpImage.TimeoutCallback onTimeout = null)
        {
            this._play = true;
            this._callback_timeout = onTimeout;
            base.gameObject.SetActive(true);
            this._startTime = Time.time;
            this._total_secs = totalSecs;
            this._remainTime = remainSecs;
            this.UpdateTimer(true);
        }

        private void FixedUpdate()
        {
            if (!this._play)
                return;
            this.UpdateTimer(false);
        }

        private void UpdateTimer(bool force)
        {
            float elapsed = Time.time - this._startTime;
            // Unforced updates are skipped while no game time has passed since Play.
            if (!force && (double)elapsed == 0.0)
                return;
            double num = this._remainTime - (double)elapsed;
            this.UpdateSlider(elapsed);
            if (null != this._time_text)
                this.UpdateTimeText(elapsed);
            // Once remaining time goes below zero playback stops, then the callback fires, so it
            // does not fire again until Play is called, and a Play from the callback keeps running.
            if (num < 0.0)
            {
                this._play = false;
                if (this._callback_timeout != null)
                    this._callback_timeout();
            }
        }

        private void UpdateSlider(float elapsed)
        {
            if (null == this._slider)
                return;
            // The consumed share is the elapsed time plus the part already used before Play. For
            // example, total 30, remain 20 and elapsed 5 give 1 - (5 + 10) / 30 = 0.5.
            this._slider.fillAmount = 1f - (elapsed + (this._total_secs - this._remainTime)) / this._total_secs;
        }

        private void UpdateTimeText(float elapsed)
        {
            double num1 = this._remainTime - (double)elapsed;
            // Math.Round rounds halves to even by default, so 2.5 seconds shows as 2.
            double num2 = Math.Round(num1);
            if (!(null != this._time_text))
                return;
            this._time_text.text = num2.ToString();
        }

        /// <summary>
        /// Playback does not resume when the object is enabled again; only a new call to Play
        /// restarts it.
        /// </summary>
        private void OnDisable()
        {
            this._play = false;
        }
    }
}
