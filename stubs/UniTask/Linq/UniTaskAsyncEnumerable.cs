// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks.Linq): the namespace two files import; they call nothing from it.
namespace Cysharp.Threading.Tasks.Linq
{
    public static class UniTaskAsyncEnumerable
    {
    }
}
