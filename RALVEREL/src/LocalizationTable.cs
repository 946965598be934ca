using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

using UnityEngine;

#if !TEST_LOCALIZATION && !UNITY_EDITOR
using System.IO.Compression;
#endif


/// <summary>
/// Localization 데이터 파싱
/// </summary>
public class LocalizationTable
{
    #region For File Path
    /// <summary>
    /// 로컬 Localization 경로
    /// </summary>
    public const string Path_Internal = "Localization/All";

    /// <summary>
    /// 다운로드 Localization 파일명
    /// </summary>
    public const string FileName_External = "All.csv";
    #endregion

    /// <summary>
    /// 원본 데이터
    /// </summary>
    public readonly string Raw;

    /// <summary>
    /// Tab 리스트
    /// </summary>
    public LocalizationTable2[] Tabs => _tabs;
    private readonly LocalizationTable2[] _tabs;

    /// <summary>
    /// Language Infos
    /// </summary>
    public readonly ServerTabInfo[] LanguageInfos;

    /// <summary>
    /// default tab
    /// </summary>
    public readonly LocalizationTable2 DefaultTab;

    /// <summary>
    /// LocalizationTable 생성자
    /// </summary>
    /// <param name="json"></param>
    public LocalizationTable(LookupTable json)
    {
        Raw = json.Raw;
        var tabList  = new List<LocalizationTable2>();
        var infoList = new List<ServerTabInfo>();
        json.ForEachRow(keyValue =>
                     {
                         var tableTab = new LocalizationTable2(new ServerTabInfo(keyValue.Key, keyValue.Value), keyValue.Value);

                         if (tableTab.Info.ServerId != LanguageCode.none)
                         {
                             tabList.Add(tableTab);
                             infoList.Add(tableTab.Info);
                         }
                     });
        _tabs          = tabList.ToArray();
        LanguageInfos = infoList.ToArray();

        // Default Tab 설정
        LanguageCode defaultServerID = LanguageInfos.Min(x => x.ServerId);
        foreach (var tab in _tabs)
        {
            if (tab.Info.ServerId != defaultServerID)
            {
                continue;
            }

            DefaultTab           = tab;
            DefaultTab.IsDefault = true;

            break;
        }

    }

    /// <summary>
    /// 현재 Culture 정보로 Setting Order 값 가져오기
    /// </summary>
    public int GetCurrentLanguageOrder()
    {
        string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
        foreach (var languageInfo in LanguageInfos)
        {
            if (string.Equals(languageInfo.Iso, language))
            {
                return languageInfo.SettingOrder;
            }
        }

        return DefaultTab.Info.SettingOrder;
    }

    /// <summary>
    /// language code(SettingOrder) 으로 Tab 가져오기
    /// </summary>
    /// <param name="settingOrder"></param>
    /// <returns></returns>
    public LocalizationTable2 GetTabBySettingOrder(int settingOrder)
    {
        return _tabs.First(x => Equals(x.Info.SettingOrder, settingOrder));
    }

    /// <summary>
    /// ServerId 로 Tab 가져오기
    /// </summary>
    /// <param name="serverId"></param>
    /// <returns></returns>
    public LocalizationTable2 GetTabByServerId(LanguageCode serverId)
    {
        return _tabs.First(x => Equals(x.Info.ServerId, serverId));
    }
}
