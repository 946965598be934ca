// Stand-in for the Loxodon Framework (Loxodon.Framework.Commands): commands with an Enabled switch, on at creation.
using System;

namespace Loxodon.Framework.Commands
{
    public abstract class CommandBase
    {
        private bool _enabled;

        public event EventHandler CanExecuteChanged;

        protected CommandBase(bool enabled)
        {
            _enabled = enabled;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual bool CanExecute(object parameter)
        {
            return _enabled;
        }

        public abstract void Execute(object parameter);
    }

    public class SimpleCommand : CommandBase
    {
        private readonly Action _execute;

        /// <summary>
        /// keepAlive is ignored and a null action is accepted; Loxodon throws ArgumentNullException
        /// on null and holds the action weakly unless keepAlive is true.
        /// </summary>
        public SimpleCommand(Action execute, bool keepAlive = false) : base(true)
        {
            _execute = execute;
        }

        public override void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute?.Invoke();
            }
        }
    }

    public class SimpleCommand<T> : CommandBase
    {
        private readonly Action<T> _execute;

        /// <summary>
        /// keepAlive is ignored here as well.
        /// </summary>
        public SimpleCommand(Action<T> execute, bool keepAlive = false) : base(true)
        {
            _execute = execute;
        }

        public override void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute?.Invoke(parameter is T value ? value : (T)Binding.TypeConversion.To(parameter, typeof(T)));
            }
        }

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
            {
                _execute?.Invoke(parameter);
            }
        }
    }
}
