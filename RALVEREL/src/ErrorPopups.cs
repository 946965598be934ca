/*
 * Turns numeric server result codes into localized popups, and for some codes into logout,
 * reconnect or shutdown actions. TryHandleErrorCode is the entry point for one-pass account
 * results: it handles codes -400099 and -400098 itself, reports success only for 0, and passes any
 * other code to ShowErrorCode. ShowErrorCode is the general switch, and its two enum overloads
 * just cast and forward to it. Box popups go through ShowMessageBox, which sends them either to
 * the common popup layer or to the popup layer of one table, chosen by gcKey. Restriction keys
 * sent by the server are parsed into OnePassLockState, and each state picks its own popup layout.
 */
using System;
using UnityEngine;
using TMPro;
using RALVEREL;
using DG.Tweening;
using UnityEngine.Events;


public static class ErrorPopups
{
    /// <summary>
    /// Returns true only when resultCode is 0. Every other code shows something and returns false,
    /// so callers continue only on true. The apiName argument is not used; the default branch
    /// always passes the fixed name "GGPassApi".
    /// </summary>
    public static bool TryHandleErrorCode(int resultCode, string resultKey, string apiName = "", ApiClient.AccountApi.Description description = null, string extraInfo = "")
    {
        switch (resultCode)
        {
            case -400099:
                // The restriction popup gets the server description here, so its start/end or
                // remaining-time slots can be filled in.
                ShowOnePassRestriction(resultKey, description, extraInfo);
                break;

            case 0:
                return true;

            case -400098:
                // Reconnection is paused and the network cancelled as soon as the notice appears.
                // The callback below then tries to reconnect the table socket, if one exists, and
                // logs out with true.
                Singleton2<LoginManager>.Instance.PauseReconnect();
                NetworkBridge.Cancel();
                ShowMessageBox(-1L, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("msg_ggpass_logout"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, delegate (YesNoUnknown code, object data)
                {
                    ITableClient tableClient;
                    if (NetworkBridge.TryGetSocket(out tableClient))
                    {
                        tableClient.ReconnectTable();
                    }
                    Singleton2<LoginManager>.Instance.Logout(true);
                }, null, SizeCategory.Small);
                break;

            default:
                {
                    ShowErrorCode(resultCode, "GGPassApi", 0, -1L, "");
                    break;
                }
        }
        return false;
    }

    /// <summary>
    /// gcKey -1 means no table: the box goes to the common layer with the requested size. Any other
    /// key is looked up among the open tables. If no table matches, nothing is shown at all, and
    /// the table path always uses SizeCategory.Small.
    /// </summary>
    private static void ShowMessageBox(long gcKey, DialogButtons buttons, string title, string message,
        string okText = "", string cancelText = "", ModelEventHandler callback = null, object data = null,
            SizeCategory size = SizeCategory.Small)
    {
        if (-1L == gcKey)
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(buttons, title, message, okText, cancelText, callback, data, size, PopupCode.Common);
            return;
        }

        IPooledTableView table = Singleton2<TableManager>.Instance.FindTableByGcKey(gcKey);
        if (table != null)
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, buttons, title, message, okText, cancelText, callback, data, SizeCategory.Small, PopupCode.Common);
        }
    }

    /// <summary>
    /// The server's restriction key is used twice: once as a localization key for the message text,
    /// and once as an OnePassLockState member name that picks the layout. The localized text can
    /// hold format slots that the chosen case fills in.
    /// </summary>
    private static void ShowOnePassRestriction(string restrictionKey, ApiClient.AccountApi.Description description, string extraInfo)
    {
        // With a blank key there is nothing to translate or parse, so a generic error message is
        // shown with a fixed code number.
        if (String.IsNullOrWhiteSpace(restrictionKey))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_common_err"), 880088), MessageBoxKind.Warning, -1L);
            return;
        }

        string localizelang = Singleton2<LocalizationManager>.Instance.Translate(restrictionKey);
        OnePassLockState peRetCode;

        // Enum.TryParse is case-sensitive here, so the key must match a member name exactly. A key
        // that is not a member still gets its translated text, shown as a plain warning.
        if (false == Enum.TryParse(restrictionKey, out peRetCode))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(localizelang, MessageBoxKind.Warning, -1L);
            return;
        }

        switch (peRetCode)
        {
            case OnePassLockState.ONEPASS_SUSPENDED:
            case OnePassLockState.ONEPASS_BLOCKED:
            case OnePassLockState.ONEPASS_CLOSED:
                {
                    // 사용자가 있는 지역 시간으로 변경한다.
                    string strard;
                    // description.startedAt is parsed with invariant culture. If the text carries
                    // no zone, ToLocalTime treats it as UTC. A null description or text that does
                    // not parse leaves this slot empty rather than failing.
                    strard = (description != null &&
                        DateTime.TryParse(description.startedAt, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime startresult)) ? startresult.ToLocalTime().ToString("yyyy-MM-dd, HH:mm") : String.Empty;
                    string strerd;
                    strerd = (description != null &&
                        DateTime.TryParse(description.finishedAt, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime endresult)) ? endresult.ToLocalTime().ToString("yyyy-MM-dd, HH:mm") : String.Empty;

                    // Start and end are filled in as format arguments {0} and {1}, each in the
                    // form "yyyy-MM-dd, HH:mm" or empty.
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), String.Format(localizelang, strard, strerd), "", "", null, null, SizeCategory.Small, PopupCode.Common);
                    break;
                }
            case OnePassLockState.REQUIRED_SOCIAL_LOGIN:
                // oauthType is lower-cased before parsing, so it only resolves to a LoginProvider
                // member whose name is written in lower case. If there is no description or no
                // match, this case shows nothing.
                if (description != null && Enum.TryParse(description.oauthType.ToLower(), out LoginProvider socialtype))
                {
                    Singleton2<PopupManager3>.Instance.ShowGgpassLinkage(socialtype);
                }
                break;
            case OnePassLockState.ONEPASS_TIME_LOCK:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), localizelang, "", "", null, null, SizeCategory.Small, PopupCode.Common);
                break;
            case OnePassLockState.ONEPASS_RESET_PASSWORD_LOCK:
                // The Yes button opens the forgot-password flow. Any other answer just closes the
                // box.
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), localizelang, Singleton2<LocalizationManager>.Instance.Translate("btn_reset_password"), string.Empty, delegate (YesNoUnknown returnCode, object data)
                {
                    if (returnCode != YesNoUnknown.Yes)
                    {
                        return;
                    }
                    Singleton2<PopupManager3>.Instance.ShowForgotPassword();
                }, null, SizeCategory.Small, PopupCode.Common);
                break;
            case OnePassLockState.ONEPASS_TIME_OR_RESET_PASSWORD_LOCK:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), localizelang, Singleton2<LocalizationManager>.Instance.Translate("btn_reset_password"), string.Empty, delegate (YesNoUnknown returnCode, object data)
                {
                    if (returnCode != YesNoUnknown.Yes)
                    {
                        return;
                    }
                    Singleton2<PopupManager3>.Instance.ShowForgotPassword();
                }, null, SizeCategory.Small, PopupCode.Common);
                break;

            case OnePassLockState.RESEND_TERM_LIMITED:
                // description.remainingTime goes into slot {0}. Without a description the slot is
                // left empty.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(String.Format(localizelang, description != null ? description.remainingTime : string.Empty), MessageBoxKind.Warning, -1L);
                break;
        }
    }

    /// <summary>
    /// Always returns false, so callers can return its result directly as a failure. apiName is not
    /// read. gcKey chooses between the table layer and the common layer for the cases that go
    /// through ShowMessageBox or pass gcKey on. callbackData is handed to the result handlers of
    /// the Yes/No boxes. messageKey is only used as the restriction key for -400099.
    /// </summary>
    public static bool ShowErrorCode(int errorCode, string apiName, int callbackData = 0, long gcKey = -1, string messageKey = "")
    {
        switch (errorCode)
        {
            case -400099:
                // Unlike TryHandleErrorCode, no description is available here, so any date or
                // remaining-time slots come out empty.
                ShowOnePassRestriction(messageKey, null, String.Empty);
                break;
            case -400098:
                Singleton2<LoginManager>.Instance.PauseReconnect();
                NetworkBridge.Cancel();
                // This path differs from the one in TryHandleErrorCode: it uses the blocked-user
                // message, and its callback only logs out with true, with no table reconnect.
                ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("msg_block_user"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, delegate (YesNoUnknown code, object data)
                {
                    Singleton2<LoginManager>.Instance.Logout(true);
                }, null, SizeCategory.Small);
                break;
            case -300008:
                ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expiration_union2"), Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", null, null, SizeCategory.Small);
                break;
            case -300007:
                // callbackData becomes the popup's data object and reaches HandleResultCode
                // together with the user's answer.
                ShowMessageBox(gcKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_membership_expiration"), Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expiration_union1"), Singleton2<LocalizationManager>.Instance.Translate("btn_purchase"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), Singleton2<PopupManager3>.Instance.HandleResultCode, callbackData, SizeCategory.Small);
                break;
            case -300006:
                ShowMessageBox(gcKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_membership_expiration"), Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expiration"), Singleton2<LocalizationManager>.Instance.Translate("btn_purchase"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), Singleton2<PopupManager3>.Instance.HandleResultCode, callbackData, SizeCategory.Small);
                break;
            case -300005:
                ShowMessageBox(gcKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_membership_level_limit"), Singleton2<LocalizationManager>.Instance.Translate("msg_membership_level_limit"), Singleton2<LocalizationManager>.Instance.Translate("btn_upgrade"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), Singleton2<PopupManager3>.Instance.HandleClubMemberResult, callbackData, SizeCategory.Small);
                break;
            case -300004:
                // This box passes no data, so OnNoticeResult receives only the answer.
                ShowMessageBox(gcKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_insufficient_diamonds_popup"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), Singleton2<PopupManager3>.Instance.OnNoticeResult, null, SizeCategory.Small);
                break;
            case -300003:
            case -5017:
            case -1126:
            case 2101:
                // These codes are ignored on purpose: no popup and no action, only the shared
                // false result.
                break;
            case -300002:
                // Once the user confirms, both create-game popups are closed if they are open, so
                // the user cannot keep working on a game that cannot be created.
                ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_restrict_create_game_wait_union"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, delegate (YesNoUnknown code, object data)
                {
                    RALVEREL.Lobby_Create_Game_Popup createGamePopup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                    if (null != createGamePopup)
                    {
                        createGamePopup.ClosePopup(false);
                    }

                    RALVEREL.Lobby_Create_Game_New_Table_Popup newTablePopup = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                    if (null != newTablePopup)
                    {
                        newTablePopup.ClosePopup(false);
                    }
                }, null, SizeCategory.Small);
                break;
            case -300001:
                {
                    // The registration popup is closed before the restriction box opens, so the
                    // box is not left on top of a form the user cannot submit.
                    RALVEREL.BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TournamentRegistration, -1L);
                    if (popup != null)
                    {
                        popup.ClosePopup(false);
                    }
                    ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_admission_restrictions"), Singleton2<LocalizationManager>.Instance.Translate("info_admission_restrictions"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small);
                    break;
                }
            case -200927:
                // This one always goes to the common layer, whatever gcKey is, and uses the code
                // text itself as the localization key.
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_live_register"), Singleton2<LocalizationManager>.Instance.Translate("-200927"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, null, null, SizeCategory.Small, PopupCode.Common);
                break;
            case -200922:
            case -200921:
            case -200737:
            case -200736:
            case -200733:
            case -200396:
            case -200362:
                // Each of these codes has its own localization entry, keyed by the decimal code
                // text. For example, -200396 looks up "-200396".
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate(errorCode.ToString()), MessageBoxKind.Warning, gcKey);
                break;
            case -200787:
                ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("msg_block_user"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small);
                break;
            case -200763:
                ShowMessageBox(gcKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("msg_cannot_union_game"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small);
                break;
            case -200168:
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_nickname_Insufficient_diamond"), MessageBoxKind.Warning, gcKey);
                break;
            case -200167:
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_change"), MessageBoxKind.Warning, gcKey);
                break;
            case -200002:
                // Same key scheme as the group above, but shown through OpenWithCallback instead
                // of ShowPopupWithOptions.
                Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate(errorCode.ToString()), MessageBoxKind.Warning, gcKey);
                break;
            case -100288:
                ShowMessageBox(gcKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate("-100288"), Singleton2<LocalizationManager>.Instance.Translate("btn_up_membership"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), Singleton2<PopupManager3>.Instance.OnConfirmResult, callbackData, SizeCategory.Small);
                break;
            case -8038:
            case -8037:
                {
                    // Both codes share the message stored under "-200578".
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200578"), MessageBoxKind.Warning, gcKey);
                }
                break;
            case -5022:
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_disband_union5"), MessageBoxKind.Warning, gcKey);
                break;
            case -2124:
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_error1"), MessageBoxKind.Warning, gcKey);
                break;
            case -2120:
                Singleton2<LoginManager>.Instance.PauseReconnect();
                NetworkBridge.Cancel();
                // Same steps as the -400098 path in TryHandleErrorCode, but with a different
                // title, logout called with false, and always on the common layer.
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_ggpass_logout"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", delegate (YesNoUnknown code, object data)
                {
                    ITableClient tableClient;
                    if (NetworkBridge.TryGetSocket(out tableClient))
                    {
                        tableClient.ReconnectTable();
                    }
                    Singleton2<LoginManager>.Instance.Logout(false);
                }, null, SizeCategory.Small, PopupCode.Common);
                break;
            case -2082:
                // Closes the application rather than showing a popup.
                AppEnvironment.ShutdownSafely();
                break;
            default:
                // Fallback for unlisted codes. A code that has its own localization key shows that
                // text. Otherwise its number is put into the generic error text, so -1234 with no
                // "-1234" key shows msg_common_err with "-1234" as argument {0}.
                string errCode = errorCode.ToString();
                if (Singleton2<LocalizationManager>.Instance.ContainsKey(errCode))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate(errCode), MessageBoxKind.Warning, gcKey);
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_common_err"), errCode), MessageBoxKind.Warning, gcKey);
                }

                break;
        }
        return false;
    }

    /// <summary>
    /// Casts the enum to int and forwards. This overload requires callbackData and gcKey, while the
    /// ErrorCode2 overload gives them defaults.
    /// </summary>
    public static bool ShowErrorCode(ErrorCode errorCode, string apiName, int callbackData, Int64 gcKey, string messageKey = "")
    {
        return ErrorPopups.ShowErrorCode((int)errorCode, apiName, callbackData, gcKey, messageKey);
    }

    public static bool ShowErrorCode(ErrorCode2 errorCode, string apiName, int callbackData = 0, Int64 gcKey = -1, string messageKey = "")
    {
        return ErrorPopups.ShowErrorCode((int)errorCode, apiName, callbackData, gcKey, messageKey);
    }

    /// <summary>
    /// Members are matched by name against the server's restriction key, so renaming one breaks
    /// that match. The declaration order does not affect parsing.
    /// </summary>
    private enum OnePassLockState
    {
        ONEPASS_SUSPENDED,
        ONEPASS_BLOCKED,
        ONEPASS_CLOSED,
        REQUIRED_SOCIAL_LOGIN,
        ONEPASS_TIME_LOCK,
        ONEPASS_RESET_PASSWORD_LOCK,
        ONEPASS_TIME_OR_RESET_PASSWORD_LOCK,
        RESEND_TERM_LIMITED,
    }
}
