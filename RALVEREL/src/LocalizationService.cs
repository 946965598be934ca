/*
 * Keeps one parsed localization sheet and the tab currently used for lookups. LoadSheet parses raw
 * text into a LookupTable, wraps it in a LocalizationTable and selects the sheet's default tab;
 * until that succeeds, Loaded is false and _sheet and _selectedTab are null. The Select methods
 * switch tabs by setting order and fall back to the default tab when the lookup throws. The TryGet
 * methods read the selected tab first and then the default tab. Within each group, the variants
 * differ only in the bool they return for each case.
 */
using System;
using UnityEngine;

public class LocalizationService
{
    #region DataFiled

    private LocalizationTable _sheet;
    private LocalizationTable2 _selectedTab;
    /// <summary>
    /// Set true only by a successful LoadSheet and never cleared in this class.
    /// </summary>
    private bool _isLoaded = false;
    #endregion DataFiled

    #region PropertyAccessor

    public LocalizationTable2 SelectedTab => _selectedTab;

    public LocalizationTable Sheet => _sheet;

    public bool Loaded
    {
        get => _isLoaded;
        private set => _isLoaded = value;
    }

    #endregion PropertyAccessor

    #region PublicMethod

    /// <summary>
    /// These five accessors all return the same LanguageInfos array. Each one dereferences _sheet,
    /// so it needs a loaded sheet.
    /// </summary>
    public ServerTabInfo[] GetLanguageInfos() => _sheet.LanguageInfos;

    public ServerTabInfo[] GetLanguageList() => _sheet.LanguageInfos;

    public ServerTabInfo[] GetAvailableLanguages() => _sheet.LanguageInfos;

    public ServerTabInfo[] GetLanguageOptions() => _sheet.LanguageInfos;

    public ServerTabInfo[] GetLanguageChoices() => _sheet.LanguageInfos;

    public LocalizationTable2 GetSelectedTab() => _selectedTab;

    public LocalizationTable GetSheet() => _sheet;

    public LocalizationTable GetSheetReference() => _sheet;

    public bool GetIsLoaded() => _isLoaded;

    /// <summary>
    /// When nothing is loaded this returns false, while HasKeyOrNotLoaded returns true. Once
    /// loaded, both ask only the selected tab.
    /// </summary>
    public bool HasKey(string key)
    {
        if (!Loaded)
            return false;

        return _selectedTab.HasTextKey(key);
    }

    public bool HasKeyOrNotLoaded(string key)
    {
        if (!Loaded)
            return true;

        return _selectedTab.HasTextKey(key);
    }

    /// <summary>
    /// Null, empty or whitespace text is rejected before parsing. Any exception from parsing or
    /// from picking the default tab by its SettingOrder is logged and returns false. Loaded is set
    /// only after both steps succeed.
    /// </summary>
    public bool LoadSheet(string sheetText)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(sheetText))
            {
                Logger.LogError("localization", "Failed to load Localization Model. Sheet is empty or whitespace", Array.Empty<object>());
                return false;
            }

            LookupTable table = new LookupTable(sheetText);
            _sheet = new LocalizationTable(table);
            _selectedTab = _sheet.GetTabBySettingOrder(_sheet.DefaultTab.Info.SettingOrder);
            Loaded = true;
            return true;
        }
        catch (Exception e)
        {
            Logger.LogError("localization", "Failed to load Localization Model\n{0}", new object[] { e });
            return false;
        }
    }

    /// <summary>
    /// Returns true only when the requested order resolves. Otherwise the default tab is selected
    /// and false is returned; if that lookup also throws, _selectedTab keeps its previous value.
    /// SelectAlternateTab behaves the same way.
    /// </summary>
    public bool SelectTab(int settingOrder)
    {
        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(settingOrder);
            return true;
        }
        catch
        {
        }

        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(_sheet.DefaultTab.Info.SettingOrder);
            return false;
        }
        catch
        {
        }

        return false;
    }

    public bool SelectAlternateTab(int settingOrder)
    {
        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(settingOrder);
            return true;
        }
        catch
        {
        }

        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(_sheet.DefaultTab.Info.SettingOrder);
            return false;
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// Returns the reverse of SelectTab: false when the requested tab is selected, and true after
    /// falling back or when both lookups throw.
    /// </summary>
    public bool SelectTabOrDefault(int settingOrder)
    {
        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(settingOrder);
            return false;
        }
        catch
        {
        }

        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(_sheet.DefaultTab.Info.SettingOrder);
            return true;
        }
        catch
        {
        }

        return true;
    }

    /// <summary>
    /// Returns true when either the requested or the default tab ends up selected, and false only
    /// if both lookups throw.
    /// </summary>
    public bool SelectTabWithFallback(int settingOrder)
    {
        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(settingOrder);
            return true;
        }
        catch
        {
        }

        try
        {
            _selectedTab = _sheet.GetTabBySettingOrder(_sheet.DefaultTab.Info.SettingOrder);
            return true;
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// When not loaded, with no tab or with a disabled tab, statement is empty and the result is
    /// false. A key found in the selected tab fills statement but still returns false, and so does
    /// a miss on the default tab. Only a key missing from a non-default tab returns the default
    /// tab's result.
    /// </summary>
    public bool TryGetDefaultText(string key, out string statement)
    {
        if (!Loaded || SelectedTab == null || !SelectedTab.Info.Enabled)
        {
            statement = string.Empty;
            return false;
        }

        if (_selectedTab.TryGetWithEscapedNewline(key, out statement))
            return false;

        if (_selectedTab.IsDefault)
            return false;

        return _sheet.DefaultTab.TryGetWithEscapedNewline(key, out statement);
    }

    /// <summary>
    /// Returns true with an empty statement when not ready. It also returns true when the key is
    /// found or when the selected tab is the default; otherwise the default tab's lookup decides.
    /// </summary>
    public bool TryGetFallbackText(string key, out string statement)
    {
        if (!Loaded || GetSelectedTab() == null || !SelectedTab.Info.Enabled)
        {
            statement = string.Empty;
            return true;
        }

        if (_selectedTab.TryGetWithEscapedNewline(key, out statement))
            return true;

        if (_selectedTab.IsDefault)
            return true;

        return _sheet.DefaultTab.TryGetWithEscapedNewline(key, out statement);
    }

    /// <summary>
    /// Returns true with an empty statement when not ready, and true when the key is found. It
    /// returns false when the selected default tab lacks the key; otherwise the default tab
    /// decides.
    /// </summary>
    public bool TryGetLocalized(string key, out string statement)
    {
        if (!GetIsLoaded() || SelectedTab == null || !SelectedTab.Info.Enabled)
        {
            statement = string.Empty;
            return true;
        }

        if (_selectedTab.TryGetWithEscapedNewline(key, out statement))
            return true;

        if (_selectedTab.IsDefault)
            return false;

        return _sheet.DefaultTab.TryGetWithEscapedNewline(key, out statement);
    }


    /// <summary>
    /// When not ready, statement is empty and the result is false. A hit in the selected tab gives
    /// true. A miss falls through to the default tab, unless the selected tab already is the
    /// default, which gives false.
    /// </summary>
    public bool TryGetValue(string key, out string statement)
    {
        if (!Loaded || SelectedTab == null || !SelectedTab.Info.Enabled)
        {
            statement = string.Empty;
            return false;
        }

        if (_selectedTab.TryGetWithEscapedNewline(key, out statement))
            return true;

        if (_selectedTab.IsDefault)
            return false;
        else
        {
            return _sheet.DefaultTab.TryGetWithEscapedNewline(key, out statement);
        }
    }


    #endregion PublicMethod
}
