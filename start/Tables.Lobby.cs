// The start's tables for the lobby, events and wallet jobs: the popups and rows they open (prefab files are not
// written) and what their code indexes or finds beside itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DanielLochner.Assets.SimpleScrollSnap;
using SuperScrollView;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] LobbyPrefabs =
        {
            new[] { "Lobby/banner", "RALVEREL.Home_Club_Banner_Scroll_Item" },
            // The passport's brands (one a page of its swipe) and the live tours of its list.
            new[] { "Lobby/passport_brand", "RALVEREL.PassportPanel_PassportItem" },
            new[] { "Lobby/passport_tour", "RALVEREL.PassportPanel_ListItem" },
            new[] { "UI/Popup/Passport/popup_instantiate_fullscreen_LiveEvent_W", "AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent.LiveEventPopup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_layer_bottom_ralverel_redeem_keypad", "RALVEREL.gallevan_redeem_keypad_popup" },
            // A member's redeem with a partner: its confirm, then its complete panel.
            new[] { "UI/Popup/Passport/popup_instantiate_fullscreen_LiveEvent_Redeem_W", "RALVEREL.LiveEventRedeemPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_coupon_input", "RALVEREL.CouponInputPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_coupon_reward_W", "RALVEREL.CouponRewardPopup" },
            // The T-dollar, ticket and live-ticket histories: the rows of their lists (a day's heading, an entry) and the
            // tickets to pick from.
            new[] { "UI/Popup/System/popup_instantiate_layer_W_Notice_Message", "RALVEREL.Notice_Message_Popup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_QRCode", "RALVEREL.MePanel_QRCode_Popup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_QRCode_SendMail", "RALVEREL.MePanel_QRCode_SendEmail_Popup" },
            new[] { "UI/Popup/Event/popup_instantiate_layer_Event_Lucky_Draw", "RALVEREL.Event_LuckyDraw_Popup" },
            // Refer a friend: the event's reward tiers, a tier's reward claimed.
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_Refer_A_Friend_Event", "RALVEREL.ReferAFriendEventPopup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_InviteNEarn", "RALVEREL.EventInviteEarnPopup" },
            new[] { "Lobby/refer_a_friend_tier", "RALVEREL.ReferAFriendEventItem" },
            new[] { "UI/Popup/Lobby/popup_instantiate_layer_W_Refer_A_Friend_Reward_Ticket", "RALVEREL.ReferAFriendRewardTicketPopup" },
            new[] { "UI/Popup/TDollar/popup_instantiate_fullscreen_Me_Tdollar_detail_W", "RALVEREL.TDollarHistoryPopup" },
            new[] { "UI/Popup/TDollar/popup_instantiate_fullscreen_Me_Tdollar_Redeem_W", "RALVEREL.TDollarHistoryRedeemPopup" },
            new[] { "TDollar/tdollar_day", "RALVEREL.TDollarHistoryPopup_Date_Item" },
            new[] { "TDollar/tdollar_entry", "RALVEREL.TDollarHistoryPopup_Info_Item" },
            new[] { "UI/Popup/TDollar/popup_instantiate_fullscreen_Me_Ticket_detail_W", "RALVEREL.TicketHistoryPopup" },
            new[] { "TDollar/ticket_day", "RALVEREL.TicketHistoryPopup_Date_Item" },
            new[] { "TDollar/ticket_entry", "RALVEREL.TicketHistoryPopup_Info_Item" },
            new[] { "TDollar/ticket", "RALVEREL.TicketHistoryPopup_UpperItem" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_Me_LiveTicket_detail_W", "RALVEREL.LiveTicketHistoryPopup" },
            new[] { "Lobby/live_ticket_day", "RALVEREL.LiveTicketHistoryPopup_Date_Item" },
            new[] { "Lobby/live_ticket_entry", "RALVEREL.LiveTicketHistoryPopup_Info_Item" },
            new[] { "Lobby/live_ticket", "RALVEREL.LiveTicketHistoryPopup_UpperItem" },
            new[] { "UI/Popup/Membership/popup_instantiate_bottom_W_MyTicket", "RALVEREL.MyTicket_Popup" },
            new[] { "Membership/my_ticket", "RALVEREL.MyTicket_List_Item" },
            // The inbox and the rows of its system, club and ticket lists.
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_InBox_W", "RALVEREL.InBox.InBoxPopup" },
            new[] { "InBox/system_message", "RALVEREL.InBoxSystemItemView" },
            new[] { "InBox/club_message", "RALVEREL.InBoxClubItemView" },
            new[] { "InBox/club_ticket", "RALVEREL.InBoxTicketItemView" },
            // The tournaments played (the Me tab's hand history), and the career and hand history a club's admin opens.
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_My_Tournament", "RALVEREL.MePanelMyTournamentPopup" },
            new[] { "Lobby/my_tournament", "RALVEREL.MePanelMyTournamentItem" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Career", "RALVEREL.LobbyCareerPopup" },
            new[] { "Admin/career_figures", "RALVEREL.LobbyCareerHeaderItem" },
            new[] { "Admin/career_heading" },
            new[] { "Admin/career_game", "RALVEREL.LobbyCareerItem" },
            new[] { "Admin/career_no_game" },
            new[] { "Admin/career_filler" },
            new[] { "UI/Popup/Admin/popup_instantiate_fullscreen_Admin_Hand_History", "RALVEREL.LobbyProfileHandHistoryPopup" },
            new[] { "Admin/hand_history_game", "RALVEREL.LobbyProfileHandHistoryItem" },
        };

        private static readonly Dictionary<string, string[]> LobbySceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.Home_Club_Banner_Scroll._obj"] = new[] { "Lobby/banner" },
            ["RALVEREL.PassportPanel_PassportScroll._obj"] = new[] { "Lobby/passport_brand" },
            // The redeem keypad's keys 0-9 and its last (no digit) key; the amounts its buttons add: 100, 500, 1000 T$, all.
            ["RALVEREL.UISimpleKeyPad3._key_pad_buttons"] = new[] { "", "", "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.gallevan_redeem_keypad_popup._addMoneyButtons"] = new[] { "", "", "", "" },
            // The redeem popup's rows, one a partner in PaymentProvider's order (T-dollar nickname, Luxon Pay, Amazon).
            ["RALVEREL.LiveEventRedeemConfirmPanel._items"] = new[] { "", "", "" },
            ["RALVEREL.LiveEventRedeemCompletePanel._items"] = new[] { "", "", "" },
            ["RALVEREL.LiveEventRedeemConfirmItem._amountTexts"] = new[] { "" },
            ["RALVEREL.LiveEventRedeemCompleteItem._amountTexts"] = new[] { "" },
            // A history entry's texts: its title, amount, content and time.
            ["RALVEREL.TDollarHistoryPopup_Info_Item._texts"] = new[] { "", "", "", "" },
            ["RALVEREL.TicketHistoryPopup_Info_Item._texts"] = new[] { "", "", "", "" },
            ["RALVEREL.LiveTicketHistoryPopup_Info_Item._texts"] = new[] { "", "", "", "" },
            ["RALVEREL.TDollarHistoryPopup_Panel._go_items"] = new[] { "TDollar/tdollar_day", "TDollar/tdollar_entry" },
            ["RALVEREL.TicketHistoryPopup_Panel._go_items"] = new[] { "TDollar/ticket_day", "TDollar/ticket_entry" },
            ["RALVEREL.TicketHistoryPopup_UpperScroll._obj"] = new[] { "TDollar/ticket" },
            ["RALVEREL.TicketHistoryPopup_UpperScroll._navigation_btns"] = new[] { "", "" },
            ["RALVEREL.LiveTicketHistoryPopup_Panel._go_items"] = new[] { "Lobby/live_ticket_day", "Lobby/live_ticket_entry" },
            ["RALVEREL.LiveTicketHistoryPopup_UpperScroll._obj"] = new[] { "Lobby/live_ticket" },
            ["RALVEREL.LiveTicketHistoryPopup_UpperScroll._navigation_btns"] = new[] { "", "" },
            // The tournaments played: "prize places only" on and off; the hand history's game kinds: all, hold'em, omaha,
            // short deck, sit & go, tournament; the career list's rows.
            ["RALVEREL.MePanelMyTournamentPanel._showItmButtons"] = new[] { "", "" },
            ["RALVEREL.LobbyProfileHandHistoryPopup._gameTypeButton"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.LobbyCareerScroll+MyParams._headerPrefab"] = new[] { "Admin/career_figures" },
            ["RALVEREL.LobbyCareerScroll+MyParams._subTitle"] = new[] { "Admin/career_heading" },
            ["RALVEREL.LobbyCareerScroll+MyParams._itemPrefab"] = new[] { "Admin/career_game" },
            ["RALVEREL.LobbyCareerScroll+MyParams._noDataPrefab"] = new[] { "Admin/career_no_game" },
            ["RALVEREL.LobbyCareerScroll+MyParams._dummyPrefab"] = new[] { "Admin/career_filler" },
            // The coupon reward's panels, one a CouponRewardPopup.RewardPanel.
            ["RALVEREL.CouponRewardPopup._panels"] = new[] { "", "", "", "", "", "" },
        };

        // The banner strip swipes (a scroll rect beside it); a banner is a button. The passport's brand swipe picks the
        // brand it stops at; its tour list's rows are live tours, each knowing the passport it is in.
        private static readonly Dictionary<string, Action<Component>> LobbySceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.Home_Club_Banner_Scroll"] = c => Beside<ScrollRect>(c),
            ["RALVEREL.Home_Club_Banner_Scroll_Item"] = c => Beside<Button>(c),
            ["RALVEREL.PassportPanel_PassportScroll"] = c =>
                Field<SimpleScrollSnap>(c, "_scroll").onPanelChanged.AddListener(((RALVEREL.PassportPanel_PassportScroll)c).OnScrollEnd),
            ["RALVEREL.PassportPanel_ListScroll"] = c =>
                ((RALVEREL.PassportPanel_ListScroll)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Lobby/passport_tour"),
            // The redeem popup shows one panel and, on it, the partner's row.
            ["RALVEREL.LiveEventRedeemPopup"] = c =>
            {
                Hidden(Field<Component>(c, "_confirmPanel"));
                Hidden(Field<Component>(c, "_completePanel"));
            },
            ["RALVEREL.LiveEventRedeemConfirmItem"] = c => Hidden(c),
            ["RALVEREL.LiveEventRedeemCompleteItem"] = c => Hidden(c),
            // A live event's panels are hidden until its panel controller shows one.
            ["AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent.LiveEventPopup"] = c =>
            {
                foreach (string panel in new[] { "_detailPanel", "_registerConfirmPanel", "_registerCompletePanel", "_bravonorPlusPanel" })
                    Hidden(Field<Component>(c, panel));
            },
            // The T-dollar redeem's steps are hidden until it shows one.
            ["RALVEREL.TDollarHistoryRedeemPopup"] = c =>
            {
                foreach (string panel in new[] { "_inputPanel", "_checkPanel", "_completePanel" })
                    Hidden(Field<Component>(c, panel));
            },
            // The redeem keypad's confirm button completes its input.
            ["RALVEREL.gallevan_redeem_keypad_popup"] = c =>
                Field<Button>(c, "_confirm_btn").onClick.AddListener(Field<RALVEREL.UISimpleKeyPad3>(c, "_keypad").OnInputCompleted),
            // The coupon field checks what is typed; confirm sends it.
            ["RALVEREL.CouponInputPopup"] = c =>
            {
                RALVEREL.CouponInputPopup popup = (RALVEREL.CouponInputPopup)c;
                Field<GGInputField>(c, "_code_ip").onValueChanged.AddListener(text => popup.OnInputfieldValueChanged());
                Field<Button>(c, "_confirm_btn").onClick.AddListener(popup.OnClickConfirm);
            },
            // A history's list makes its rows from the panel's row prefabs; its ticket swipe picks the ticket it stops at.
            ["RALVEREL.TDollarHistoryPopup_Panel"] = c => ListRows(c),
            ["RALVEREL.TicketHistoryPopup_Panel"] = c => ListRows(c),
            ["RALVEREL.LiveTicketHistoryPopup_Panel"] = c => ListRows(c),
            ["RALVEREL.TicketHistoryPopup_UpperScroll"] = c =>
                Field<SimpleScrollSnap>(c, "_scroll").onPanelChanged.AddListener(((RALVEREL.TicketHistoryPopup_UpperScroll)c).SelectPassport),
            ["RALVEREL.LiveTicketHistoryPopup_UpperScroll"] = c =>
                Field<SimpleScrollSnap>(c, "_scroll").onPanelChanged.AddListener(((RALVEREL.LiveTicketHistoryPopup_UpperScroll)c).SelectPassport),
            // The inbox's tabs, in PanelRegistry.PanelKind's order (system, club, ticket, system message), hidden until the
            // inbox selects one, and their rows.
            ["RALVEREL.InBox.InBoxPopup"] = c => SetField(c, "_tabPanels", new[]
            {
                typeof(RALVEREL.InBoxSystemPanel), typeof(RALVEREL.InBoxClubPanel), typeof(RALVEREL.InBoxTicketPanel), typeof(RALVEREL.InBox.SystemDetail.InBoxSystemDetailPanel)
            }.Select(panel => new RALVEREL.TabPanel
            {
                _panel = Hidden((RALVEREL.UIMonoBehaviour)Own(c, panel, panel.Name)),
                _tab = panel == typeof(RALVEREL.InBox.SystemDetail.InBoxSystemDetailPanel) ? null : (RALVEREL.UITab)Own(c, typeof(RALVEREL.UITab), panel.Name.Replace("Panel", "Tab"))
            }).ToArray()),
            ["RALVEREL.InBoxSystemPanel"] = c => ScrollRows(c, "InBox/system_message"),
            ["RALVEREL.InBoxClubPanel"] = c => ScrollRows(c, "InBox/club_message"),
            ["RALVEREL.InBoxTicketPanel"] = c => ScrollRows(c, "InBox/club_ticket"),
            ["RALVEREL.MePanelMyTournamentScroll"] = c => ((RALVEREL.MePanelMyTournamentScroll)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Lobby/my_tournament"),
            ["RALVEREL.LobbyProfileHandHistoryScroll"] = c =>
                ((RALVEREL.LobbyProfileHandHistoryScroll)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Admin/hand_history_game"),
            // The career list's row heights: its figures, its heading and a game, as their prefabs are.
            ["RALVEREL.LobbyCareerScroll"] = c =>
            {
                RALVEREL.LobbyCareerScroll.MyParams rows = ((RALVEREL.LobbyCareerScroll)c).Parameters;
                rows._heights = new List<float> { rows._headerPrefab.rect.height, rows._subTitle.rect.height, rows._itemPrefab.rect.height };
            },
            ["RALVEREL.ReferAFriendEventScroll"] = c => ((RALVEREL.ReferAFriendEventScroll)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Lobby/refer_a_friend_tier"),
            ["RALVEREL.MyTicket_List"] = c => ((RALVEREL.MyTicket_List)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Membership/my_ticket"),
            // The message across the screen shows when a message comes; the notice board is as wide as the lobby.
            ["RALVEREL.Wide_Message_Popup"] = c => c.gameObject.SetActive(false),
            ["RALVEREL.NoticeBoard"] = c => ((RectTransform)c.transform).sizeDelta = new Vector2(1280f, 60f),
            ["RALVEREL.PassportPanel_ListItem"] = c => SetField(c, "_parent", c.GetComponentInParent<RALVEREL.PassportPanel>()),
            // The passport's panels, one shown at a time: its live tours, then the redeem panels of the T-dollar, Amazon and
            // Luxon brands. "Registered tours only" starts unchecked; checking it asks for the list again.
            ["RALVEREL.PassportPanel"] = c =>
            {
                SetField(c, "_panels", new[] { "_list_scroll", "_galleVanPanel", "_amazonPanel", "_luxonPanel" }.Select(f => Field<Component>(c, f).gameObject).ToArray());
                GGCheckButton only = Field<GGCheckButton>(c, "_only_register_tour");
                Field<GameObject>(only, "_check_obj").SetActive(false);
                only.OnClick.AddListener(((RALVEREL.PassportPanel)c).OnClick_only_register_tour);
            },
        };

        // A list view's row prefabs are those of the panel that fills it (_view, _go_items); it shows ten rows.
        private static void ListRows(Component panel_)
        {
            LoopListView2 view = Field<LoopListView2>(panel_, "_view");
            SetField(view, "mItemPrefabDataList", Field<GameObject[]>(panel_, "_go_items").Select(row => new ItemPrefabConfData { mItemPrefab = row }).ToList());
            ((RectTransform)view.transform).sizeDelta = new Vector2(100f, 1000f);
        }

        // A panel's list (_scroll) makes its rows from these prefabs, one a view type.
        private static void ScrollRows(Component panel_, params string[] rows_)
        {
            Field<Loxodon.Framework.Views.UI.LoxodonOSAScroll>(panel_, "_scroll").Parameters.Prefabs = rows_.Select(row => Resources.Load<GameObject>(row)).ToArray();
        }

        // A component of its own the scene has under c_ (an object of that name, filled as the scene fills it; once).
        private static Component Own(Component c_, Type type_, string name_)
        {
            Transform child = c_.transform.Find(name_);
            if (null != child)
                return child.GetComponent(type_);
            GameObject go = new GameObject(name_, typeof(RectTransform));
            go.transform.SetParent(c_.transform, false);
            Component own = go.AddComponent(type_);
            Player.FillSerializedFields(own);
            return own;
        }

        private static T Hidden<T>(T c_) where T : Component
        {
            c_.gameObject.SetActive(false);
            return c_;
        }

        // A component the scene has beside c (made once, a copy keeps its own).
        private static T Beside<T>(Component c_) where T : Component
        {
            return c_.GetComponent<T>() ?? c_.gameObject.AddComponent<T>();
        }

        // Sets a serialized field of a behaviour, as the scene's wiring sets it.
        private static void SetField(Component component_, string name_, object value_)
        {
            FieldInfo field = component_.GetType().GetField(name_, BindingFlags.Instance | BindingFlags.NonPublic);
            // A blank the prefab's own filling made (no scene around it then) gives way to the object the scene names.
            if (field.GetValue(component_) is Component blank && blank.transform.parent == component_.transform)
                UnityEngine.Object.DestroyImmediate(blank.gameObject);
            field.SetValue(component_, value_);
        }
    }
}
