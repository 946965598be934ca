// Stand-in for Unity uGUI (UnityEngine.UI): Slider keeps a value clamped to its range and raises onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Unlike Unity's Slider, this stub has no direction setting and does not react to dragging,
    /// track clicks or arrow keys. The value changes only through its setters.
    /// </summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        private RectTransform m_FillRect;

        [SerializeField]
        private RectTransform m_HandleRect;

        [SerializeField]
        private float m_MinValue;

        [SerializeField]
        private float m_MaxValue = 1f;

        [SerializeField]
        private bool m_WholeNumbers;

        [SerializeField]
        protected float m_Value;

        [SerializeField]
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public RectTransform fillRect
        {
            get { return m_FillRect; }
            set { m_FillRect = value; UpdateVisuals(); }
        }

        public RectTransform handleRect
        {
            get { return m_HandleRect; }
            set { m_HandleRect = value; UpdateVisuals(); }
        }

        public float minValue
        {
            get { return m_MinValue; }
            set
            {
                if (m_MinValue != value)
                {
                    m_MinValue = value;
                    Set(m_Value, true);
                }
            }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                if (m_MaxValue != value)
                {
                    m_MaxValue = value;
                    Set(m_Value, true);
                }
            }
        }

        public bool wholeNumbers
        {
            get { return m_WholeNumbers; }
            set
            {
                if (m_WholeNumbers != value)
                {
                    m_WholeNumbers = value;
                    Set(m_Value, true);
                }
            }
        }

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set { Set(value, true); }
        }

        private float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
        }

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public virtual void SetValueWithoutNotify(float input)
        {
            Set(input, false);
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
            if (m_WholeNumbers)
            {
                newValue = Mathf.Round(newValue);
            }
            if (m_Value == newValue)
            {
                return;
            }
            m_Value = newValue;
            UpdateVisuals();
            if (sendCallback)
            {
                m_OnValueChanged.Invoke(newValue);
            }
        }

        // The fill ends and the handle sits at the normalized value (left to right), as anchors.
        private void UpdateVisuals()
        {
            float t = normalizedValue;
            if (m_FillRect != null)
            {
                // Unity also sets the fill image's fillAmount when it is a Filled image and flips
                // anchors for reversed directions. Here only these anchors change.
                m_FillRect.anchorMin = new Vector2(0f, m_FillRect.anchorMin.y);
                m_FillRect.anchorMax = new Vector2(t, m_FillRect.anchorMax.y);
            }
            if (m_HandleRect != null)
            {
                m_HandleRect.anchorMin = new Vector2(t, m_HandleRect.anchorMin.y);
                m_HandleRect.anchorMax = new Vector2(t, m_HandleRect.anchorMax.y);
            }
        }
    }
}
