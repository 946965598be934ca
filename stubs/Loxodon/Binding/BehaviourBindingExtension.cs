// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): data contexts and binding sets of views.
using System.Runtime.CompilerServices;
using Loxodon.Framework.Binding.Builder;

namespace Loxodon.Framework.Binding
{
    public static class BehaviourBindingExtension
    {
        private static readonly ConditionalWeakTable<object, BindingContext> Contexts = new ConditionalWeakTable<object, BindingContext>();

        /// <summary>
        /// Loxodon makes this a public BindingContext() extension. Here it is private, so callers
        /// reach the context only through the methods below.
        /// </summary>
        private static BindingContext BindingContext(object behaviour)
        {
            return Contexts.GetValue(behaviour, owner => new BindingContext(owner));
        }

        public static object GetDataContext(this UnityEngine.Behaviour behaviour)
        {
            return BindingContext(behaviour).DataContext;
        }

        public static void SetDataContext(this UnityEngine.Behaviour behaviour, object dataContext)
        {
            BindingContext(behaviour).DataContext = dataContext;
        }

        public static BindingSet<TBehaviour, TSource> CreateBindingSet<TBehaviour, TSource>(this TBehaviour behaviour) where TBehaviour : UnityEngine.Behaviour
        {
            return new BindingSet<TBehaviour, TSource>(BindingContext(behaviour), behaviour);
        }

        public static BindingSet<TBehaviour, TSource> CreateBindingSet<TBehaviour, TSource>(this TBehaviour behaviour, TSource dataContext) where TBehaviour : UnityEngine.Behaviour
        {
            BindingContext context = BindingContext(behaviour);
            context.DataContext = dataContext;
            return new BindingSet<TBehaviour, TSource>(context, behaviour);
        }
    }
}
