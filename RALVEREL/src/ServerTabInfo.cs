using System;
using System.Collections.Generic;

/// <summary>
/// [Description]
/// 서버 탭 정보 생성
/// </summary>
public class ServerTabInfo
{
    #region VARIABLE
    const string ISOKey = "iso";
    const string ServerIdKey = "server_id";
    const string ServerIdPrefix = "server_id_";
    const string SettingOrderKey = "setting_order";
    const string SettingOrderPrefix = "setting_order_";
    const string EnabledKey = "enabled_live";
    const string EnabledYes = "yes";
    const string DisplayKey = "display_key";

    /// <summary>
    /// 현재 테이블에서 사용되는 서버 ID
    /// </summary>
    public readonly LanguageCode ServerId;

    /// <summary>
    /// 셋팅 리스트 정렬 순서
    /// </summary>
    public readonly int SettingOrder;

    /// <summary>
    /// 국가 코드
    /// </summary>
    public readonly string Iso;

    /// <summary>
    /// 탭 이름
    /// </summary>
    public readonly string TabName;

    /// <summary>
    /// 디스플레이 키
    /// </summary>
    public readonly string DisplayLocKey;

    /// <summary>
    /// 활성화 플래그
    /// </summary>
    public readonly bool Enabled;
    #endregion

    #region CONSTRUCTOR
    /// <summary>
    /// 생성자
    /// </summary>
    /// <param name="tabName">탭 이름</param>
    /// <param name="qData">쿼리 데이터</param>
    public ServerTabInfo(string tabName, Dictionary<string, string> qData)
    {
        this.TabName = tabName;

        // 서버 ID
        string server;
        int servId;
        // Without a parseable server id the tab is disabled, and every later field keeps its
        // default.
        if (qData.TryGetValue(ServerIdKey, out server) == false ||
            int.TryParse(server.Replace(ServerIdPrefix, string.Empty), out servId) == false)
        {
            this.Enabled = false;
            return;
        }
        // Only the low byte of the parsed id is kept, so for example 300 becomes 44.
        this.ServerId = (LanguageCode)(byte)servId;

        // 국가 코드
        string iso;
        this.Iso = string.Empty;
        if (qData.TryGetValue(ISOKey, out iso))
            this.Iso = iso;

        // 디스플레이 키
        string key;
        if (qData.TryGetValue(DisplayKey, out key) == false)
            this.DisplayLocKey = tabName;
        else
            this.DisplayLocKey = key;

        // 셋팅 정렬 순서
        string psor;
        int porOrder;
        if (qData.TryGetValue(SettingOrderKey, out psor) == false ||
            int.TryParse(psor.Replace(SettingOrderPrefix, string.Empty), out porOrder) == false)
        {
            // A missing or unparseable order gets 9999, so the tab sorts after explicitly ordered
            // tabs.
            this.SettingOrder = 9999;
        }
        else
        {
            this.SettingOrder = porOrder;
        }

        // 활성화 플래그
        string enable;
        if (qData.TryGetValue(EnabledKey, out enable) == false)
        {
            this.Enabled = false;
            return;
        }
        // The comparison is ordinal and case-sensitive: only the exact "yes" enables the tab.
        this.Enabled = string.Equals(enable, EnabledYes);
    }
    #endregion
}
