// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): follows a view-model path or expression and reports its changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Loxodon.Framework.Observables;

namespace Loxodon.Framework.Binding
{
    internal class SourceObserver : IDisposable
    {
        private List<List<MemberInfo>> _paths;
        private readonly List<Action> _subscriptions = new List<Action>();
        private readonly object _root;
        private readonly Type _targetType;
        private readonly bool _observe;
        private readonly Delegate _compiled;

        public event Action Changed;

        public SourceObserver(BindingDescription description, object root, Type targetType, bool observe)
        {
            _root = root;
            _targetType = targetType;
            _observe = observe;
            bool isExpression = description.SourceIsExpression;
            _paths = isExpression ? MemberPath.Collect(description.Source) : new List<List<MemberInfo>> { MemberPath.Parse(description.Source) };
            if (!isExpression && _paths[0] == null)
            {
                _paths = MemberPath.Collect(description.Source);
                isExpression = true;
            }
            if (isExpression)
            {
                _compiled = description.CompiledSource;
            }
            Subscribe();
        }

        public object GetValue()
        {
            object value;
            if (_compiled != null)
            {
                try
                {
                    value = _compiled.DynamicInvoke(_root);
                }
                catch (TargetInvocationException e) when (e.InnerException is NullReferenceException)
                {
                    value = null;
                }
            }
            else
            {
                value = MemberPath.Walk(_root, _paths[0]);
            }
            return Unwrap(value);
        }

        public void SetValue(object value)
        {
            if (_compiled != null || _paths.Count == 0)
            {
                return;
            }
            List<MemberInfo> path = _paths[0];
            object holder = MemberPath.GetHolder(_root, path);
            if (holder == null)
            {
                return;
            }
            MemberInfo member = path[path.Count - 1];
            object current = MemberPath.GetValue(holder, member);
            if (current is IObservableProperty property && !IsTargetValue(current))
            {
                property.Value = TypeConversion.To(value, property.Type);
                return;
            }
            MemberPath.SetValue(holder, member, TypeConversion.To(value, MemberPath.TypeOf(member)));
        }

        private bool IsTargetValue(object value)
        {
            return _targetType != null && _targetType.IsInstanceOfType(value);
        }

        private object Unwrap(object value)
        {
            if (value is IObservableProperty property && !IsTargetValue(value))
            {
                return property.Value;
            }
            return value;
        }

        private void Subscribe()
        {
            if (!_observe)
            {
                return;
            }
            foreach (List<MemberInfo> path in _paths)
            {
                object node = _root;
                for (int i = 0; i < path.Count && node != null; i++)
                {
                    Listen(node, path[i].Name);
                    node = MemberPath.GetValue(node, path[i]);
                }
                if (node is IObservableProperty)
                {
                    Listen(node, "Value");
                }
            }
        }

        private void Listen(object node, string name)
        {
            if (node is IObservableProperty property && name == "Value")
            {
                EventHandler handler = (sender, e) => OnChanged();
                property.ValueChanged += handler;
                _subscriptions.Add(() => property.ValueChanged -= handler);
            }
            else if (node is INotifyPropertyChanged notify)
            {
                PropertyChangedEventHandler handler = (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                    {
                        OnChanged();
                    }
                };
                notify.PropertyChanged += handler;
                _subscriptions.Add(() => notify.PropertyChanged -= handler);
            }
        }

        private void OnChanged()
        {
            Unsubscribe();
            Subscribe();
            Changed?.Invoke();
        }

        private void Unsubscribe()
        {
            foreach (Action unsubscribe in _subscriptions)
            {
                unsubscribe();
            }
            _subscriptions.Clear();
        }

        public void Dispose()
        {
            Unsubscribe();
            Changed = null;
        }
    }
}
