// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding.Contexts): the namespace nine game files import; they use none of its types.
namespace Loxodon.Framework.Binding.Contexts
{
    public interface IBindingContext
    {
    }
}
