// Stand-in for Crosstales File Browser (Crosstales.FB, Crosstales.Common.Util): no dialog opens here; the next dialog
// answers the file the person named beforehand (the start's console: pick FILE), else it is cancelled.
namespace Crosstales.Common.Util
{
    public abstract class Singleton<T> where T : Singleton<T>, new()
    {
        static T s_Instance;

        public static T Instance => s_Instance ?? (s_Instance = new T());
    }
}

namespace Crosstales.FB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;

        public ExtensionFilter(string filterName, params string[] filterExtensions)
        {
            Name = filterName;
            Extensions = filterExtensions;
        }
    }

    public class FileBrowser : Common.Util.Singleton<FileBrowser>
    {
        // The file the next dialog answers, once; empty: the dialog is cancelled (an empty path).
        public static string Picked = string.Empty;

        public string OpenSingleFile(string title, string directory, string defaultName, params ExtensionFilter[] extensions)
        {
            string picked = Picked;
            Picked = string.Empty;
            return picked;
        }

        public string OpenSingleFile(string title, string directory, string defaultName, params string[] extensions)
        {
            return OpenSingleFile(title, directory, defaultName, new ExtensionFilter[0]);
        }
    }
}
