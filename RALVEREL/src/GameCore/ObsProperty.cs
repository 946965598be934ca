using System;
using Loxodon.Framework.Observables;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class ObsProperty<T> : ObservableProperty<T>
    {
        /// <summary>
        /// NotifyChanged and the other notify-style methods below all raise the change event
        /// without altering the value, letting observers refresh after an in-place change.
        /// </summary>
        public void NotifyChanged()
        {
            RaiseValueChanged();
        }

        #region Constructor
        // 생성자
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="initialValue"> Value of initialization</param>
        public ObsProperty(T initialValue)
            : base(initialValue)
        {

        }

        /// <summary>
        /// Starts with the type's default value, e.g. null for references or 0 for numbers.
        /// </summary>
        public ObsProperty()
            : this(default(T))
        {

        }
        #endregion

        public void NotifyUpdate()
        {
            RaiseValueChanged();
        }

        public void RefreshValue()
        {
            RaiseValueChanged();
        }
        public void ForceNotify()
        {
            RaiseValueChanged();
        }

        public void EmitChange()
        {
            RaiseValueChanged();
        }


        /// <summary>
        /// Get current value.
        /// </summary>
        /// <param name="property">Property</param>
        /// <returns></returns>
        public static T ImplicitToValue(ObsProperty<T> property)
        {
            return property.Value;
        }

        public void RaiseChanged()
        {
            RaiseValueChanged();
        }

        /// <summary>
        /// If old value is not the same as the new value, notify the observer.
        /// </summary>
        /// <param name="value"> If old value is the same as the new value, there is not needed invoke observer notify.</param>
        /// <param name="forceRaise"> true = invoke observer notify, false = If values ​​match, do not notify.</param>
        public bool TrySetValue(T value, bool forceRaise = false)
        {
            if (this.Equals(_value, value))
            {
                if (forceRaise == true)
                {
                    RaiseValueChanged();
                }
                return false;
            }
            else
            {
                Value = value;
                return true;
            }
        }

        /// <summary>
        /// Contstruct instance
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ObsProperty<T> ImplicitFromValue(T value)
        {
            return new ObsProperty<T>(value);
        }

        public void BroadcastChange()
        {
            RaiseValueChanged();
        }

        /// <summary>
        /// 값 만 설정
        /// </summary>
        /// <param name="value"></param>
        public void SetValueSilently(T value)
        {
            _value = value;
        }
    }
}
