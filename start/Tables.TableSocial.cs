// The start's tables for a table window's talk and company: the chat, hand history, real-time result, profile, smart HUD,
// note, label, kick-out and host popups, and what their code indexes.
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
            new[] { "Table/RealTimeResult/Hand", "UnityEngine.RectTransform", "RALVEREL.InGameRealTimeResultGroup" },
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
