/*
 * Packet handlers for ring-game responses and notifications, each subclassing PacketSender for one
 * packet type and overriding CanProcess. Error-checking handlers return true for no_error and
 * otherwise return whatever ErrorPopups.ShowErrorCode returns. Notification handlers forward the
 * packet through EventRouter under a signal name and key, then return true. Two handlers add
 * nothing to PacketSender.
 */
using RALVEREL;

public static class RingGameResponseHandlers
{
    public class CreateInfoHandler : PacketSender<RingGamePackets.P_RingGame_Create_INFO>
    {
        protected override bool CanProcess()
        {
            // The || short-circuits, so ShowErrorCode runs only on an error.
            // GetCurrentMethod().Name here is "CanProcess", so every handler passes the same
            // label.
            return packet.err_cd == ErrorCode2.no_error || ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }

    public class CreateResponseHandler : PacketSender<RingGamePackets.P_RingGame_Create_RES>
    {
        protected override bool CanProcess()
        {
            return packet.err_cd == ErrorCode2.no_error || ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }

    public class EventHistoryChangeHandler : PacketSender<RingGamePackets.P_RingGame_Event_History_Change_INFO>
    {
        protected override bool CanProcess()
        {
            // Uses key info, while EventHistoryResponseHandler sends the same signal with key
            // s_req, so listeners tell the two apart by key.
            EventRouter.Dispatch(SignalNames.EventHistoryInfo, new HSVariant2().Set("info", packet));
            return true;
        }
    }

    /// <summary>
    /// No override; this packet gets PacketSender's default handling.
    /// </summary>
    public class EventHistoryEndHandler : PacketSender<RingGamePackets.P_RingGame_Event_History_End_RES>
    {
    }

    public class EventHistoryResponseHandler : PacketSender<RingGamePackets.P_RingGame_Event_History_RES>
    {
        protected override bool CanProcess()
        {
            EventRouter.Dispatch(SignalNames.EventHistoryInfo, new HSVariant2().Set("s_req", packet));
            return true;
        }
    }

    public class GroupChangeHandler : PacketSender<RingGamePackets.P_RingGame_Group_Change_INFO>
    {
        protected override bool CanProcess()
        {
            // Outside the main scene the group list update is dropped, but the packet still counts
            // as processed.
            if (SceneRouter.IsCurrentScene(AppScene.Main))
            {
                EventRouter.Dispatch(SignalNames.UpdateGroupListInfo, new HSVariant2().Set("list", packet));
            }

            return true;
        }
    }

    public class GroupInfoStartHandler : PacketSender<RingGamePackets.P_RingGame_Group_Info_Start_RES>
    {
    }

    public class GameServerInfoHandler : PacketSender<RingGamePackets.P_RingGame_GS_Info_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // Checked only after the error code passes; a -1 index shows a fixed English "Table is
            // full" message and returns false.
            if (Singleton2<TableManager>.Instance.FindFreeGCIndex() == -1)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_info"), "Table is full");
                return false;
            }

            return true;
        }
    }

    public class TableChangeHandler : PacketSender<RingGamePackets.P_RingGame_Table_Change_INFO>
    {
        protected override bool CanProcess()
        {
            // Sent with key list, while TableInfoStartHandler uses key res on the same signal.
            EventRouter.Dispatch(SignalNames.UpdateTableListInfo, new HSVariant2().Set("list", packet));
            return true;
        }
    }

    public class TableInfoEndHandler : PacketSender<RingGamePackets.P_RingGame_Table_Info_End_RES>
    {
        protected override bool CanProcess()
        {
            return packet.err_cd == ErrorCode2.no_error || ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }

    public class TableInfoStartHandler : PacketSender<RingGamePackets.P_RingGame_Table_Info_Start_RES>
    {
        protected override bool CanProcess()
        {
            EventRouter.Dispatch(SignalNames.UpdateTableListInfo, new HSVariant2().Set("res", packet));
            return true;
        }
    }
}
