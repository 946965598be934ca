/*
 * Chooses between the localization table packaged with the app and a downloaded All.csv copy. The
 * download is stored in a folder next to the executing assembly, and its version is saved as a
 * preference only after the file is written. The external copy is used only when its stored
 * version is greater than the app's own version and the file exists; otherwise the internal text
 * is read. Load failures are logged and yield an empty string.
 */
using System;
using Cysharp.Threading.Tasks;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public static class LocalizationLoader
{
    public const string LoadFlagInternal = "I";
    public const string LoadFlagExternal = "E";
    public const string LoadFlagForcedInternal = "F_I";

    private static string _downloadPath;

    public static string RecentLoadFlag = LoadFlagInternal;

    private static readonly StringPreference _version = new StringPreference("localization_ALl_ver", true, null);

    /// <summary>
    /// Builds the assembly's folder plus PrefsStore.Prefix plus localization/, turns backslashes
    /// into forward slashes, and creates the folder if it is absent.
    /// </summary>
    static LocalizationLoader()
    {
        _downloadPath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();
        _downloadPath = _downloadPath.Replace("\\", "/");
        _downloadPath += "/";
        _downloadPath = _downloadPath + PrefsStore.Prefix + "localization/";
        if (!Directory.Exists(_downloadPath))
        {
            Directory.CreateDirectory(_downloadPath);
        }
    }

    /// <summary>
    /// Example: with app version 100, stored version 105 and the file present, this returns 105; an
    /// empty or unparsable stored value reads as 0, so 100 is returned.
    /// </summary>
    public static long GetEffectiveVersion()
    {
        return IsExternalNewer() ? LoadStoredVersion() : GetAppVersion();
    }

    public static async UniTask DownloadAllAsync(long version, Uri uri)
    {
        const int retryCount = 3;

        // Up to three attempts are made with no pause between them; if all of them fail, nothing
        // is written or saved and no error is raised.
        for (int i = 0; i < retryCount; i++)
        {
            using (var www = UnityWebRequest.Get(uri))
            {
                www.timeout = 60;

                await ApiClient.WaitForWebRequestAsync(www);

                if (AppEnvironment.IsCancellationRequested)
                    break;

                if (www.isDone && www.result == UnityWebRequest.Result.Success)
                {
                    var bytes = www.downloadHandler.data;
                    // The file is written off the main thread before SaveVersion runs, so a write
                    // that throws leaves the stored version unchanged and ends the retries.
                    await System.Threading.Tasks.Task.Run(() => File.WriteAllBytes(_downloadPath + "All.csv", bytes));
                    SaveVersion(version);

                    break;
                }
            }
        }
    }

    public static void SaveVersion(long version)
    {
        _version.Value = version.ToString();
    }

    public static void ClearVersion()
    {
        _version.Value = string.Empty;
    }

    public static long GetAppVersion()
    {
        VersionParser.TryParseVersion(Application.version, out long version);
        return version;
    }

    public static long LoadStoredVersion()
    {
        return long.TryParse(_version.Value, out var version) ? version : 0;
    }

    public static string LoadInternalFile()
    {
        try
        {
            return Lobby_Util.LoadAllText();
        }
        catch (Exception ex)
        {
            Logger.LogError("localization", "LoadFile_Internal+ Caught unexpected exception\n{0}", new object[] { ex });
            return string.Empty;
        }
    }

    public static string LoadExternalFile()
    {
        try
        {
            var file = new StreamReader(_downloadPath + "All.csv", Encoding.UTF8);
            string sb = file.ReadToEnd();
            file.Close();

            return sb;
        }
        catch (Exception ex)
        {
            Logger.LogError("localization", "LoadFile_External+ Caught unexpected exception\n{0}", new object[] { ex });
            return string.Empty;
        }
    }

    public static bool IsExternalNewer()
    {
        return GetAppVersion() < LoadStoredVersion() && ExternalFileExists();
    }

    public static bool ExternalFileExists ()
    {
        return new FileInfo(_downloadPath + "All.csv").Exists;
    }

    public static string LoadFile()
    {
        return IsExternalNewer() ? LoadExternalFile() : LoadInternalFile();
    }
}
