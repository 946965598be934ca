// Stand-in for Unity (UnityEngine, UnityEngine.Device): SystemInfo of this machine as a desktop player with no graphics device.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }

    public enum OperatingSystemFamily
    {
        Other,
        MacOSX,
        Windows,
        Linux
    }

    public static class SystemInfo
    {
        private static string s_UniqueId;

        public static string deviceModel => Environment.GetEnvironmentVariable("COMPUTERNAME") ?? Environment.MachineName;
        public static string deviceName => Environment.MachineName;
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string operatingSystem => Environment.OSVersion + (Environment.Is64BitOperatingSystem ? " 64bit" : "");
        /// <summary>
        /// The family is always Windows here, even on Linux or macOS, while Unity reports the
        /// family of the system it runs on.
        /// </summary>
        public static OperatingSystemFamily operatingSystemFamily => OperatingSystemFamily.Windows;
        public static string processorType => Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? CpuInfo("model name") ?? "Unknown";
        public static int processorCount => Environment.ProcessorCount;
        /// <summary>
        /// Without /proc/cpuinfo (as on Windows) this is 0, while Unity reports the processor's
        /// frequency in MHz.
        /// </summary>
        public static int processorFrequency => (int)(float.TryParse(CpuInfo("cpu MHz"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float mhz) ? mhz : 0f);
        /// <summary>
        /// Without /proc/meminfo this is 0, while Unity reports the machine's memory in MB.
        /// </summary>
        public static int systemMemorySize => (int)(long.TryParse((MemInfo("MemTotal") ?? "").Split(' ')[0], out long kb) ? kb / 1024 : 0);
        /// <summary>
        /// The graphics values below are fixed, as for a null device, whatever graphics card the
        /// machine has.
        /// </summary>
        public static string graphicsDeviceName => "Null Device";
        public static string graphicsDeviceVendor => "Unity Technologies";
        public static string graphicsDeviceVersion => "NULL 1.0 [1.0]";
        public static int graphicsMemorySize => 0;
        public static int maxTextureSize => 16384;

        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_UniqueId == null)
                {
                    using (SHA1 sha = SHA1.Create())
                    {
                        // The hash includes the user name, so two users of the same machine get
                        // different identifiers.
                        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName + "/" + processorType));
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in hash)
                        {
                            sb.Append(b.ToString("x2"));
                        }
                        s_UniqueId = sb.ToString();
                    }
                }
                return s_UniqueId;
            }
        }

        private static string CpuInfo(string field) => ProcField("/proc/cpuinfo", field);
        private static string MemInfo(string field) => ProcField("/proc/meminfo", field);

        private static string ProcField(string file, string field)
        {
            try
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                foreach (string line in File.ReadLines(file))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0 && line.Substring(0, colon).Trim() == field)
                    {
                        return line.Substring(colon + 1).Trim();
                    }
                }
            }
            catch (IOException)
            {
            }
            return null;
        }
    }
}

namespace UnityEngine.Device
{
    public static class SystemInfo
    {
        public static string deviceModel => UnityEngine.SystemInfo.deviceModel;
        public static string deviceName => UnityEngine.SystemInfo.deviceName;
        public static DeviceType deviceType => UnityEngine.SystemInfo.deviceType;
        public static string deviceUniqueIdentifier => UnityEngine.SystemInfo.deviceUniqueIdentifier;
        public static string operatingSystem => UnityEngine.SystemInfo.operatingSystem;
        public static OperatingSystemFamily operatingSystemFamily => UnityEngine.SystemInfo.operatingSystemFamily;
        public static string processorType => UnityEngine.SystemInfo.processorType;
        public static int processorCount => UnityEngine.SystemInfo.processorCount;
        public static int processorFrequency => UnityEngine.SystemInfo.processorFrequency;
        public static int systemMemorySize => UnityEngine.SystemInfo.systemMemorySize;
        public static string graphicsDeviceName => UnityEngine.SystemInfo.graphicsDeviceName;
        public static string graphicsDeviceVendor => UnityEngine.SystemInfo.graphicsDeviceVendor;
        public static string graphicsDeviceVersion => UnityEngine.SystemInfo.graphicsDeviceVersion;
        public static int graphicsMemorySize => UnityEngine.SystemInfo.graphicsMemorySize;
        public static int maxTextureSize => UnityEngine.SystemInfo.maxTextureSize;
    }
}
