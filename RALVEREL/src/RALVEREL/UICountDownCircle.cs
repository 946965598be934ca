/*
 * Shows a countdown as a ring fill plus a matching rotation. While the object is enabled, the
 * display is refreshed every 0.2 seconds from the time left until TargetTime, measured against
 * Interval seconds. Setting either property also refreshes it at once.
 */
using System;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UICountDownCircle : UIMonoBehaviour
    {
        [SerializeField]
        private Transform _rotTrans;

        [SerializeField]
        private MPImage _circleImage;

        private int _interval = 0;
        
        private DateTime _targetTime = DateTime.MinValue;
        public DateTime TargetTime
        {
            set
            {
                _targetTime = value;
                OnUpdateUI();
            }

            get
            {
                return _targetTime;
            }
        }

        public int Interval
        {
            set
            {
                // An unchanged value returns early; TargetTime, by contrast, always refreshes.
                if (_interval == value)
                {
                    return;
                }

                _interval = value;
                OnUpdateUI();
            }

            get
            {
                return _interval;
            }
        }

        void OnEnable()
        {
            // The method is invoked by name; OnDisable cancels it by the same name.
            InvokeRepeating("OnUpdateUI", 0.2f, 0.2f);
        }

        private void OnUpdateUI()
        {
            try
            {
                // An unset target or an interval of zero shows an empty ring, which also avoids
                // dividing by zero.
                if (_targetTime == DateTime.MinValue || _interval == 0)
                {
                    SetFillAmount(0);
                    return;
                }
                // For example, with Interval 60 and 90 seconds left, one interval is removed,
                // leaving 30, which gives 0.5: the ring is half filled and rotated 180 degrees.
                // With 150 seconds left, the result of 1.5 is clamped to 1, and a past target
                // clamps to 0.
                double interval = (_targetTime - DateTime.Now).TotalSeconds;
                if (interval > _interval)
                {
                    interval -= _interval;
                }

                var value = interval / _interval;
                SetFillAmount((float)value);
            }
            catch
            {
                SetFillAmount(0);
            }

        }

        private void OnDisable()
        {
            CancelInvoke("OnUpdateUI");
        }

        private void SetFillAmount(float fillAmount)
        {
            // The clamp keeps both the rotation between 0 and 360 degrees and the fill between 0
            // and 1.
            fillAmount = Mathf.Clamp(fillAmount, 0f, 1f);
            _rotTrans.localRotation = Quaternion.Euler(0,0,360f * fillAmount);
            _circleImage.fillAmount = fillAmount;
        }
    }
}
