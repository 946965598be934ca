// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): one binding between a view member and a view-model path or expression.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Loxodon.Framework.Binding.Converters;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;

namespace Loxodon.Framework.Binding
{
    /// <summary>
    /// Loxodon's BindingMode is public. Here it is internal, so code outside this assembly can't
    /// name it.
    /// </summary>
    internal enum BindingMode
    {
        Default,
        OneWay,
        TwoWay,
        OneTime,
        OneWayToSource
    }

    internal class BindingDescription
    {
        public LambdaExpression Target;
        public LambdaExpression UpdateTrigger;
        public LambdaExpression Source;
        public bool SourceIsExpression;
        public BindingMode Mode;
        public IConverter Converter;
        public Func<object> CommandParameter;
        private Delegate _compiledSource;
        private Delegate _compiledTarget;

        public Delegate CompiledSource
        {
            get { return _compiledSource ?? (_compiledSource = Source.Compile()); }
        }

        public Delegate CompiledTarget
        {
            get { return _compiledTarget ?? (_compiledTarget = Target.Compile()); }
        }
    }

    internal class Binding : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        private readonly object _target;
        private readonly BindingDescription _description;
        private readonly List<MemberInfo> _targetPath;
        private readonly List<Action> _targetCleanup = new List<Action>();
        private SourceObserver _source;
        private object _current;
        private object _listenedEvent;
        private bool _updatingSource;
        private bool _disposed;
        private Action _sourceCleanup;

        // The view whose binding context holds this binding.
        internal object Owner;

        public Binding(object target, BindingDescription description)
        {
            _target = target;
            _description = description;
            _targetPath = MemberPath.Parse(description.Target);
            if (_targetPath != null && (Mode == BindingMode.TwoWay || Mode == BindingMode.OneWayToSource))
            {
                ListenTargetChanges();
            }
        }

        private BindingMode Mode
        {
            get
            {
                if (_description.Mode != BindingMode.Default)
                {
                    return _description.Mode;
                }
                return _description.UpdateTrigger != null ? BindingMode.TwoWay : BindingMode.OneWay;
            }
        }

        private Type TargetType
        {
            get { return _targetPath == null ? typeof(Delegate) : MemberPath.TypeOf(_targetPath[_targetPath.Count - 1]); }
        }

        public void SetDataContext(object dataContext)
        {
            if (_disposed)
            {
                return;
            }
            _source?.Dispose();
            _source = null;
            ReleaseSource();
            if (dataContext == null)
            {
                _current = null;
                return;
            }
            _source = new SourceObserver(_description, dataContext, TargetType, Mode != BindingMode.OneTime);
            _source.Changed += UpdateTarget;
            if (Mode == BindingMode.OneWayToSource)
            {
                UpdateSource();
            }
            else
            {
                UpdateTarget();
            }
        }

        // A failing binding is logged and the others go on, as in the framework.
        private void UpdateTarget()
        {
            if (_disposed || _updatingSource)
            {
                return;
            }
            try
            {
                ApplySource();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("Binding of " + _description.Target + " to " + _description.Source + " failed: " + e);
            }
        }

        private void ApplySource()
        {
            if (IsDestroyed(_target) || IsDestroyed(Owner))
            {
                Dispose();
                return;
            }
            object value = _source.GetValue();
            if ((value is IInteractionRequest || value is CommandBase) && !TargetType.IsInstanceOfType(value))
            {
                BindAction(value);
                return;
            }
            if (_targetPath == null || Mode == BindingMode.OneWayToSource)
            {
                return;
            }
            object holder = MemberPath.GetHolder(_target, _targetPath);
            if (holder == null)
            {
                return;
            }
            MemberInfo member = _targetPath[_targetPath.Count - 1];
            Type memberType = MemberPath.TypeOf(member);
            if (EventProxy.IsEvent(memberType) && (value == null || !memberType.IsInstanceOfType(value)))
            {
                _current = value;
                ListenEvent(MemberPath.GetValue(holder, member));
                return;
            }
            if (_description.Converter != null)
            {
                value = _description.Converter.Convert(value);
            }
            MemberPath.SetValue(holder, member, TypeConversion.To(value, memberType));
        }

        private void BindAction(object source)
        {
            ReleaseSource();
            _current = source;
            if (source is IInteractionRequest request)
            {
                EventHandler<InteractionEventArgs> handler = (sender, args) => InvokeTargetHandler(sender, args);
                request.Raised += handler;
                _sourceCleanup = () => request.Raised -= handler;
                return;
            }
            var command = (CommandBase)source;
            if (_targetPath == null)
            {
                return;
            }
            object holder = MemberPath.GetHolder(_target, _targetPath);
            if (holder == null)
            {
                return;
            }
            MemberInfo member = _targetPath[_targetPath.Count - 1];
            Type memberType = MemberPath.TypeOf(member);
            if (typeof(Delegate).IsAssignableFrom(memberType))
            {
                MemberPath.SetValue(holder, member, EventProxy.CreateDelegate(memberType, OnTargetEvent));
                return;
            }
            ListenEvent(MemberPath.GetValue(holder, member));
            PropertyInfo interactable = holder.GetType().GetProperty("interactable", typeof(bool));
            if (interactable != null && interactable.CanWrite)
            {
                EventHandler update = (sender, args) =>
                {
                    if (!IsDestroyed(holder))
                    {
                        interactable.SetValue(holder, command.CanExecute(CommandParameter(null)), null);
                    }
                };
                command.CanExecuteChanged += update;
                _sourceCleanup = () => command.CanExecuteChanged -= update;
                update(command, EventArgs.Empty);
            }
        }

        private void InvokeTargetHandler(object sender, InteractionEventArgs args)
        {
            if (_target == null || IsDestroyed(_target) || IsDestroyed(Owner))
            {
                return;
            }
            Delegate handler;
            if (_targetPath == null)
            {
                handler = _description.CompiledTarget.DynamicInvoke(_target) as Delegate;
            }
            else
            {
                object holder = MemberPath.GetHolder(_target, _targetPath);
                object value = holder == null ? null : MemberPath.GetValue(holder, _targetPath[_targetPath.Count - 1]);
                if (value != null && !(value is Delegate))
                {
                    EventProxy.Invoke(value, new object[] { args.Context });
                    return;
                }
                handler = value as Delegate;
            }
            if (handler == null)
            {
                return;
            }
            int count = handler.GetType().GetMethod("Invoke").GetParameters().Length;
            object[] arguments = count == 2 ? new object[] { sender, args } : count == 1 ? new object[] { args } : new object[0];
            handler.DynamicInvoke(arguments);
        }

        private void ListenEvent(object unityEvent)
        {
            if (unityEvent == null || ReferenceEquals(unityEvent, _listenedEvent))
            {
                return;
            }
            _listenedEvent = unityEvent;
            _targetCleanup.Add(EventProxy.AddListener(unityEvent, OnTargetEvent));
        }

        private void OnTargetEvent(object[] args)
        {
            object source = _current;
            object argument = args.Length > 0 ? args[0] : null;
            if (source is CommandBase command)
            {
                command.Execute(CommandParameter(argument));
            }
            else if (source is Delegate action)
            {
                int count = action.GetType().GetMethod("Invoke").GetParameters().Length;
                action.DynamicInvoke(count == 0 ? new object[0] : args.Take(count).ToArray());
            }
        }

        private object CommandParameter(object argument)
        {
            return _description.CommandParameter != null ? _description.CommandParameter() : argument;
        }

        private void ListenTargetChanges()
        {
            object trigger = null;
            object holder = MemberPath.GetHolder(_target, _targetPath);
            if (holder == null)
            {
                return;
            }
            if (_description.UpdateTrigger != null)
            {
                trigger = _description.UpdateTrigger.Compile().DynamicInvoke(_target);
            }
            else
            {
                MemberInfo onValueChanged = holder.GetType().GetMember("onValueChanged", Members).FirstOrDefault();
                trigger = onValueChanged == null ? null : MemberPath.GetValue(holder, onValueChanged);
            }
            if (trigger != null && EventProxy.IsEvent(trigger.GetType()))
            {
                _targetCleanup.Add(EventProxy.AddListener(trigger, args => UpdateSource()));
            }
            else if (holder is INotifyPropertyChanged notify)
            {
                string name = _targetPath[_targetPath.Count - 1].Name;
                PropertyChangedEventHandler handler = (sender, e) =>
                {
                    if (e.PropertyName == name)
                    {
                        UpdateSource();
                    }
                };
                notify.PropertyChanged += handler;
                _targetCleanup.Add(() => notify.PropertyChanged -= handler);
            }
        }

        private void UpdateSource()
        {
            if (_disposed || _source == null || _updatingSource)
            {
                return;
            }
            object holder = MemberPath.GetHolder(_target, _targetPath);
            if (holder == null)
            {
                return;
            }
            object value = MemberPath.GetValue(holder, _targetPath[_targetPath.Count - 1]);
            if (_description.Converter != null)
            {
                value = _description.Converter.ConvertBack(value);
            }
            _updatingSource = true;
            try
            {
                _source.SetValue(value);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("Binding of " + _description.Source + " from " + _description.Target + " failed: " + e);
            }
            finally
            {
                _updatingSource = false;
            }
        }

        private void ReleaseSource()
        {
            _sourceCleanup?.Invoke();
            _sourceCleanup = null;
        }

        // A view destroyed by Unity ends its bindings.
        internal static bool IsDestroyed(object target)
        {
            return target is UnityEngine.Object unityObject && unityObject == null;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _source?.Dispose();
            _source = null;
            ReleaseSource();
            foreach (Action cleanup in _targetCleanup)
            {
                cleanup();
            }
            _targetCleanup.Clear();
        }
    }
}
