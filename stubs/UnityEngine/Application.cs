// Stand-in for Unity (UnityEngine): Application as a Windows player on this machine.
using System;
using System.IO;
using UnityEngine.StandIn;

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

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian = 18, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian,
        Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish,
        Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hindi
    }

    public enum ThreadPriority
    {
        Low,
        BelowNormal,
        Normal,
        High = 4
    }

    public static class Application
    {
        internal static volatile bool s_QuitRequested;
        private static string s_PersistentDataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;
        public static event Action<bool> focusChanged;
        public static event Action lowMemory;

        public static string version { get; set; } = Environment.GetEnvironmentVariable("UNITY_APP_VERSION") ?? "1.0.0";
        public static string productName { get; set; } = "AlraNo";
        public static string companyName { get; set; } = "DefaultCompany";
        public static string identifier { get; set; } = "com.DefaultCompany.AlraNo";
        public static string unityVersion => "2021.3.0f1";
        public static string buildGUID => "";
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        public static bool isEditor => false;
        public static bool isMobilePlatform => false;
        public static bool isConsolePlatform => false;
        public static bool isPlaying => true;
        public static bool isFocused { get; internal set; } = true;
        public static bool isBatchMode => true;
        public static bool genuine => true;
        public static bool genuineCheckAvailable => false;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static string absoluteURL => "";
        public static string cloudProjectId => "";

        public static NetworkReachability internetReachability => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        // The folder of the executable, with the game's data beside it, as a Windows player has it.
        public static string dataPath => Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, productName + "_Data").Replace('\\', '/');
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string temporaryCachePath => EnsureDir(Path.Combine(Path.GetTempPath(), companyName, productName));
        public static string consoleLogPath => Path.Combine(persistentDataPath, "Player.log").Replace('\\', '/');

        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string root = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(root))
                    {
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

        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null)
            {
                foreach (Func<bool> f in wantsToQuit.GetInvocationList())
                {
                    if (!f())
                    {
                        return;
                    }
                }
            }
            Environment.ExitCode = exitCode;
            s_QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.Out.WriteLine("Application.OpenURL: " + url);
        }

        public static void Unload() => Quit();

        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) => false;

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        internal static void RaiseQuitting() => quitting?.Invoke();

        internal static void RaiseFocusChanged(bool focus) => focusChanged?.Invoke(focus);

        internal static void RaiseLowMemory() => lowMemory?.Invoke();
    }
}
