/*
 * Provides translated strings from a CSV sheet, both as a singleton and as a binding converter.
 * The sheet model loads lazily on first access through Model: it uses the external downloaded file
 * when that is newer and the internal one otherwise, then selects the language tab saved under
 * "Setting_Language". LoadCsvAsync downloads a newer sheet, reloads the model and reapplies the
 * language. ApplyLanguage saves the chosen tab, rebuilds CultureInfo and raises OnLanguageChanged.
 */
using System;
using System.Globalization;
using System.Linq;

using Cysharp.Threading.Tasks;

using UnityEngine;

using Loxodon.Framework.Binding.Converters;

public class LocalizationManager : Singleton2<LocalizationManager>, IConverter<string, string>
{
    private readonly LocalizationService _model = new LocalizationService();
    
    private const string PlayerPerfsKeySettingIndex = "Setting_Language";
    public const int DownloadLanguageId = 0;
    
    private long _csvVersion;
    public long CsvVersion { get => _csvVersion; set => _csvVersion = value; }
    
    private string _downloadFileName;
    public string DownloadFileName { get => _downloadFileName; set => _downloadFileName = value; }
    
    public Action OnLanguageChanged; 

    private CultureInfo _cultureInfo;
    
    public string Convert(string source)
    {
        return Translate(source);
    }

    /// <summary>
    /// Downloads only when CsvVersion is greater than both the app version and the stored version.
    /// For example, app 5, stored 7 and CsvVersion 8 downloads, while a stored version of 8 skips
    /// the download.
    /// </summary>
    public async UniTask LoadCsvAsync()
    {
        //이미 적용되어있는 애들은 굳이 갱신할 필요가 없다
        if (LocalizationLoader.GetAppVersion() < CsvVersion && LocalizationLoader.LoadStoredVersion() < CsvVersion)
        {
            // Remembers the language from before the reload. If the reloaded sheet still has it
            // selected, ApplyLanguage rebuilds the culture and fires OnLanguageChanged so
            // listeners pick up the new texts.
            LanguageCode previousLanguage = GetSelectedLanguage();
            await LocalizationLoader.DownloadAllAsync(CsvVersion, FormHelper.AppendPaths(ApiClient.GetDomainUri(ApiClient.ApiDomain.Akamai), ApiClient.ToPathSegment(ApiClient.PathKind.AkamaiCsv), DownloadFileName));
            
            TryLoadModel();
            if (GetSelectedLanguage() == previousLanguage)
            {
                ApplyLanguage(previousLanguage);
            }
        }
    }

    /// <summary>
    /// The flag records which file loaded: "I" for internal, "E" for external, and "F_I" for
    /// internal after the external file failed. GetCsvFileName embeds this flag. Exceptions are
    /// logged and swallowed, leaving the model as LoadSheet left it.
    /// </summary>
    private void TryLoadModel()
    {
        try
        {
            if (!LocalizationLoader.IsExternalNewer())
            {
                if (!_model.LoadSheet(LocalizationLoader.LoadInternalFile()))
                {
                    Debug.LogError("Failed to load internal localization csv. please check internal file");
                }
                LocalizationLoader.RecentLoadFlag = "I";
            }
            else if (_model.LoadSheet(LocalizationLoader.LoadExternalFile()))
            {
                LocalizationLoader.RecentLoadFlag = "E";
            }
            else
            {
                _model.LoadSheet(LocalizationLoader.LoadInternalFile());
                LocalizationLoader.RecentLoadFlag = "F_I";
            }

            // If the saved order matches no tab, SaveSettingIndex writes back the currently
            // selected tab's order, which repairs a stale saved value.
            if (!_model.SelectTab(LoadSettingIndex()))
            {
                SaveSettingIndex(LoadSettingIndex());
            }
        }
        catch (Exception e)
        {
            Logger.LogLine("localization", "TryLoadModel+Caught unexpected exception\n{0}", e);
        }
    }
    
    /// <summary>
    /// Gives the same result as ContainsKey. Null or empty input returns false without touching the
    /// model; any other key forces a load through Model.
    /// </summary>
    public bool HasKey(string key)
    {
        return string.IsNullOrEmpty(key) ? false : ContainsKey(key);
    }
    
    public bool ContainsKey(string key)
    {
        return string.IsNullOrEmpty(key) ? false : Model.HasKey(key);
    }

    public long GetCsvVersion()
    {
        return _csvVersion;
    }

    public void SetDownloadFileName(string fileName)
    {
        _downloadFileName = fileName;
    }
    
    /// <summary>
    /// Every public lookup goes through this property. While _model is not loaded, each access
    /// makes another TryLoadModel attempt.
    /// </summary>
    private LocalizationService Model
    {
        get
        {
            if (!_model.Loaded)
                TryLoadModel();
            return _model;
        }
    }
    
    public LanguageCode GetSelectedLanguage()
    {
        // Falls back to english when no tab is selected.
        return Model.SelectedTab == null ? LanguageCode.english : Model.SelectedTab.Info.ServerId;
    }
    
    public void ApplyLanguage(LanguageCode languageId)
    {
        try
        {
            // First throws when no language has this ServerId. The empty outer catch swallows
            // that, so an unknown id saves nothing and raises no event.
            var selected = GetLanguages().First(x => x.ServerId == languageId);
            SaveSettingIndex(selected.SettingOrder);

            try
            {
                // The culture name is the selected tab's TabName. A name that CultureInfo rejects
                // falls back to en-US.
                _cultureInfo = new CultureInfo(GetCultureName());
            }
            catch (Exception)
            {
                _cultureInfo = new CultureInfo("en-US");
            }

            SafetyAction.SafeInvoke(OnLanguageChanged);
        }
        catch
        {
        }
    }

    public ServerTabInfo[] GetLanguages()
    {
        return Model.GetLanguageInfos();
    }
    
    public string ConvertBack(string source)
    {
        throw new NotSupportedException();
    }

    public string Localize(string source)
    {
        return GetLocalizedText(source);
    }
    
    /// <summary>
    /// SelectTab both tests the order and switches to it. On failure the previous selection stays
    /// and that tab's order is saved instead.
    /// </summary>
    public void SaveSettingIndex(int settingIndex)
    {
        //이전 데이터가 없거나 잘못되었을 경우에 대한 기본처리
        if (Model.SelectTab(settingIndex))
        {
            PrefsStore.SetInt(PlayerPerfsKeySettingIndex, settingIndex);
        }
        else
        {
            PrefsStore.SetInt(PlayerPerfsKeySettingIndex, Model.SelectedTab.Info.SettingOrder);
        }
    }

    /// <summary>
    /// Reads _model directly rather than Model, so it never starts a load; this matters because
    /// TryLoadModel calls it. If the sheet or its default tab is unavailable, the catch falls back
    /// to 0.
    /// </summary>
    public int LoadSettingIndex()
    {
        try
        {
            int defaultOrder = _model.Sheet.DefaultTab.Info.SettingOrder;
            return PrefsStore.GetInt(PlayerPerfsKeySettingIndex, defaultOrder);
        }
        catch
        {
            return PrefsStore.GetInt(PlayerPerfsKeySettingIndex, 0);
        }
    }
    
    /// <summary>
    /// Null or empty input returns an empty string, and a key with no entry comes back unchanged;
    /// for example, a missing "btn_confirm" returns "btn_confirm".
    /// </summary>
    public string Translate(string source)
    {
        if (string.IsNullOrEmpty(source))
        {
            return string.Empty;
        }

        string result;
        if (!Model.TryGetValue(source, out result))
        {
            return source;
        }
        
        return result;
    }
    
    /// <summary>
    /// Works like Translate but looks up through TryGetDefaultText instead of TryGetValue.
    /// </summary>
    public string GetLocalizedText(string source)
    {
        if (string.IsNullOrEmpty(source))
        {
            return string.Empty;
        }

        string result;
        if (!Model.TryGetDefaultText(source, out result))
        {
            return source;
        }
        
        return result;
    }
    
    public string GetCsvFileName()
    {
        // Concatenates the prefix, the load flag, the effective version and the culture name; for
        // example, prefix + "E_" + version + "_" + tab name.
        return $"{PrefsStore.Prefix}{LocalizationLoader.RecentLoadFlag}_{LocalizationLoader.GetEffectiveVersion()}_{GetCultureName()}";
    }

    public CultureInfo CultureInfo
    {
        get
        {
            // Built lazily on first read with the same en-US fallback as ApplyLanguage.
            // ApplyLanguage replaces it afterwards.
            if (_cultureInfo == null)
            {
                try
                {
                    _cultureInfo = new CultureInfo(GetCultureName());
                }
                catch (Exception)
                {
                    _cultureInfo = new CultureInfo("en-US");
                }
            }
            return _cultureInfo;
        }
    }

    public object Convert(object value)
    {
        // Any non-string value, including null, converts to an empty string.
        return value is string source ? Convert(source) : string.Empty;
    }
    public object ConvertBack(object value)
    {
        throw new NotSupportedException();
    }
    
    public string GetCultureName()
    {
        var selected = Model.SelectedTab;
        return selected == null ? "en" : selected.Info.TabName;
    }
}
