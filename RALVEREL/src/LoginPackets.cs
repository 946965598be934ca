/*
 * Packet handlers for per-table connection and login replies. Each handler reads the received
 * packet through _pk and overrides CanProcess. Most of them first look up the table by _gcKey in
 * TableManager; if none is found, they log the problem and return whatever Logger.LogError
 * returns. Error replies usually mark the table's session as unusable, call
 * NetworkBridge.Schedule, and show a popup or a toast. Some popups remove the table from the page
 * controller when closed.
 */
using System;


public static class LoginPackets
{
    /// <summary>
    /// Acts only when all three fields match: a multi_login error at segment 11 and offset 1103.
    /// Every other error packet falls through and returns true with no effect.
    /// </summary>
    public class GcsErrorInfoHandler : PacketHandler2<PacketTypes.P_GCS_Error_INFO>
    {
        protected override Boolean CanProcess()
        {
            HoldemTableViewModel tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
                return Logger.LogError($"{GetType().Name}", $"table info is null(gckey:{_gcKey})");
            
            if (_pk.segment == 11 && _pk.offset == 1103 && _pk.err_cd == ErrorCode.multi_login)
            {
                // The session is disabled and Schedule is called before the dialog opens, so the
                // table stops using its session even if the dialog is never answered.
                tableInfo.Session?.SetNoUse(true);
                NetworkBridge.Schedule(tableInfo.GCKey);

                Singleton2<PopupManager3>.Instance.ShowMessageBox(
                    tableInfo.GCKey,
                    DialogButtons.OK,
                    Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                    Singleton2<LocalizationManager>.Instance.Translate("msg_same_table"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                    "",
                    (result, _) =>
                    {
                        // The table is removed only when the callback receives result 0. Any other
                        // result leaves it registered. The callback removes the table by the
                        // handler's _gcKey, while the dialog itself uses tableInfo.GCKey.
                        if (result == 0)
                            Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(_gcKey);
                    }
                    , null
                    , SizeCategory.Small
                    , PopupCode.Common
                );
            }

            return true;
        }
    };


    public class ExitGameResHandler : PacketHandler2<PacketTypes.P_Close_RES>
    {
        protected override Boolean CanProcess()
        {
            // A failed close is only logged. Execution continues, so the table is removed whether
            // or not the server reported an error.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                Logger.LogError($"{GetType().Name}", $"게임 나가기 실패{_pk.err_cd.ToString()}");
            }
            
            Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(_gcKey);

            return true;
        }
    };


    /// <summary>
    /// Declares no CanProcess override, so packets of this type get the base handler's behaviour.
    /// </summary>
    public class AppRefreshResHandler : PacketHandler2<PacketTypes.P_App_Refresh_RES>
    {
    };

    public class TransferReconnectHandler : PacketHandler2<PacketTypes.P_Transfer_Reconnect_CMD>
    {
        protected override Boolean CanProcess()
        {
            HoldemTableViewModel tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
                return Logger.LogError($"{GetType().Name}", $"table info is null(gckey:{_gcKey})");

            // All four target fields are written before Schedule is called, so anything Schedule
            // later reads from this table sees the new server and table numbers.
            tableInfo.IP = _pk.targ_gs_ip;
            tableInfo.Port = _pk.targ_gs_port;
            tableInfo.TableNo = _pk.targ_table_no;
            tableInfo.GsNo = _pk.targ_gs_no;

            NetworkBridge.Schedule(_gcKey);

            return true;
        }
    };

    public class ConnectResHandler : PacketHandler2<PacketTypes.P_Connect_RES>
    {
        protected override Boolean CanProcess()
        {
            HoldemTableViewModel tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
                return Logger.LogError($"{GetType().Name}", $"table info is null(gckey:{_gcKey})");

            // On success, only the session is notified. Every failure code first disables the
            // session and schedules the key, and then picks its message in the switch below.
            if (_pk.err_cd == ErrorCode.no_error)
            {
                tableInfo.Session?.OnConnected();
            }
            else
            {
                tableInfo.Session?.SetNoUse(true);
                NetworkBridge.Schedule(_gcKey);

                switch (_pk.err_cd)
                {
                    // This case and table_blocked both use PopupCode.MustExitTable. Their
                    // callbacks ignore the result and always remove the table.
                    case ErrorCode.mismatch_tour_no:
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                            tableInfo.GCKey,
                            DialogButtons.OK,
                            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_empry_table_watching"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                            null,
                            (_, __) => Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(_gcKey), null, SizeCategory.Small,
                            PopupCode.MustExitTable
                        );
                        break;
                    case ErrorCode.table_blocked:
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                            tableInfo.GCKey,
                            DialogButtons.OK,
                            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                            PokerGameExtensions.IsCashTable(tableInfo.SiNo)
                                ? Singleton2<LocalizationManager>.Instance.Translate("info_notice_kickout_ringgame")
                                : Singleton2<LocalizationManager>.Instance.Translate("info_notice_kickout_mtt"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                            null, (_, __) => Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(_gcKey),
                            null, SizeCategory.Small, PopupCode.MustExitTable
                        );
                        break;

                    // Any other error only shows a toast. The table stays registered, although its
                    // session was already disabled above.
                    default:
                        Singleton2<PopupManager3>.Instance.ShowToastMessage(tableInfo.GCKey,
                            $"{Singleton2<LocalizationManager>.Instance.Translate("msg_table_enter_fail")}", MessageBoxKind.Warning);
                        break;
                }
            }

            return true;
        }
    };

    public class ConnectVersionResHandler : PacketHandler2<PacketTypes.P_Connect_Version_RES>
    {
        protected override Boolean CanProcess()
        {
            HoldemTableViewModel tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
                return Logger.LogError($"{GetType().Name}", $"table info is null(gckey:{_gcKey})");

            // A version error only warns with a toast. The handler still returns true and does not
            // touch the session.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                Singleton2<PopupManager3>.Instance.ShowToastMessage(tableInfo.GCKey, $"{Singleton2<LocalizationManager>.Instance.Translate("msg_need_update")}", MessageBoxKind.Warning);
            }

            return true;
        }
    };

    public class LoginInfoHandler : PacketHandler2<PacketTypes.P_Login_INFO>
    {
        protected override Boolean CanProcess()
        {
            HoldemTableViewModel res = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (res == null)
            {
                return Logger.LogError($"{GetType().Name}", $"table info is null(gckey:{_gcKey})");
            }

            // Unlike the other handlers, a login failure leaves the table screen entirely.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                Logger.LogError($"{GetType().Name}", $"로그인 실패 err:{_pk.err_cd.ToString()}");

                // Networking is cancelled before the Start scene loads. The error popup is shown
                // last, and its return value becomes the handler's result.
                NetworkBridge.Cancel();
                SceneRouter.LoadScene(AppScene.Start);

                return ErrorPopups.ShowErrorCode(_pk.err_cd, nameof(CanProcess), -1, _gcKey, "");
            }

            return true;
        }
    }
}
