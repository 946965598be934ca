// The start's tables for club leaderboards: the managers' list with its two tabs (the club's own, the union's), the
// members' list with its two tabs (running and to come, ended), the create form and its reward rows (prefab files are
// not written).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] LeaderboardPrefabs =
        {
            new[] { "UI/Popup/System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard", "RALVEREL.club_leaderboard_main_popup" },
            new[] { "club_leaderboard/main_panel_create", "RALVEREL.club_leaderboard_main_panel", "_is_create_tab=true" },
            new[] { "club_leaderboard/main_panel_union", "RALVEREL.club_leaderboard_main_panel", "_is_create_tab=false" },
            new[] { "club_leaderboard/main_item", "RALVEREL.club_leaderboard_main_scroll_item" },
            new[] { "UI/Popup/System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main", "RALVEREL.club_leaderboard_player_main_popup" },
            new[] { "club_leaderboard/player_panel_in_progress", "RALVEREL.club_leaderboard_player_main_panel", "_inprogress_yn=true" },
            new[] { "club_leaderboard/player_panel_ended", "RALVEREL.club_leaderboard_player_main_panel", "_inprogress_yn=false" },
            new[] { "club_leaderboard/player_item", "RALVEREL.club_leaderboard_player_main_scroll_item" },
            new[] { "UI/Popup/System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_Create_New", "RALVEREL.club_leaderboard_create_new_popup" },
            new[] { "club_leaderboard/reward_item", "RALVEREL.club_leaderboard_create_new_reward_item" },
            // A leaderboard's detail, the managers' and the members', with its prizes or ranking a row each.
            new[] { "UI/Popup/System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_detail", "RALVEREL.club_leaderboard_main_detail_popup" },
            new[] { "club_leaderboard/detail_item", "RALVEREL.club_leaderboard_main_detail_scroll_item" },
            new[] { "UI/Popup/System/club_leaderboard/popup_instantiate_fullscreen_Leaderboard_Main_detail", "RALVEREL.club_leaderboard_player_main_detail_popup" },
            new[] { "club_leaderboard/player_detail_item", "RALVEREL.club_leaderboard_player_main_detail_scroll_item" },
        };

        private static readonly Dictionary<string, string[]> LeaderboardSceneFields = new Dictionary<string, string[]>
        {
            // Each popup's two tabs, the first shown on opening; a list's rows.
            ["RALVEREL.club_leaderboard_main_popup._panels"] = new[] { "./club_leaderboard/main_panel_create", "./club_leaderboard/main_panel_union" },
            ["RALVEREL.club_leaderboard_main_scroll._Params.ItemPrefab"] = new[] { "./club_leaderboard/main_item" },
            ["RALVEREL.club_leaderboard_player_main_popup._panels"] = new[] { "./club_leaderboard/player_panel_in_progress", "./club_leaderboard/player_panel_ended" },
            ["RALVEREL.club_leaderboard_player_main_scroll._Params.ItemPrefab"] = new[] { "./club_leaderboard/player_item" },
            // A manager's row: the in progress, announced, ended and deleted labels; a member's row: its running, to come
            // and ended faces.
            ["RALVEREL.club_leaderboard_main_scroll_item._label_objs"] = new[] { "", "", "", "" },
            ["RALVEREL.club_leaderboard_player_main_scroll_item._panel_objs"] = new[] { "", "", "" },
            // The prize totals (chips, memberships, merchandise) and a prize of one kind.
            ["RALVEREL.GGMultiCurrencyClub._plus_objs"] = new[] { "", "" },
            ["RALVEREL.GGMultiCurrencyClub._item_objs"] = new[] { "", "", "" },
            ["RALVEREL.GGMultiCurrencyClub._icon_objs"] = new[] { "", "", "" },
            ["RALVEREL.GGMultiCurrencyClub._item_texts"] = new[] { "", "", "" },
            ["GGCurrencyClub._prize_texts"] = new[] { "", "", "", "" },
            ["GGCurrencyClub._prize_objs"] = new[] { "", "", "", "" },
            // The create form: union off and on, the tournament kinds (all, MTT, SNG), the eight games, the add-one and
            // add-ten reward buttons, the reward row and its kinds (chips, membership, merchandise).
            ["RALVEREL.club_leaderboard_create_new_panel._union_leaderboard_toggles"] = new[] { "", "" },
            ["RALVEREL.club_leaderboard_create_new_panel._tour_type_buttons"] = new[] { "", "", "" },
            ["RALVEREL.club_leaderboard_create_new_panel._game_type_buttons"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.club_leaderboard_create_new_panel._reward_add_btns"] = new[] { "", "" },
            ["RALVEREL.club_leaderboard_create_new_panel._reward_prefab"] = new[] { "./club_leaderboard/reward_item" },
            ["RALVEREL.club_leaderboard_create_new_reward_item._reward_types_obj"] = new[] { "", "", "" },
            ["RALVEREL.club_leaderboard_create_new_reward_item._reward_merchandise_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.club_leaderboard_create_new_reward_item.OnChangeEndMerchandise" },
            // A detail's state faces (announced, in progress, ended, deleted), its list's kinds (prizes, the club's
            // ranking, the union's) and a row's faces of each kind.
            ["RALVEREL.club_leaderboard_main_detail_popup._state_objs"] = new[] { "", "", "", "" },
            ["RALVEREL.club_leaderboard_main_detail_scroll._Params.ItemPrefab"] = new[] { "./club_leaderboard/detail_item" },
            ["RALVEREL.club_leaderboard_main_detail_scroll._category_objs"] = new[] { "", "", "" },
            ["RALVEREL.club_leaderboard_main_detail_scroll_item._sub_objs"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.club_leaderboard_player_main_detail_scroll._Params.ItemPrefab"] = new[] { "./club_leaderboard/player_detail_item" },
            ["RALVEREL.club_leaderboard_player_main_detail_scroll._category_objs"] = new[] { "", "", "" },
            ["RALVEREL.club_leaderboard_player_main_detail_scroll_item._sub_objs"] = new[] { "", "", "", "", "", "", "", "" },
            // A chip amount's field: its text filtered as it is typed, taken when the typing ends.
            ["RALVEREL.GGInputFieldBtn._inputfield.m_OnValueChanged"] = new[] { "RALVEREL.GGInputFieldBtn.OnInputFieldValueChanged" },
            ["RALVEREL.GGInputFieldBtn._inputfield.m_OnEndEdit"] = new[] { "RALVEREL.GGInputFieldBtn.OnInputFieldChangeEnd" },
        };

        // The reward row the form copies stays hidden.
        private static readonly Dictionary<string, Action<Component>> LeaderboardSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.club_leaderboard_create_new_panel"] = panel => Field<GameObject>(panel, "_reward_prefab").SetActive(false),
        };
    }
}
