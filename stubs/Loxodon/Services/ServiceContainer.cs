// Stand-in for the Loxodon Framework (Loxodon.Framework.Services): a service container that registers and resolves services by type.
using System;
using System.Collections.Generic;

namespace Loxodon.Framework.Services
{
    public interface IServiceLocator
    {
        T Resolve<T>();
    }

    public interface IServiceRegistry
    {
        void Register<T>(T target);
    }

    public interface IServiceContainer : IServiceLocator, IServiceRegistry
    {
    }

    public class ServiceContainer : IServiceContainer
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        // An unregistered service resolves to null.
        public T Resolve<T>()
        {
            lock (_lock)
            {
                return _services.TryGetValue(typeof(T), out object target) ? (T)target : default(T);
            }
        }

        public void Register<T>(T target)
        {
            lock (_lock)
            {
                if (_services.ContainsKey(typeof(T)))
                {
                    throw new ArgumentException("The service " + typeof(T) + " is already registered.");
                }
                _services.Add(typeof(T), target);
            }
        }
    }
}
