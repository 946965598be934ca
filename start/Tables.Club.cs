// The start's tables for the club jobs: the club slide's cards, the club lobby and the club popups (prefab files are not written).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] ClubPrefabs =
        {
            new[] { "Lobby/club_item", "RALVEREL.Home_Club_Scroll_Item" },
            new[] { "Lobby/club_create_item", "RALVEREL.Home_Club_Scroll_Create_Item" },
            new[] { "Lobby/club_lobby", "RALVEREL.Lobby_Club_View" },
            // The club lobby's list rows: the club's card, the filters, the create-game row, a game, the filler.
            new[] { "Lobby/club_lobby_info", "RALVEREL.Lobby_Club_Game_List_clubinfo_Item" },
            new[] { "Lobby/club_lobby_filter", "RALVEREL.Lobby_Club_Game_List_filter_Item" },
            new[] { "Lobby/club_lobby_create_game", "RALVEREL.Lobby_Club_Game_List_CreateGame_Item" },
            new[] { "Lobby/club_lobby_game", "RALVEREL.Lobby_Club_Game_List_Item" },
            // The password a private table or club tournament asks for.
            new[] { "UI/Popup/Lobby/popup_instantiate_layer_PrivateGame_Password", "RALVEREL.Lobby_PrivateGame_Password_Popup" },
            // A tournament row's state badge, coloured by a gradient.
            new[] { "Lobby/club_lobby_tour_state", "UnityEngine.UI.Image", "JoshH.UI.UIGradient" },
            new[] { "Lobby/club_lobby_empty" },
            // A club's tickets: the tournament chosen, the members chosen, the confirmation (its panels and rows).
            new[] { "UI/Popup/Club/popup_instantiate_layer_CandidateGame", "RALVEREL.CandidateGamePopup" },
            new[] { "Club/candidate_game_panel", "RALVEREL.SendTicketCandidateGamePanel" },
            new[] { "Club/candidate_game_item", "RALVEREL.CandidateGameItemView" },
            new[] { "UI/Popup/Counter/popup_instantiate_fullscreen_SendTicket", "RALVEREL.SendTicketPopup" },
            new[] { "Counter/send_ticket_member_panel", "RALVEREL.SendTicketMemberPanel" },
            new[] { "Counter/send_ticket_confirm_panel", "RALVEREL.SendTicketConfirmPanel" },
            new[] { "Counter/send_ticket_confirm_item", "RALVEREL.SendTicketConfirmItemView" },
            // The club's bad-beat jackpot.
            new[] { "UI/Popup/BBJ/popup_instantiate_fullscreen_BBJ", "RALVEREL.BBJSettingPopup" },
            new[] { "UI/Popup/BBJ/popup_instantiate_fullscreen_BBJ_TopUp", "RALVEREL.BBJSettingTopUpPopup" },
            new[] { "UI/Popup/BBJ/popup_instantiate_fullscreen_BBJ_Topup_Confirm", "RALVEREL.BBJSettingTopUpConfirmPopup" },
            // The host's buy-in authorization: the popup (its tournament panel) and a player's row.
            new[] { "UI/Popup/popup_instantiate_Buyin_Authorization", "RALVEREL.InGameBuyInAuthorizationPopup" },
            new[] { "Club/buyin_autho_tour", "RALVEREL.InGameBuyInAuthorizationTourPanel" },
            new[] { "Club/buyin_autho_item", "RALVEREL.InGameBuyInAuthorizationItem" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Create_Club", "RALVEREL.Lobby_Create_Club_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Complete_Create_Club", "RALVEREL.Lobby_Create_Club_Complete_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Search_Club", "RALVEREL.Lobby_Search_Club_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Join_Club", "RALVEREL.Lobby_Join_Club_Popup" },
            // Creating a game: the custom and template tabs, then the new table's options.
            new[] { "UI/Popup/CreateGame/popup_instantiate_fullscreen_CreateGame", "RALVEREL.Lobby_Create_Game_Popup" },
            new[] { "UI/Popup/CreateGame/popup_instantiate_fullscreen_CreateGame_NewTable", "RALVEREL.Lobby_Create_Game_New_Table_Popup" },
            new[] { "UI/Popup/CreateGame/popup_instantiate_layer_Create_Templete_Lock", "RALVEREL.Lobby_Create_Templete_Lock_Popup" },
            new[] { "UI/CreateGame/template_item", "RALVEREL.Lobby_Create_Game_Templete_Item" },
            // A plus or minus key that repeats while held, and the time-bank rows of the new table's panels.
            new[] { "UI/CreateGame/repeat_button", "UnityEngine.UI.Button", "RALVEREL.Lobby_Create_Game_Button_Event" },
            new[] { "UI/CreateGame/time_bank", "RALVEREL.Lobby_Create_Game_New_Table_TimeBank" },
            // Members and applicants: the list with its rows, a member's detail and what it opens.
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Member", "RALVEREL.LobbyClubMemberListPopup" },
            new[] { "Club/member_item", "RALVEREL.LobbyClubMemberListItem" },
            new[] { "Club/applicant_item", "RALVEREL.LobbyClubMemberListApplicationItem" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Member_Detail", "RALVEREL.LobbyClubMemberDetailPopup" },
            new[] { "Club/member_manage_group", "RALVEREL.LobbyClubMemberManagementGroup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Filter", "RALVEREL.FilterPopup" },
            new[] { "System/filter_item", "RALVEREL.FilterItem" },
            new[] { "System/filter_content", "UnityEngine.UI.VerticalLayoutGroup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_Member_Role_Change", "RALVEREL.LobbyClubMemberDetailRoleChangePopup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_Member_Removal", "RALVEREL.LobbyClubMemberDetailRemovalPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_BanChat", "RALVEREL.LobbyClubMemberBanChatPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_UnblockChat", "RALVEREL.LobbyClubMemberBanChatUnblockPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_Trace_Player", "RALVEREL.LobbyClubMemberDetailTracePlayerPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Permission", "RALVEREL.LobbyClubMemberPermissionPopup" },
            new[] { "Club/permission_item", "RALVEREL.LobbyClubMemberPermissionItem" },
            // Leaving and disbanding a club (the club's id typed on a key pad).
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Leave", "RALVEREL.LobbyClubLeavePopup" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Disband", "RALVEREL.LobbyClubDisbandPopup" },
            // The club's cashier: its panels side by side (send out and claim back, tickets, the trade record, chip requests, a
            // player's own record) and their rows.
            new[] { "UI/Popup/Counter/popup_instantiate_fullscreen_Counter_Trade", "Popup.Counter.CounterPopup" },
            new[] { "Counter/trade_panel", "Popup.Counter.Trade.CounterTradePanel" },
            new[] { "Counter/send_ticket_panel", "RALVEREL.CounterSendTicketPanel" },
            new[] { "Counter/record_panel", "RALVEREL.CounterRecodePanel" },
            new[] { "Counter/chip_request_panel", "RALVEREL.CounterChipRequestPanel" },
            new[] { "Counter/record_player_panel", "RALVEREL.CounterRecodePlayerPanel" },
            new[] { "Counter/member_item", "RALVEREL.CounterMemberItemView" },
            new[] { "Counter/record_item", "RALVEREL.CounterRecodeItemView" },
            new[] { "Counter/record_player_item", "RALVEREL.CounterRecodeItemPlayerView" },
            new[] { "Counter/chip_request_item", "RALVEREL.CounterChipRequestItemView" },
            // Chips sent out to the members chosen or claimed back from them (a key pad and the members' rows), a member's request.
            new[] { "UI/Popup/Counter/popup_instantiate_fullscreen_Counter_SendOut", "RALVEREL.Credit.CreditCounterSendOutPopup" },
            new[] { "UI/Popup/Counter/popup_instantiate_fullscreen_Counter_ClaimBack", "RALVEREL.Credit.CreditCounterClaimBackPopup" },
            new[] { "Counter/credit_item", "RALVEREL.Credit.CreditItem" },
            new[] { "UI/Popup/Counter/popup_instantiate_layer_Chip_Application", "RALVEREL.ChipApplicationCenterPopup" },
            // Agents: a member's upline link and unlink, an agent's downlines (the list and its edit tab), the credit granted him.
            new[] { "UI/Popup/Club/popup_instantiate_layer_Agent_Link", "RALVEREL.LobbyClubMemberDetailAgentLinkPopup" },
            new[] { "Club/agent_link_item", "RALVEREL.LobbyClubMemberDetailAgentLinkItem" },
            new[] { "UI/Popup/Club/popup_instantiate_layer_Agent_UnLink", "RALVEREL.LobbyClubMemberDetailAgentUnLinkPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Downline_Player", "RALVEREL.LobbyClubMemberDetailDownlinePopup" },
            new[] { "Club/downline_player_panel", "RALVEREL.LobbyClubMemberDetailDownlinePlayerPanel" },
            new[] { "Club/downline_edit_panel", "RALVEREL.LobbyClubMemberDetailDownlineEditPanel" },
            new[] { "Club/downline_player_item", "RALVEREL.LobbyClubMemberDetailDownlinePlayerItem" },
            new[] { "Club/downline_edit_item", "RALVEREL.LobbyClubMemberDetailDownlineEditItem" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Grant_Credit", "RALVEREL.LobbyClubMemberDetailGrantCreditPopup" },
            new[] { "Club/grant_credit_item", "RALVEREL.LobbyClubMemberDetailGrantCreditItem" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Grant_SendOut", "RALVEREL.Credit.CreditGrantSendOutPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Club_Grant_ClaimBack", "RALVEREL.Credit.CreditGrantClaimBackPopup" },
            // A membership given to a member, and its confirmation.
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Send_Membership", "Lobby.UI.Club.LobbyClubMemberSendMembershipPopup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_Send_Membership_Complete", "Lobby.UI.Club.LobbyClubMemberSendMembershipCompletePopup" },
            // A key pad's dot key, with its label.
            new[] { "UI/Keypad/dot_button", "UnityEngine.UI.Button", "UnityEngine.UI.Text" },
        };

        private static readonly Dictionary<string, string[]> ClubSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.Home_Club_Scroll._obj"] = new[] { "Lobby/club_item" },
            ["RALVEREL.Home_Club_Scroll._create_club_obj"] = new[] { "Lobby/club_create_item" },
            ["RALVEREL.PageController._clubLobbyPrefab"] = new[] { "Lobby/club_lobby" },
            ["RALVEREL.ClubLobbyParams.ClubInfo.Origin"] = new[] { "Lobby/club_lobby_info" },
            ["RALVEREL.ClubLobbyParams.Filter.Origin"] = new[] { "Lobby/club_lobby_filter" },
            ["RALVEREL.ClubLobbyParams.CreateGame.Origin"] = new[] { "Lobby/club_lobby_create_game" },
            ["RALVEREL.ClubLobbyParams.GameTable.Origin"] = new[] { "Lobby/club_lobby_game" },
            ["RALVEREL.ClubLobbyParams.Empty.Origin"] = new[] { "Lobby/club_lobby_empty" },
            // The list asks the club lobby view for the game list of the rows it shows.
            ["RALVEREL.Lobby_Club_Game_List_Scroll._send_packet_event"] = new[] { "RALVEREL.Lobby_Club_View.SendUpdate" },
            // The filter row's height opened, for each of the six game-type tabs.
            ["RALVEREL.ClubLobbyParams.expandableItemExpandFactor_filter"] = new[] { "1179", "1179", "1179", "1179", "1179", "1179" },
            // The search popup's number keys 0-9.
            ["RALVEREL.UISimpleKeyPad_Number._number_buttons"] = new[] { "", "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.UISimpleKeyPad_Number._dot_button"] = new[] { "./UI/Keypad/dot_button" },
            // A club picture's five membership badges.
            ["RALVEREL.UIClub._membership_images_obj"] = new[] { "", "", "", "", "" },
            // A switch's off and on parents and their handles.
            ["RALVEREL.ToggleEffect2._parent_objs"] = new[] { "", "" },
            ["RALVEREL.ToggleEffect2._handle_objs"] = new[] { "", "" },
            // The new table's panels: blind groups (micro, low, medium, high), the Omaha variants (4, 5, 6 cards), private
            // off/on, the five action times (two labels each), restrictions (ip, gps, device, chat), bomb pot and call time off/on with their
            // hands/minutes choices, the tournaments' two-way switches.
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._blind_buttons"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._restrictions"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._game_variant_buttons"] = new[] { "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._private_game_toggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._action_time_buttons"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._action_time_buttons_text"] = new[] { "", "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._time_bank_on_obj"] = new[] { "./UI/CreateGame/time_bank" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._time_bank_off_obj"] = new[] { "./UI/CreateGame/time_bank" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._max_seat_minus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._max_seat_plus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._ante_minus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._ante_plus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._auto_start_minus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._auto_start_plus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._auto_extention_minus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel._auto_extention_plus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_minus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_plus_button"] = new[] { "./UI/CreateGame/repeat_button" },
            ["RALVEREL.Club.CreateTable.BombPot._toggles"] = new[] { "", "" },
            ["RALVEREL.Club.CreateTable.BombPot._cycleToggles"] = new[] { "", "" },
            ["RALVEREL.Club.CreateTable.CallTime._toggles"] = new[] { "", "" },
            ["RALVEREL.Club.CreateTable.CallTime._releaseToggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._satellite_game_toggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._bounty_toggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._multiDayGameToggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._descriptionToggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._descriptionToggles"] = new[] { "", "" },
            // The tournaments' blind speeds (slow, standard, turbo, hyper turbo) and payout types (three a sit-and-go, four a tournament), the
            // tournament's bounty types (normal, knockout) and its five re-entries' buy-ins.
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._blind_buttons"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._payout_structure_buttons"] = new[] { "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._blind_buttons"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._payout_structure_buttons"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._bounty_type_toggles"] = new[] { "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._re_entry_different_obj"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_total_buy_in_list_inputfield"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_total_buy_in_list_textfield"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_total_buy_in_list_text"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_buy_in_list_text"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_fee_list_inputfield"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_fee_list_textfield"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_fee_list_text"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_list_buyin_localize_text"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._reentry_list_prize_fee_localize_text"] = new[] { "", "", "", "", "" },
            // The template list: its row (also the row it measures), its five tabs (NLH, PLO, 6+, SNG, MTT).
            ["RALVEREL.Lobby_Create_Game_Templete_Panel._goItem"] = new[] { "./UI/CreateGame/template_item" },
            ["RALVEREL.Lobby_Create_Game_Templete_Panel._Params.ItemPrefab"] = new[] { "./UI/CreateGame/template_item" },
            ["RALVEREL.Lobby_Create_Game_Templete_Panel._template_tab_buttons"] = new[] { "", "", "", "", "" },
            // A new table's name, taken when its field is left.
            ["RALVEREL.Lobby_Create_Game_New_Table_Panel_Base._table_name_input_field.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_Panel_Base.OnEndEditTableName" },
            // A sit-and-go's and a tournament's total buy-in and fee, taken as they are typed and when their fields are left.
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._total_buy_in_inputfield.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel.OnValueChanged_TotalBuyIn" },
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._total_buy_in_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel.OnEndEdit_TotalBuyIn" },
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._fee_inputfield.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel.OnValueChanged_Fee" },
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel._fee_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel.OnEndEdit_Fee" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._total_buy_in_inputfield.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel.OnValueChanged_TotalBuyIn" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._total_buy_in_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel.OnEndEdit_TotalBuyIn" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._fee_inputfield.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel.OnValueChanged_Fee" },
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel._fee_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel.OnEndEdit_Fee" },
            // The member and applicant lists' rows; a member's three statistics periods (all, 7 days, custom) and management menu;
            // a filter's rows (with their label) and their list; the chat ban's periods; the menu permission rows.
            ["RALVEREL.LobbyClubMemberListScroll._Params.ItemPrefab"] = new[] { "./Club/member_item" },
            ["RALVEREL.LobbyClubMemberListApplicationScroll._Params.ItemPrefab"] = new[] { "./Club/applicant_item" },
            ["RALVEREL.LobbyClubMemberDetailHolder._gameStatButtons"] = new[] { "", "", "" },
            ["RALVEREL.LobbyClubMemberDetailHolder._manageGroup"] = new[] { "./Club/member_manage_group" },
            ["RALVEREL.FilterPopup._prefab"] = new[] { "./System/filter_item" },
            ["RALVEREL.FilterItem._fieldTexts"] = new[] { "" },
            ["RALVEREL.FilterPopup._scroll.m_Content"] = new[] { "./System/filter_content" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[0]._period"] = new[] { "block_1day" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[1]._period"] = new[] { "block_7day" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[2]._period"] = new[] { "block_30day" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[3]._period"] = new[] { "block_60day" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[4]._period"] = new[] { "block_90day" },
            ["RALVEREL.LobbyClubMemberBanChatPopup._items[5]._period"] = new[] { "permenent" },
            ["RALVEREL.LobbyClubMemberPermissionPopup._prefab"] = new[] { "Club/permission_item" },
            // The club notice on the club's row, sent when it is left after a change.
            ["RALVEREL.Lobby_Club_Game_List_clubinfo_Item._club_message_input.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_Club_Game_List_clubinfo_Item.OnValueChangedNotice" },
            ["RALVEREL.Lobby_Club_Game_List_clubinfo_Item._club_message_input.m_OnEndEdit"] = new[] { "RALVEREL.Lobby_Club_Game_List_clubinfo_Item.OnValueEndNotice" },
            // The cashier's panels, in the order of their view types, and their lists' rows.
            ["Popup.Counter.CounterPopup._panelScroll._panelViews"] = new[] { "", "", "", "", "" },
            ["Popup.Counter.CounterPopup._panelScroll._panelViews[0]._panelView"] = new[] { "./Counter/trade_panel" },
            ["Popup.Counter.CounterPopup._panelScroll._panelViews[1]._panelView"] = new[] { "./Counter/send_ticket_panel" },
            ["Popup.Counter.CounterPopup._panelScroll._panelViews[2]._panelView"] = new[] { "./Counter/record_panel" },
            ["Popup.Counter.CounterPopup._panelScroll._panelViews[3]._panelView"] = new[] { "./Counter/chip_request_panel" },
            ["Popup.Counter.CounterPopup._panelScroll._panelViews[4]._panelView"] = new[] { "./Counter/record_player_panel" },
            ["Popup.Counter.Trade.CounterTradePanel._scroll._Params.Prefabs"] = new[] { "Counter/member_item" },
            ["RALVEREL.CounterRecodePanel._scroll._Params.Prefabs"] = new[] { "Counter/record_item" },
            ["RALVEREL.CounterRecodePlayerPanel._scroll._Params.Prefabs"] = new[] { "Counter/record_player_item" },
            ["RALVEREL.CounterChipRequestPanel._scroll._Params.Prefabs"] = new[] { "Counter/chip_request_item" },
            ["RALVEREL.Credit.CreditPanel._goItem"] = new[] { "Counter/credit_item" },
            ["RALVEREL.Credit.CreditPanel._singleItem"] = new[] { "./Counter/credit_item" },
            ["RALVEREL.LobbyClubMemberDetailAgentLinkScroll._Params.ItemPrefab"] = new[] { "./Club/agent_link_item" },
            ["RALVEREL.LobbyClubMemberDetailDownlinePopup._panels"] = new[] { "./Club/downline_player_panel", "./Club/downline_edit_panel" },
            ["RALVEREL.LobbyClubMemberDetailDownlinePopup._buttons"] = new[] { "", "" },
            ["RALVEREL.LobbyClubMemberDetailDownlinePlayerPanel._scroll._Params.ItemPrefab"] = new[] { "./Club/downline_player_item" },
            ["RALVEREL.LobbyClubMemberDetailDownlineEditPanel._scroll._Params.ItemPrefab"] = new[] { "./Club/downline_edit_item" },
            ["RALVEREL.LobbyClubMemberDetailGrantCreditScroll._Params.ItemPrefab"] = new[] { "./Club/grant_credit_item" },
            // The membership packages' choices (send_memberships in stubs/Server/data.json), the member's card once.
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._membershipButton"] = new[] { "", "" },
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._useMembershipDaysList"] = new[] { "", "" },
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._membershipPurchaseDiamondList"] = new[] { "", "" },
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._avatarUis"] = new[] { "" },
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._playerNicknameTexts"] = new[] { "" },
            ["Lobby.UI.Club.LobbyClubMemberSendMembershipPopup._playerIDTexts"] = new[] { "" },
            // The password popup's field and its confirm key.
            ["RALVEREL.Lobby_PrivateGame_Password_Popup._password_inputfield.m_OnValueChanged"] = new[] { "RALVEREL.Lobby_PrivateGame_Password_Popup.OnValueChanged" },
            ["RALVEREL.Lobby_PrivateGame_Password_Popup._confirm_btn.m_OnClick"] = new[] { "RALVEREL.Lobby_PrivateGame_Password_Popup.OnClickConfirm" },
            // A game row's option badges: ip, gps, vpip, call time.
            ["RALVEREL.Lobby_Club_Game_List_Item._rg_option_objs"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Club_Game_List_Item._tour_state_bg_image"] = new[] { "./Lobby/club_lobby_tour_state" },
            ["RALVEREL.CandidateGamePopup._tabPanels"] = new[] { "Club/candidate_game_panel", "" },
            ["RALVEREL.SendTicketCandidateGamePanel._scroll._Params.Prefabs"] = new[] { "Club/candidate_game_item" },
            ["RALVEREL.SendTicketPopup._tabPanels"] = new[] { "Counter/send_ticket_member_panel", "Counter/send_ticket_confirm_panel", "Counter/send_ticket_panel" },
            ["RALVEREL.SendTicketMemberPanel._scroll._Params.Prefabs"] = new[] { "Counter/member_item" },
            ["RALVEREL.SendTicketConfirmPanel._scroll._Params.Prefabs"] = new[] { "Counter/send_ticket_confirm_item" },
            ["RALVEREL.InGameBuyInAuthorizationPopup._tourPanel"] = new[] { "./Club/buyin_autho_tour" },
            ["RALVEREL.InGameBuyInAuthorizationScroll._Params.ItemPrefab"] = new[] { "./Club/buyin_autho_item" },
        };

        private static readonly Dictionary<string, Action<Component>> ClubSceneWiring = new Dictionary<string, Action<Component>>
        {
            // The panels' Omaha variant choices show for an Omaha game alone; a tournament's guarantee shows once it is switched on.
            ["RALVEREL.Lobby_Create_Game_New_Table_NLH_Panel"] = panel => Field<GameObject>(panel, "_game_variant_obj").SetActive(false),
            ["RALVEREL.Lobby_Create_Game_New_Table_SNG_Panel"] = panel => Field<GameObject>(panel, "_game_variant_obj").SetActive(false),
            ["RALVEREL.Lobby_Create_Game_New_Table_MTT_Panel"] = panel =>
            {
                Field<GameObject>(panel, "_game_variant_obj").SetActive(false);
                Field<GameObject>(panel, "_guarantee_on_obj").SetActive(false);
            },
            // A game row shows a ring table's parts or a tournament's: each kind's under its own object, which the row shows or hides.
            ["RALVEREL.Lobby_Club_Game_List_Item"] = row =>
            {
                if (Field<UnityEngine.UI.Text>(row, "_game_title_text").transform.parent != row.transform)
                    return;
                Under(row, "_ring_child_obj", "_ringGameLabel", "_game_title_text", "_game_start_time", "_game_blind_text", "_game_buy_in_Text",
                    "_game_player_text", "_game_player_slider", "_game_player_img", "_private_game_yn", "_rg_option_objs", "_rg_my_position_img",
                    "_straddle_obj", "_db_obj", "_bp_obj", "_bp_db_obj", "_bbjObj");
                Under(row, "_tour_child_obj", "_tour_state_text", "_tourGameLabel", "_tour_state_bg_image", "_tour_state_time_text", "_tour_title_layout",
                    "_tour_title_text", "_go_tour_time", "_go_tour_players", "_tour_start_text", "_tour_buy_in_text", "_tour_prize_text", "_tour_player_count",
                    "_tour_private_game_yn", "_tg_my_position_img", "_multiDayText", "_bountyObj", "_koBountyObj", "_pkoBountyObj", "_multiDayObj");
            },
        };

        // The objects of component_'s fields (an array's each) placed under the object of its field parent_.
        private static void Under(Component component_, string parent_, params string[] fields_)
        {
            Transform parent = Field<GameObject>(component_, parent_).transform;
            foreach (string name in fields_)
            {
                object value = Field<object>(component_, name);
                foreach (object part in value as Array ?? new[] { value })
                    (part as GameObject ?? (part as Component)?.gameObject)?.transform.SetParent(parent, false);
            }
        }
    }
}
