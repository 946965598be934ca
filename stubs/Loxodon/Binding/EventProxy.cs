// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): listens to the events of bound views (UnityEvent and the like) through their AddListener method.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Loxodon.Framework.Binding
{
    internal static class EventProxy
    {
        public static bool IsEvent(Type type)
        {
            return ListenerMethod(type, "AddListener") != null;
        }

        private static MethodInfo ListenerMethod(Type type, string name)
        {
            return type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 1 && typeof(Delegate).IsAssignableFrom(m.GetParameters()[0].ParameterType));
        }

        public static Action AddListener(object unityEvent, Action<object[]> handler)
        {
            MethodInfo add = ListenerMethod(unityEvent.GetType(), "AddListener");
            MethodInfo remove = ListenerMethod(unityEvent.GetType(), "RemoveListener");
            Delegate listener = CreateDelegate(add.GetParameters()[0].ParameterType, handler);
            add.Invoke(unityEvent, new object[] { listener });
            return () => remove?.Invoke(unityEvent, new object[] { listener });
        }

        public static Delegate CreateDelegate(Type delegateType, Action<object[]> handler)
        {
            ParameterInfo[] parameters = delegateType.GetMethod("Invoke").GetParameters();
            ParameterExpression[] arguments = parameters.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression array = Expression.NewArrayInit(typeof(object), arguments.Select(a => (Expression)Expression.Convert(a, typeof(object))));
            Expression body = Expression.Invoke(Expression.Constant(handler), array);
            return Expression.Lambda(delegateType, body, arguments).Compile();
        }

        public static void Invoke(object unityEvent, object[] arguments)
        {
            MethodInfo invoke = unityEvent.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == "Invoke" && m.GetParameters().Length <= arguments.Length);
            invoke?.Invoke(unityEvent, arguments.Take(invoke.GetParameters().Length).ToArray());
        }
    }
}
