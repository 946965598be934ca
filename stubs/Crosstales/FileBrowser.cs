// Stand-in for Crosstales File Browser (Crosstales.FB, Crosstales.Common.Util): no dialog opens here, so no file is picked.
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
        // As a cancelled dialog answers: an empty path.
        public string OpenSingleFile(string title, string directory, string defaultName, params ExtensionFilter[] extensions)
        {
            return string.Empty;
        }

        public string OpenSingleFile(string title, string directory, string defaultName, params string[] extensions)
        {
            return string.Empty;
        }
    }
}
