// Stand-in for the Loxodon Framework (Loxodon.Framework.Localizations): the namespace the game imports; it names LocalizedString and calls nothing on it.
namespace Loxodon.Framework.Localizations
{
    public class LocalizedString
    {
    }
}
