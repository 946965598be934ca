// Stand-in for the Loxodon Framework (Loxodon.Framework.Services): a service container that registers and resolves by type and by name.
using System;
using System.Collections.Generic;

namespace Loxodon.Framework.Services
{
    public interface IServiceLocator
    {
        T Resolve<T>();

        object Resolve(Type type);

        object Resolve(string name);
    }

    public interface IServiceRegistry
    {
        void Register<T>(T target);

        void Register(string name, object target);

        void Unregister<T>();

        void Unregister(string name);
    }

    public interface IServiceContainer : IServiceLocator, IServiceRegistry
    {
    }

    public class ServiceContainer : IServiceContainer
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, object> _services = new Dictionary<string, object>();

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            return Resolve(type.FullName);
        }

        public object Resolve(string name)
        {
            lock (_lock)
            {
                return _services.TryGetValue(name, out object target) ? target : null;
            }
        }

        public void Register<T>(T target)
        {
            Register(typeof(T).FullName, target);
        }

        public void Register(string name, object target)
        {
            lock (_lock)
            {
                if (_services.ContainsKey(name))
                {
                    throw new ArgumentException("The service \"" + name + "\" is already registered.");
                }
                _services.Add(name, target);
            }
        }

        public void Unregister<T>()
        {
            Unregister(typeof(T).FullName);
        }

        public void Unregister(string name)
        {
            lock (_lock)
            {
                _services.Remove(name);
            }
        }
    }
}
