// Stand-in for the Loxodon Framework (Loxodon.Framework.Observables): a value that raises ValueChanged when it changes.
using System;
using System.Collections.Generic;

namespace Loxodon.Framework.Observables
{
    [Serializable]
    public abstract class ObservablePropertyBase<T>
    {
        protected T _value;

        [field: NonSerialized]
        public event EventHandler ValueChanged;

        protected ObservablePropertyBase(T value)
        {
            _value = value;
        }

        public void RaiseValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected bool Equals(T x, T y)
        {
            return EqualityComparer<T>.Default.Equals(x, y);
        }

        public override string ToString()
        {
            return null == _value ? "" : _value.ToString();
        }
    }

    internal interface IObservableProperty
    {
        event EventHandler ValueChanged;

        Type Type { get; }

        object Value { get; set; }
    }

    [Serializable]
    public class ObservableProperty<T> : ObservablePropertyBase<T>, IObservableProperty
    {
        public ObservableProperty() : this(default(T))
        {
        }

        public ObservableProperty(T value) : base(value)
        {
        }

        public virtual T Value
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value))
                {
                    return;
                }
                _value = value;
                RaiseValueChanged();
            }
        }

        public static implicit operator T(ObservableProperty<T> property)
        {
            return property.Value;
        }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }

        Type IObservableProperty.Type
        {
            get { return typeof(T); }
        }

        object IObservableProperty.Value
        {
            get { return Value; }
            set { Value = (T)value; }
        }
    }
}
