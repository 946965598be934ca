// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): the binding services' start-up.
using Loxodon.Framework.Services;

namespace Loxodon.Framework.Binding
{
    public class BindingServiceBundle
    {
        public BindingServiceBundle(IServiceContainer container)
        {
        }

        // The stand-in's bindings work through reflection: there are no services to register.
        public void Start()
        {
        }
    }
}
