// Stand-in for Unity (UnityEngine): Application as a Windows player on this machine.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        internal static volatile bool s_QuitRequested;
        private static string s_PersistentDataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceivedThreaded;
        public static event Action<string> deepLinkActivated;

        public static string version => Environment.GetEnvironmentVariable("UNITY_APP_VERSION") ?? "1.0.0";
        internal static string productName => "AlraNo";
        internal static string companyName => "DefaultCompany";
        public static string identifier => "com." + companyName + "." + productName;
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        public static bool isPlaying => true;
        public static bool isFocused { get; internal set; } = true;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        public static NetworkReachability internetReachability => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        // The folder of the executable, with the game's data beside it, as a Windows player has it.
        public static string dataPath => Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, productName + "_Data").Replace('\\', '/');
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string temporaryCachePath => EnsureDir(Path.Combine(Path.GetTempPath(), companyName, productName));

        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string root = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(root))
                    {
                        // A Windows player keeps this under LocalLow; this stub uses the Local
                        // application data folder instead.
                        string home = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        if (string.IsNullOrEmpty(home))
                        {
                            home = Path.GetTempPath();
                        }
                        root = Path.Combine(home, companyName, productName);
                    }
                    s_PersistentDataPath = EnsureDir(root);
                }
                return s_PersistentDataPath;
            }
        }

        private static string EnsureDir(string path)
        {
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        public static void Quit() => Quit(0);

        /// <summary>
        /// Unity closes the player here; this stub keeps running and only sets the exit code and a
        /// flag.
        /// </summary>
        public static void Quit(int exitCode)
        {
            Environment.ExitCode = exitCode;
            s_QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Unity opens the link in the system browser; this stub only prints it to standard
            // output.
            Console.Out.WriteLine("Application.OpenURL: " + url);
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }
    }
}
