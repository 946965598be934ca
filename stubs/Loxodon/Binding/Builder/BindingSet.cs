// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding.Builder): a set of bindings from a view to its view model, applied by Build.
using System.Collections.Generic;

namespace Loxodon.Framework.Binding.Builder
{
    public class BindingSet<TTarget, TSource> where TTarget : class
    {
        private readonly BindingContext _context;
        private readonly TTarget _target;
        private readonly List<IBindingBuilder> _builders = new List<IBindingBuilder>();

        internal BindingSet(BindingContext context, TTarget target)
        {
            _context = context;
            _target = target;
        }

        public BindingBuilder<TTarget, TSource> Bind()
        {
            return Bind(_target);
        }

        public BindingBuilder<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget target) where TChildTarget : class
        {
            var builder = new BindingBuilder<TChildTarget, TSource>(target);
            _builders.Add(builder);
            return builder;
        }

        public void Build()
        {
            foreach (IBindingBuilder builder in _builders)
            {
                _context.Add(builder.Create());
            }
            _builders.Clear();
        }
    }
}
