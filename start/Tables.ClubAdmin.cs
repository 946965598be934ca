// The start's tables for club administration: the admin popup and what it opens (game data, club data, popup notice, time
// zone), the name and logo popup, and the union popups (prefab files are not written).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] ClubAdminPrefabs =
        {
            // The admin popup shows one panel, by the viewer's role.
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_ClubAdmin", "RALVEREL.LobbyClubAdminPopup" },
            new[] { "Admin/master_panel", "RALVEREL.LobbyClubAdminPanelManager" },
            new[] { "Admin/super_agent_panel", "RALVEREL.LobbyClubAdminPanelSuperAgent" },
            new[] { "Admin/agent_panel", "RALVEREL.LobbyClubAdminPanelAgent" },
            new[] { "Admin/player_panel", "RALVEREL.LobbyClubAdminPanelPlayer" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_TimeZone", "RALVEREL.LobbyTimeZonePopup" },
            new[] { "Admin/time_zone_item", "RALVEREL.LobbyTimeZoneListItem" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Edit_PopupNotice", "RALVEREL.LobbyClubEditPopupNoticePopup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_PopupNotice", "RALVEREL.LobbyClubPopupNoticePopup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_Change_Name_Logo_Cover", "RALVEREL.Lobby_Club_Change_Logo_Name_Popup" },
            // Game history and club data, with their rows (club data: a date row, then the day's games).
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_GameData", "RALVEREL.LobbyClubAdminGameDataPopup" },
            new[] { "Admin/game_data_item", "RALVEREL.LobbyClubAdminGameDataItem" },
            new[] { "UI/Popup/ClubData/popup_instantiate_fullscreen_ClubData", "RALVEREL.LobbyClubDataPopup" },
            new[] { "ClubData/date_item", "RALVEREL.LobbyClubDataItemDate" },
            new[] { "ClubData/data_item", "RALVEREL.LobbyClubDataItem" },
            // The club data's export: the form and the exports sent before.
            new[] { "UI/Popup/ClubData/popup_instantiate_fullscreen_ClubData_Export", "RALVEREL.LobbyClubDataExportPopup" },
            new[] { "ClubData/export_history_item", "RALVEREL.LobbyClubDataExportHistoryItem", "UnityEngine.UI.ContentSizeFitter" },
            // The club jackpot's information, opened by the club lobby's jackpot banner.
            new[] { "UI/Popup/BBJ/popup_instantiate_bottom_BBJ_Information", "RALVEREL.BBJInformationBottomPopup" },
            // Unions: none yet (the description, create, join by id), pending, the union's main popup and what it opens.
            new[] { "UI/Popup/Union/popup_instantiate_fullscreen_Union_Description", "RALVEREL.Lobby_Club_Union_Description_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Create_Union", "RALVEREL.Lobby_Club_Union_Create_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Create_Complete_Union", "RALVEREL.Lobby_Club_Union_Create_Complete_Popup" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Join_Union", "RALVEREL.Lobby_Club_Union_Join1_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Join2_Union", "RALVEREL.Lobby_Club_Union_Join2_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Join_Pending_Union", "RALVEREL.Lobby_Club_Union_Join_Pending_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_fullscreen_Union_Main", "RALVEREL.LobbyClubUnionMainPopup" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Applicants_Union", "RALVEREL.LobbyClubUnionApplicantsPopup" },
            new[] { "Union/applicant_item", "RALVEREL.LobbyClubUnionApplicantsItem" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Club_List_Union", "RALVEREL.LobbyClubUnionClubListPopup" },
            new[] { "Union/club_item", "RALVEREL.LobbyClubUnionClubListItem" },
            new[] { "UI/Popup/Union/popup_instantiate_layer_Club_List_Detail_Union", "RALVEREL.LobbyClubUnionClubListDetailPopup" },
            new[] { "UI/Popup/Union/popup_instantiate_fullscreen_Union_Club_Removal", "RALVEREL.Lobby_Club_Union_Removal_Club_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_fullscreen_Union_Leave", "RALVEREL.Lobby_Club_Union_Leave_Popup" },
            new[] { "UI/Popup/Union/popup_instantiate_fullscreen_Union_Disband", "RALVEREL.Lobby_Club_Union_Disband_Popup" },
        };

        private static readonly Dictionary<string, string[]> ClubAdminSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.LobbyClubAdminPopup._masterPanel"] = new[] { "./Admin/master_panel" },
            ["RALVEREL.LobbyClubAdminPopup._superAgentPanel"] = new[] { "./Admin/super_agent_panel" },
            ["RALVEREL.LobbyClubAdminPopup._agentPanel"] = new[] { "./Admin/agent_panel" },
            ["RALVEREL.LobbyClubAdminPopup._playerPanel"] = new[] { "./Admin/player_panel" },
            // A member's panel: his games (0) and hands (1) of each game type.
            ["RALVEREL.LobbyClubAdminPanelPlayer._nlhDataTexts"] = new[] { "", "" },
            ["RALVEREL.LobbyClubAdminPanelPlayer._ploDataTexts"] = new[] { "", "" },
            ["RALVEREL.LobbyClubAdminPanelPlayer._shoDataTexts"] = new[] { "", "" },
            ["RALVEREL.LobbyClubAdminPanelPlayer._sngDataTexts"] = new[] { "", "" },
            ["RALVEREL.LobbyClubAdminPanelPlayer._mttDataTexts"] = new[] { "", "" },
            // The time zones' row, confirmed by its button.
            ["RALVEREL.LobbyTimeZonePopup._originItem"] = new[] { "Admin/time_zone_item" },
            ["RALVEREL.LobbyTimeZoneListItem._utcTexts"] = new[] { "" },
            ["RALVEREL.LobbyTimeZonePopup._buttonConfirm.m_OnClick"] = new[] { "RALVEREL.LobbyTimeZonePopup.OnClickConfirm" },
            // The logo popup: the upload slot and the seven basic logos; the name checked as it is typed, the change button.
            ["RALVEREL.Lobby_Club_Change_Logo_Name_Popup._logo_imgs"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.Lobby_Club_Change_Logo_Name_Popup._logo_objs"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.Lobby_Club_Change_Logo_Name_Popup._select_objs"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.Lobby_Club_Change_Logo_Name_Popup._club_name_input_field.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Club_Change_Logo_Name_Popup.OnChangeBtnEnable" },
            ["RALVEREL.Lobby_Club_Change_Logo_Name_Popup._change_btn.m_OnClick"] = new[] { "RALVEREL.Lobby_Club_Change_Logo_Name_Popup.OnClickChangeClub" },
            // The game history's six game-type tabs (all, NLH, PLO, 6+, SNG, MTT) and rows; the club data's rows.
            ["RALVEREL.LobbyClubAdminGameDataPopup._gameTypeButton"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.LobbyClubAdminGameDataScroll._Params.ItemPrefab"] = new[] { "./Admin/game_data_item" },
            ["RALVEREL.LobbyClubDataScroll._Params._datePrefab"] = new[] { "./ClubData/date_item" },
            ["RALVEREL.LobbyClubDataScroll._Params._itemPrefab"] = new[] { "./ClubData/data_item" },
            // The export's report rows (data, member balance, trade record, diamond statement, leaderboard) and history rows.
            ["RALVEREL.LobbyClubDataExportDataPanel._items"] = new[] { "", "", "", "", "" },
            ["RALVEREL.LobbyClubDataExportHistoryScroll._Params.ItemPrefab"] = new[] { "./ClubData/export_history_item" },
            // A union's name checked as it is typed; the union lists' rows.
            ["RALVEREL.Lobby_Club_Union_Create_Popup._create_union_name_input_field.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Club_Union_Create_Popup.OnChangedUnionName" },
            ["RALVEREL.LobbyClubUnionApplicantsScroll._Params.ItemPrefab"] = new[] { "./Union/applicant_item" },
            ["RALVEREL.LobbyClubUnionClubListScroll._Params.ItemPrefab"] = new[] { "./Union/club_item" },
            ["RALVEREL.Lobby_Club_Union_Create_Popup._ok_btn.m_OnClick"] = new[] { "RALVEREL.Lobby_Club_Union_Create_Popup.OnClickCreateUnion" },
            // The tables a traced member sits at, as game-list rows.
            ["RALVEREL.LobbyClubMemberDetailTracePlayerScroll._Params.ItemPrefab"] = new[] { "./Lobby/club_lobby_game" },
        };

        // The admin popup's four panels start hidden: it shows the viewer's.
        private static readonly Dictionary<string, Action<Component>> ClubAdminSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.LobbyClubAdminPopup"] = popup => Array.ForEach(new[] { "_masterPanel", "_superAgentPanel", "_agentPanel", "_playerPanel" },
                panel => Field<Component>(popup, panel).gameObject.SetActive(false)),
            // Each export row is one report, in the order of ReportTab.
            ["RALVEREL.LobbyClubDataExportDataPanel"] = panel =>
            {
                RALVEREL.LobbyClubDataExportDataItem[] items = Field<RALVEREL.LobbyClubDataExportDataItem[]>(panel, "_items");
                for (int i = 0; i < items.Length; i++)
                    SetField(items[i], "_type", (ReportTab)i);
            },
        };
    }
}
