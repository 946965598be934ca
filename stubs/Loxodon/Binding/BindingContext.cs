// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): a view's data context and the bindings that follow it.
using System.Collections.Generic;

namespace Loxodon.Framework.Binding
{
    internal class BindingContext
    {
        private readonly List<Binding> _bindings = new List<Binding>();
        private object _dataContext;

        public BindingContext(object owner)
        {
            Owner = owner;
        }

        public object Owner { get; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                if (ReferenceEquals(_dataContext, value))
                {
                    return;
                }
                _dataContext = value;
                foreach (Binding binding in _bindings.ToArray())
                {
                    binding.SetDataContext(value);
                }
            }
        }

        public void Add(Binding binding)
        {
            binding.Owner = Owner;
            _bindings.Add(binding);
            binding.SetDataContext(_dataContext);
        }

        public void Clear()
        {
            foreach (Binding binding in _bindings)
            {
                binding.Dispose();
            }
            _bindings.Clear();
        }
    }
}
