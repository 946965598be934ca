// Stand-in for the Loxodon Framework (Loxodon.Framework.Contexts): the application context holding the service container.
using Loxodon.Framework.Services;

namespace Loxodon.Framework.Contexts
{
    public class Context
    {
        private static readonly Context ApplicationContext = new Context(new ServiceContainer());

        private readonly IServiceContainer _container;

        private Context(IServiceContainer container)
        {
            _container = container;
        }

        public static Context GetApplicationContext()
        {
            return ApplicationContext;
        }

        public IServiceContainer GetContainer()
        {
            return _container;
        }

        public T GetService<T>()
        {
            return _container.Resolve<T>();
        }
    }
}
