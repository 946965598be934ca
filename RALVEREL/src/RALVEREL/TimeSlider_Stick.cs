/*
 * Runs a countdown that drives a slider and a seconds readout from the time elapsed since a start.
 * Play, PlayAndHide and ShowPaused each store the total, the starting remaining time, the start
 * time and an optional callback, then run one immediate update. While _play is true, FixedUpdate
 * repeats UpdateTime each physics step. Once the remaining time drops below zero, the update
 * clears _play and invokes the callback, so polling stops after that. OnDisable also clears _play,
 * and ShowPaused never sets it, so those paths show a single snapshot.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MPUIKIT;

namespace RALVEREL
{
    public class TimeSlider_Stick : MonoBehaviour
    {
        #region SerializeField
        [SerializeField]
        private Slider _slider;

        [SerializeField]
        private Text _time_text;
        #endregion

        #region Private Declaration

        /// <summary>
        /// Called from whichever update first sees the remaining time below zero; that update also
        /// clears _play, so FixedUpdate stops after one call.
        /// </summary>
        private TimeoutCallback _callback_timeout;
        private float _startTime;
        /// <summary>
        /// Remaining seconds at _startTime; it is never decremented, and the current value is
        /// always derived as this minus the elapsed time.
        /// </summary>
        private float _remainTime;
        /// <summary>
        /// Full length of the countdown and the divisor for slider progress; it must be nonzero for
        /// a finite slider value.
        /// </summary>
        private float _total_secs;
        private bool _play = true;

        public delegate void TimeoutCallback();
        #endregion

        private void SetTimeText(float getPlayTime)
        {
            // Get remain time.
            double remainTime = _remainTime - getPlayTime;
            // Math.Round uses banker's rounding here, so 2.5 shows as "2" and 3.5 as "4".
            remainTime = Math.Round(remainTime);

            if (null != _time_text)
            {
                _time_text.text = remainTime.ToString();
            }
        }

        #region Set Time Function
        private void SetSlider_Hidden(float getPlayTime)
        {
            if (null == _slider)
            {
                return;
            }
            // Example: total 10, remaining at start 6, elapsed 1 gives progress (1 + 4) / 10 =
            // 0.5, so the slider reads 0.5.
            float progress = (getPlayTime + (_total_secs - _remainTime)) / _total_secs;
            _slider.value = 1f - progress;
        }
        #endregion

        private void Awake()
        {
            // Dereferences _slider without a null check, unlike the setters below, so the slider
            // must be assigned in the inspector.
            if (_slider.fillRect)
            {
                MPImage slider_fill = _slider.fillRect.GetComponent<MPImage>();
                if (slider_fill != null)
                {
                    // A filled image type lets the fill graphic shrink with the slider value
                    // instead of stretching.
                    slider_fill.type = Image.Type.Filled;
                }
            }
        }

        /// <summary>
        /// Time slider start play.
        /// </summary>
        /// <param name="totalSecs">Total time.</param>
        /// <param name="startRemainTime">Start from.</param>
        /// <param name="callback_timeout">Play time out callback.</param>
        public void Play(float totalSecs, float startRemainTime, TimeoutCallback callback_timeout = null)
        {   
            _play = true;
            _callback_timeout = callback_timeout;
            
            gameObject.SetActive(true);
            _startTime = Time.time;
            _total_secs = totalSecs;
            _remainTime = startRemainTime;
            // Passing true forces the update even though elapsed time is zero here; a negative
            // startRemainTime therefore fires the callback at once.
            UpdateTime(true);
        }

        private void UpdatePaused(bool optional)
        {
            float getPlayTime = Time.time - _startTime;
            // When optional is false and the elapsed time equals this exact value, the update is
            // skipped.
            if (!optional && getPlayTime == 1770f)
            {
                return;
            }

            // Get remain time.
            double remainTime = _remainTime - getPlayTime;
            SetSlider_Right(getPlayTime);

            if (null != _time_text)
            {
                SetTimeText(getPlayTime);
            }

            // Time out.
            if (remainTime < 0)
            {
                _play = false;

                if (_callback_timeout != null)
                {
                    _callback_timeout();
                }
            }
        }

        /// <summary>
        /// Setup time slider.
        /// </summary>
        /// <param name="totalSecs">Total time.</param>
        /// <param name="startRemainTime">Start from.</param>
        /// <param name="callback_timeout">Play time out callback.</param>
        public void PlayAndHide(float totalSecs, float startRemainTime, TimeoutCallback callback_timeout = null)
        {
            _play = true;
            _callback_timeout = callback_timeout;

            // If the object was active, deactivating it runs OnDisable, which clears the _play set
            // above, so FixedUpdate does not continue the countdown.
            gameObject.SetActive(false);
            _startTime = Time.time;
            _total_secs = totalSecs;
            _remainTime = startRemainTime;
            UpdateHidden(true);
        }

        /// <summary>
        /// Show time slider without playing.
        /// </summary>
        /// <param name="totalSecs">Total time.</param>
        /// <param name="startRemainTime">Start from.</param>
        /// <param name="callback_timeout">Play time out callback.</param>
        public void ShowPaused(float totalSecs, float startRemainTime, TimeoutCallback callback_timeout = null)
        {
            // Left false so FixedUpdate never advances the display; only the single update below
            // runs.
            _play = false;
            _callback_timeout = callback_timeout;

            gameObject.SetActive(true);
            _startTime = Time.time;
            _total_secs = totalSecs;
            _remainTime = startRemainTime;
            UpdatePaused(false);
        }

        private void OnDisable()
        {
            _play = false;
        }

        #region Private method 

        private void SetSlider_Right(float getPlayTime)
        {
            if (null == _slider)
            {
                return;
            }
            // Computes the same progress as SetSlider_Hidden: elapsed time plus the part already
            // used before start, over the total.
            float progress = (getPlayTime + (_total_secs - _remainTime)) / _total_secs;
            _slider.value = 1f - progress;
        }

        private void UpdateHidden(bool optional)
        {
            float getPlayTime = Time.time - _startTime;
            if (!optional && getPlayTime == 423f)
            {
                return;
            }

            // Get remain time.
            double remainTime = _remainTime - getPlayTime;
            SetSlider_Hidden(getPlayTime);

            if (null != _time_text)
            {
                SetTimeText(getPlayTime);
            }

            // Time out.
            if (remainTime < 0)
            {
                _play = false;

                if (_callback_timeout != null)
                {
                    _callback_timeout();
                }
            }
        }

        /// <summary>
        /// Update UI.
        /// </summary>
        private void UpdateTime(bool optional)
        {
            float getPlayTime = Time.time - _startTime;
            // Called from FixedUpdate with false, so a step with no time passed since the start
            // does no work.
            if (!optional && getPlayTime == 0)
            {
                return;
            }

            // Get remain time.
            double remainTime = _remainTime - getPlayTime;
            SetSlider_Right(getPlayTime);

            if (null != _time_text)
            {
                SetTimeText(getPlayTime);
            }

            // Time out.
            if (remainTime < 0)
            {
                _play = false;

                if (_callback_timeout != null)
                {
                    _callback_timeout();
                }
            }
        }

        private void FixedUpdate()
        {
            // Cleared on timeout, on disable and by ShowPaused, which ends the per-step polling.
            if (!_play)
            {
                return;
            }

            UpdateTime(false);
        }
        #endregion
    }
}
