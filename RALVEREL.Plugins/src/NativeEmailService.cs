/*
 * Exposes one static parameterless method whose empty body returns immediately without doing
 * anything.
 */
namespace RALVEREL.Plugins
{
    public static class NativeEmailService
    {
        public static void OpenEmailApp()
        {
        }
    }
}
