// The start's tables for a table window's talk and company: the chat, hand history, real-time result, profile, smart HUD,
// note, label, kick-out and host popups, the throwables, and what their code indexes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] TableSocialPrefabs =
        {
            new[] { "UI/Popup/InGame/popup_instantiate_Chat_Emoji_PC", "UnityEngine.RectTransform", "RALVEREL.InGameChatEmojiPopup" },
            new[] { "Table/Chat/TextMine", "UnityEngine.RectTransform", "RALVEREL.InGameChatItemTextMine" },
            new[] { "Table/Chat/TextPlayer", "UnityEngine.RectTransform", "RALVEREL.InGameChatItemTextPlayer" },
            new[] { "Table/Chat/ImageMine", "UnityEngine.RectTransform", "RALVEREL.InGameChatItemImageMine" },
            new[] { "Table/Chat/ImagePlayer", "UnityEngine.RectTransform", "RALVEREL.InGameChatItemImagePlayer" },
            new[] { "Table/Chat/ApiError", "UnityEngine.RectTransform", "RALVEREL.InGameChatItemApiError" },
            new[] { "Table/RingInformationItem", "RALVEREL.RingInformationItem" },
            new[] { "UI/Popup/popup_instantiate_layer_TableHostSetting", "UnityEngine.RectTransform", "RALVEREL.TableHostSettingPopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_Real_Time_Result_PC", "UnityEngine.RectTransform", "RALVEREL.InGameRealTimeResultPopup" },
            new[] { "Table/RealTimeResult/Hand", "UnityEngine.RectTransform", "RALVEREL.InGameRealTimeResultGroup", "UnityEngine.UI.ContentSizeFitter" },
            new[] { "Table/RealTimeResult/Winner", "UnityEngine.RectTransform", "RALVEREL.InGameRealTimeResultItem" },
            new[] { "Table/RealTimeResult/Observer", "UnityEngine.RectTransform", "RALVEREL.InGameRealTimeResultObserverItem" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_ProfilePopup", "UnityEngine.RectTransform", "RALVEREL.ProfilePopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_ProfilePopup_Me", "UnityEngine.RectTransform", "RALVEREL.MyProfilePopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_KickOut", "UnityEngine.RectTransform", "RALVEREL.KickOutPopup" },
            new[] { "UI/Popup/InGame/SmartHUD/popup_instantiate_center_SmartHUD_Profile", "UnityEngine.RectTransform", "RALVEREL.SmartHUDPopup" },
            new[] { "UI/Popup/InGame/SmartHUD/popup_instantiate_center_SmartHUD_MyProfile", "UnityEngine.RectTransform", "RALVEREL.SmartHUDMyPopup" },
            new[] { "UI/Popup/InGame/SmartHUD/popup_instantiate_center_SmartHUD_Note_Edit", "UnityEngine.RectTransform", "RALVEREL.InGameNoteEditPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_InsufficientBalance", "UnityEngine.RectTransform", "RALVEREL.InsufficientBalancePopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_fullscreen_HandHistory_PC", "UnityEngine.RectTransform", "RALVEREL.InGameHandHistoryPopup" },
            new[] { "Table/HandHistory/Action", "UnityEngine.RectTransform", "RALVEREL.InGameHandHistoryItemAction" },
            new[] { "Table/HandHistory/Allin", "UnityEngine.RectTransform", "RALVEREL.InGameHandHistoryItemAllin" },
            new[] { "Table/HandHistory/CardShow", "UnityEngine.RectTransform", "RALVEREL.InGameHandHistoryItemCardShow" },
            new[] { "Table/HandHistory/Summary", "UnityEngine.RectTransform", "RALVEREL.InGameHandHistoryItemSummary" },
            new[] { "Table/HandHistory/ActionText", "UnityEngine.RectTransform", "RALVEREL.InGame_Hand_History_action_item" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_ProfileEditLabelPopup", "UnityEngine.RectTransform", "RALVEREL.ProfileEditLabelPopup" },
            new[] { "Table/Splash/Aim", "UnityEngine.RectTransform", "RALVEREL.Splash.UISplashAim" },
            new[] { "Table/Splash/Throw", "UnityEngine.RectTransform", "RALVEREL.Splash.EggThrowBehaviour" },
            new[] { "Table/SmartHUD/HandRank", "UnityEngine.RectTransform", "RALVEREL.SmartHUDMyBoxHandRank", "RALVEREL.PanelScrollItemView" },
            new[] { "Table/SmartHUD/Hud", "UnityEngine.RectTransform", "RALVEREL.SmartHUDMyBoxHud", "RALVEREL.PanelScrollItemView" },
            new[] { "Table/SmartHUD/Stats", "UnityEngine.RectTransform", "RALVEREL.SmartHUDMyBoxStat", "RALVEREL.PanelScrollItemView" },
            new[] { "Table/SmartHUD/StatsBody", "UnityEngine.RectTransform", "RALVEREL.SmartHUDMyBoxStatBody" },
            new[] { "Table/SmartHUD/NicknameHistoryItem", "UnityEngine.RectTransform", "RALVEREL.SmartHUDNicknameHistoryScrollItemView" },
            new[] { "Table/SmartHUD/GameType", "UnityEngine.RectTransform", "RALVEREL.SmartHUDGameTypeScrollItemView" },
        };

        private static readonly Dictionary<string, string[]> TableSocialSceneFields = new Dictionary<string, string[]>
        {
            // A row of the table's rules, shown once the club's options (12/3011) come.
            ["RALVEREL.RingInformationPanel._origin"] = new[] { "Table/RingInformationItem" },
            // The chat's rows (own and others' lines and emoji, a failed send) and its emoji keys.
            ["RALVEREL.InGameChatEmojiScroll._Params.textMinePrefab"] = new[] { "Table/Chat/TextMine" },
            ["RALVEREL.InGameChatEmojiScroll._Params.textPlayerPrefab"] = new[] { "Table/Chat/TextPlayer" },
            ["RALVEREL.InGameChatEmojiScroll._Params.imageMinePrefab"] = new[] { "Table/Chat/ImageMine" },
            ["RALVEREL.InGameChatEmojiScroll._Params.imagePlayerPrefab"] = new[] { "Table/Chat/ImagePlayer" },
            ["RALVEREL.InGameChatEmojiScroll._Params.ApiErrorPrefab"] = new[] { "Table/Chat/ApiError" },
            ["RALVEREL.InGameChatEmojiPanel._emojiButtons"] = new[] { "", "", "", "", "", "", "", "" },
            // The label editor's ten labels.
            ["RALVEREL.ProfileEditLabelPopup._items"] = new[] { "", "", "", "", "", "", "", "", "", "" },
            // The throwables' chest (bucket, egg, cigar, punch: items 0-3), the launcher's icon of each, its aim at a seat
            // and its sounds (the table's sound ids: aim, launch).
            ["RALVEREL.Splash.UISplashInventory.items"] = new[] { "", "", "", "" },
            ["RALVEREL.Splash.UISplashInventory.items[1].itemId"] = new[] { "1" },
            ["RALVEREL.Splash.UISplashInventory.items[2].itemId"] = new[] { "2" },
            ["RALVEREL.Splash.UISplashInventory.items[3].itemId"] = new[] { "3" },
            ["RALVEREL.Splash.UISplashLauncher.icons"] = new[] { "", "", "", "" },
            ["RALVEREL.Splash.UISplashLauncher.splashSetting"] = new[] { "Table/SplashSetting" },
            ["RALVEREL.Splash.SplashSettingObject.prefabAim"] = new[] { "Table/Splash/Aim" },
            // Each item's flight, thrown and received: one blank throw (the art is blank) with the egg's sound.
            ["RALVEREL.Splash.SplashSettingGroup.ItemSettings"] = new[] { "", "", "", "" },
            ["RALVEREL.Splash.SplashItemSetting.prefab"] = new[] { "Table/Splash/Throw" },
            ["RALVEREL.Splash.SplashItemBehaviour._soundSettings"] = new[] { "" },
            ["RALVEREL.Splash.SoundSetting.id"] = new[] { "300" },
            ["RALVEREL.Splash.UISplashLauncher.soundSettingAim.id"] = new[] { "10" },
            ["RALVEREL.Splash.UISplashLauncher.soundSettingLaunch.id"] = new[] { "11" },
            // The own smart HUD box's panels (hand rank, HUD, stats) and the stats' row.
            ["RALVEREL.SmartHUDMyBoxView._panelScroll._panelViews"] = new[] { "./Table/SmartHUD/HandRank", "./Table/SmartHUD/Hud", "./Table/SmartHUD/Stats" },
            ["RALVEREL.SmartHUDMyBoxStat._scroll._Params.Prefabs"] = new[] { "Table/SmartHUD/StatsBody" },
            // The hand-rank panel's two hands of a double board, a hand's five card places (held cards raised); the Smart
            // HUD's nickname history and game type rows.
            ["RALVEREL.SmartHUDMyBoxHandRank._double"] = new[] { "", "" },
            ["RALVEREL.SmartHUDMyBoxHand.Poses"] = new[] { "", "", "", "", "" },
            ["RALVEREL.SmartHUDMyBoxHand.PosesUpper"] = new[] { "", "", "", "", "" },
            ["RALVEREL.SmartHUDNicknameHistoryDropDown._layout._prefab"] = new[] { "Table/SmartHUD/NicknameHistoryItem" },
            ["RALVEREL.SmartHUDPopup._viewHolder.GameTypeDropDown._scroll._Params.Prefabs"] = new[] { "Table/SmartHUD/GameType" },
            ["RALVEREL.SmartHUDMyPopup._viewHolder.GameTypeDropDown._scroll._Params.Prefabs"] = new[] { "Table/SmartHUD/GameType" },
            // The real-time result's rows: a hand with its winners, a watcher.
            ["RALVEREL.InGameRealTimeResultScroll._Params.ItemPrefab"] = new[] { "Table/RealTimeResult/Hand" },
            ["RALVEREL.InGameRealTimeResultGroup._itemPrefab"] = new[] { "Table/RealTimeResult/Winner" },
            ["RALVEREL.InGameRealTimeResultObserverScroll._Params.ItemPrefab"] = new[] { "Table/RealTimeResult/Observer" },
            // The hand history's arrows (back, forward) and the pot of each street.
            ["RALVEREL.InGameHandHistoryPopup._navigation_btns_obj"] = new[] { "", "" },
            ["RALVEREL.InGameHandHistoryPopup._street_moneys_text"] = new[] { "", "", "", "" },
            // Its replay table: the table's own prefabs asset; its action rows (given by the wiring below).
            ["RALVEREL.InGameHandHistoryPopup._gamePrefab"] = new[] { "Table/GamePrefab" },
            ["RALVEREL.InGameHandHistoryScroll._hhPrefab"] = new[] { "Table/HHActPrefab" },
            ["RALVEREL.HHActPrefab.Prefabs"] = new string[0],
            // An action row: the player's position badges (button, big blind, small blind, cut-off), its own and another's text of
            // the action; a winner's five cards.
            ["RALVEREL.InGameHandHistoryHolder._position_text"] = new[] { "", "", "", "" },
            ["RALVEREL.InGameHandHistoryItemAction._holder._mine_obj"] = new[] { "./Table/HandHistory/ActionText" },
            ["RALVEREL.InGameHandHistoryItemAction._holder._other_obj"] = new[] { "./Table/HandHistory/ActionText" },
            ["RALVEREL.InGameHandHistoryItemAllin._holder._mine_obj"] = new[] { "./Table/HandHistory/ActionText" },
            ["RALVEREL.InGameHandHistoryItemAllin._holder._other_obj"] = new[] { "./Table/HandHistory/ActionText" },
            ["RALVEREL.InGame_Hand_History_summary_item._cards_img"] = new[] { "", "", "", "", "" },
            // A panel of actions a street (preflop, flop, turn, river, showdown).
            ["RALVEREL.InGameHandHistoryScroll._sub_panel_obj"] = new[] { "", "", "", "", "" },
            // Its boards (one a run, up to three), each of five cards with a rabbit-hunt mark a card.
            ["RALVEREL.InGameHandHistoryBoards._boards"] = new[] { "", "", "" },
            ["RALVEREL.InGameHandHistoryBoard._cards"] = new[] { "", "", "", "", "" },
            ["RALVEREL.InGameHandHistoryBoard._rabbitHunts"] = new[] { "", "", "", "", "" },
        };

        private static readonly Dictionary<string, Action<Component>> TableSocialSceneWiring = new Dictionary<string, Action<Component>>
        {
            // The hand history's seat places hold, at their chat place, the bubble of an insurance paid, as its prefab holds them.
            ["RALVEREL.InGameHandHistoryPopup"] = popup => Array.ForEach(popup.GetComponentsInChildren<RALVEREL.SeatLocation>(true), seat =>
            {
                if (null == seat.ChatEmoji.GetComponent<RALVEREL.HandHistory_Upper_ChatBubble>())
                    Player.FillSerializedFields(seat.ChatEmoji.gameObject.AddComponent<RALVEREL.HandHistory_Upper_ChatBubble>());
            }),
            // An action row's position badges, each text within its own badge, which the row shows for the player's position alone.
            ["RALVEREL.InGameHandHistoryHolder"] = holder => Array.ForEach(((RALVEREL.InGameHandHistoryHolder)holder)._position_text,
                text => WithinOwn(text, text.name.Replace("_text", ""))),
            // A winner's row: each side's (own, another's) parts within its root, which the row shows for its side alone.
            ["RALVEREL.InGameHandHistoryItemSummary"] = summary => Array.ForEach(new[] { "_me", "_other" }, side =>
            {
                RALVEREL.InGameHandHistoryItemSummary.ItemGroup group = Field<RALVEREL.InGameHandHistoryItemSummary.ItemGroup>(summary, side);
                Array.ForEach(new[] { group.Normal, group.DoubleBoard, group.HiLo, group.BBJ }, part => part.Item.transform.SetParent(group.Root, false));
            }),
            // A winner's amount within its frame, which the row shows for a high or low hand alone.
            ["RALVEREL.InGame_Hand_History_summary_item"] = item => WithinOwn(Field<UnityEngine.UI.Text>(item, "_moneyText"), "_money"),
            // Its action rows, a prefab a kind of the actions a hold'em hand logs (checks and folds, bets, calls and blinds, all-ins, cards
            // shown, winners, insurance), from which the scroll makes its pools.
            ["RALVEREL.InGameHandHistoryScroll"] = scroll => ((RALVEREL.InGameHandHistoryScroll)scroll)._hhPrefab.Prefabs = new[]
            {
                TableActionType.action, TableActionType.blind, TableActionType.money_action, TableActionType.insurance, TableActionType.straddle_allin,
                TableActionType.allin, TableActionType.card_show, TableActionType.summary,
            }.Select(kind => new RALVEREL.Pair<TableActionType, GameObject>(kind, Resources.Load<GameObject>("Table/HandHistory/"
                + (TableActionType.allin == kind ? "Allin" : TableActionType.card_show == kind ? "CardShow" : TableActionType.summary == kind ? "Summary" : "Action")))).ToArray(),
        };

        // A part placed within an object of its own under its parent (a badge, a frame), which the code shows or hides; once.
        private static void WithinOwn(Component part_, string name_)
        {
            if (part_.transform.parent.name == name_)
                return;
            GameObject own = new GameObject(name_, typeof(RectTransform));
            own.transform.SetParent(part_.transform.parent, false);
            part_.transform.SetParent(own.transform, false);
        }
    }
}
