// Stand-in for Unity (UnityEngine): PlayerPrefs kept in a JSON file under Application.persistentDataPath, shared by the player's processes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string error)
            : base(error)
        {
        }
    }

    public static class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, JToken> s_Values = new Dictionary<string, JToken>();
        private static DateTime s_LoadedStamp = DateTime.MinValue;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        // Unity's Windows player writes each change through at once; so does this one, reloading changes made by other processes first.
        private static void Reload()
        {
            string path = FilePath;
            DateTime stamp = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
            if (stamp == s_LoadedStamp)
            {
                return;
            }
            string text = Read(path);
            s_Values = string.IsNullOrEmpty(text) ? new Dictionary<string, JToken>() : JsonConvert.DeserializeObject<Dictionary<string, JToken>>(text) ?? new Dictionary<string, JToken>();
            s_LoadedStamp = stamp;
        }

        private static string Read(string path)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return File.Exists(path) ? File.ReadAllText(path) : null;
                }
                catch (IOException) when (attempt < 20)
                {
                    Thread.Sleep(10);
                }
            }
        }

        private static void Change(Action<Dictionary<string, JToken>> change)
        {
            lock (s_Lock)
            {
                string path = FilePath;
                using (Lock(path + ".lock"))
                {
                    s_LoadedStamp = DateTime.MinValue;
                    Reload();
                    change(s_Values);
                    string tmp = path + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".tmp";
                    File.WriteAllText(tmp, JsonConvert.SerializeObject(s_Values, Formatting.Indented));
                    if (File.Exists(path))
                    {
                        File.Replace(tmp, path, null);
                    }
                    else
                    {
                        File.Move(tmp, path);
                    }
                    s_LoadedStamp = File.GetLastWriteTimeUtc(path);
                }
            }
        }

        // The player's processes share the file: a change holds a lock file, created exclusively, while it reads and writes.
        private sealed class FileLock : IDisposable
        {
            private readonly string m_Path;

            internal FileLock(string path)
            {
                m_Path = path;
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None).Dispose();
                        return;
                    }
                    catch (IOException) when (attempt < 2000)
                    {
                        DateTime taken = File.GetLastWriteTimeUtc(path);
                        if (taken.Year > 1601 && DateTime.UtcNow - taken > TimeSpan.FromSeconds(10))
                        {
                            File.Delete(path);
                        }
                        Thread.Sleep(5);
                    }
                }
            }

            public void Dispose() => File.Delete(m_Path);
        }

        private static IDisposable Lock(string lockPath) => new FileLock(lockPath);

        private static JToken Get(string key)
        {
            lock (s_Lock)
            {
                Reload();
                return s_Values.TryGetValue(key, out JToken v) ? v : null;
            }
        }

        public static void SetInt(string key, int value) => Change(d => d[key] = new JValue(value));
        public static void SetFloat(string key, float value) => Change(d => d[key] = new JValue(value));
        public static void SetString(string key, string value) => Change(d => d[key] = new JValue(value ?? ""));

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue)
        {
            JToken v = Get(key);
            return v != null && v.Type == JTokenType.Integer ? v.Value<int>() : defaultValue;
        }

        public static float GetFloat(string key) => GetFloat(key, 0f);

        public static float GetFloat(string key, float defaultValue)
        {
            JToken v = Get(key);
            return v != null && (v.Type == JTokenType.Float || v.Type == JTokenType.Integer) ? v.Value<float>() : defaultValue;
        }

        public static string GetString(string key) => GetString(key, "");

        public static string GetString(string key, string defaultValue)
        {
            JToken v = Get(key);
            return v != null && v.Type == JTokenType.String ? v.Value<string>() : defaultValue;
        }

        public static bool HasKey(string key) => Get(key) != null;

        public static void DeleteKey(string key) => Change(d => d.Remove(key));

        public static void DeleteAll() => Change(d => d.Clear());

        /// <summary>
        /// This body is empty, while Unity's Save writes preferences still held in memory out to
        /// disk; here every SetInt, SetFloat, SetString, DeleteKey and DeleteAll has already
        /// rewritten the JSON file through Change, so a call has nothing left to write.
        /// </summary>
        public static void Save()
        {
        }
    }
}
