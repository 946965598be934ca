// The start's tables for a table window's talk and company: the chat, hand history, real-time result, profile, smart HUD,
// note, label, kick-out and host popups, the throwables, and what their code indexes.
using System.Collections.Generic;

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
            // Its replay table: the table's own prefabs asset, no action rows.
            ["RALVEREL.InGameHandHistoryPopup._gamePrefab"] = new[] { "Table/GamePrefab" },
            ["RALVEREL.InGameHandHistoryScroll._hhPrefab"] = new[] { "Table/HHActPrefab" },
            ["RALVEREL.HHActPrefab.Prefabs"] = new string[0],
            // A panel of actions a street (preflop, flop, turn, river, showdown).
            ["RALVEREL.InGameHandHistoryScroll._sub_panel_obj"] = new[] { "", "", "", "", "" },
        };
    }
}
