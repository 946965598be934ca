/*
 * Handles server replies and notices for club actions and club unions on the client. Each nested
 * handler subclasses PacketSender for one packet type and overrides CanProcess, which reads
 * this.packet. A non-zero err_cd is reported through ErrorPopups.ShowErrorCode. A success does one
 * of three things: it passes the packet to a popup found through the shared PopupManager3
 * singleton, it updates the currency symbol held by ClubLobbyManager, or it sends StartMainLobby.
 * The club lobby view is found either by FindObjectOfType or through GameViewRegistry. Most
 * lookups are null-checked, so a reply whose popup is not open is dropped.
 */
using System;
using RALVEREL;
using tortenia;

public static partial class ClubHandlers
{
    /// <summary>
    /// Handles the reply to leaving a club. CanProcess returns true in both branches, so a failed
    /// leave still counts as processed after the error popup.
    /// </summary>
    public class LeaveClubHandler : PacketSender<ClubPackets3.P_Club_Leave_Club_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                // GetCurrentMethod().Name resolves to "CanProcess" inside this override, so every
                // handler in this file passes that same name. club_no and -1L are the further
                // arguments to the error popup.
                ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            else
            {
                // On success, the message box appears first, then StartMainLobby is sent, then the
                // club view and admin popup close. The LeaveClub popup, if still open, then gets
                // the packet last.
                Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate("msg_club_leave_complete"), MessageBoxKind.Confirm, -1L);
                NetworkHub.Sender.StartMainLobby(0, 0, true);
                // FindObjectOfType searches the loaded scene for an active Lobby_Club_View, so
                // OnClickClose runs only while such a view exists in the scene.
                Lobby_Club_View lobby_Club_View = UnityEngine.Object.FindObjectOfType<Lobby_Club_View>();
                if (lobby_Club_View != null)
                {
                    lobby_Club_View.OnClickClose();
                }
                // GetPopup with key -1L finds the ClubAdmin popup. ClosePopup is called only when
                // GetPopup returned one.
                BasePopupMonoBehaviour basePopupMonoBehaviour = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin, -1L);
                if (null != basePopupMonoBehaviour)
                {
                    Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubAdmin, false);
                }
                BasePopupMonoBehaviour basePopupMonoBehaviour2 = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.LeaveClub, -1L);
                if (null != basePopupMonoBehaviour2)
                {
                    basePopupMonoBehaviour2.ResDataInfo(this.packet);
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the reply to changing a club's currency symbol. On failure, the symbol stored for
    /// club_no is set to relay_prev_symbol before any popup opens, so the stored value returns to
    /// the previous symbol the packet carries.
    /// </summary>
    public class EditCurrencySymbolHandler : PacketSender<ClubPackets3.P_Club_Edit_Currency_Symbol_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                Singleton2<ClubLobbyManager>.Instance.SetCurrencySymbolByUnion(this.packet.club_no, this.packet.relay_prev_symbol);
                // club_exist_home_game gets its own translated warning, msg_chip_display_error.
                // Every other error code goes to the generic error popup.
                if (ErrorCode2.club_exist_home_game == this.packet.err_cd)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_chip_display_error"), MessageBoxKind.Warning, -1L);
                }
                else
                {
                    ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
                }
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions("Club chip display has been changed.", MessageBoxKind.Confirm, -1L);
            }
            return true;
        }
    }

    /// <summary>
    /// Notice that applies curr_symbol through SetCurrencySymbolByUnion keyed by union_no rather
    /// than club_no. No err_cd is read, and it always returns true.
    /// </summary>
    public class CurrencySymbolInfoHandler : PacketSender<ClubPackets3.P_Club_Edit_Currency_Symbol_INFO>
    {
        protected override bool CanProcess()
        {
            Singleton2<ClubLobbyManager>.Instance.SetCurrencySymbolByUnion(this.packet.union_no, this.packet.curr_symbol);
            return true;
        }
    }

    /// <summary>
    /// Routes the admin game history reply to the ClubData_History popup. On error it returns
    /// whatever ShowErrorCode returns, not a fixed true.
    /// </summary>
    public class GameHistoryHandler : PacketSender<ClubPackets3.P_Club_Admin_Game_History_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            BasePopupMonoBehaviour basePopupMonoBehaviour = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_History, -1L);
            if (null != basePopupMonoBehaviour)
            {
                basePopupMonoBehaviour.ResDataInfo(this.packet);
            }
            return true;
        }
    }

    /// <summary>
    /// Routes a detailed game result reply to the result popup opened for the same game.
    /// </summary>
    public class GameResultDetailRgHandler : PacketSender<ClubPackets3.P_Club_Game_Result_Detail_RG_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                // This packet has no club_no in use here, so -1 is passed where other handlers
                // pass the club number.
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
            }
            // The popup is looked up by gc_key instead of -1L. Only the InGameGameResult popup
            // registered under that key receives the reply; if none exists, the packet is dropped
            // and true is returned.
            BasePopupMonoBehaviour basePopupMonoBehaviour = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameGameResult, this.packet.gc_key);
            if (basePopupMonoBehaviour != null)
            {
                basePopupMonoBehaviour.ResDataInfo(this.packet);
            }
            return true;
        }
    }

    /// <summary>
    /// Same gc_key routing as the RG variant. The packet is forwarded without any err_cd check.
    /// </summary>
    public class GameResultDetailTgHandler : PacketSender<ClubPackets3.P_Club_Game_Result_Detail_TG_RES>
    {
        protected override bool CanProcess()
        {
            BasePopupMonoBehaviour basePopupMonoBehaviour = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameGameResult, this.packet.gc_key);
            if (basePopupMonoBehaviour != null)
            {
                basePopupMonoBehaviour.ResDataInfo(this.packet);
            }
            return true;
        }
    }

    /// <summary>
    /// Delivers the gift-membership log to the send-history popup through ClubMembershipSendHistory
    /// rather than ResDataInfo.
    /// </summary>
    public class GiftMembershipLogHandler : PacketSender<ClubPackets3.P_Club_Admin_Gift_Membership_Log_RES>
    {
        protected override bool CanProcess()
        {
            // The explicit cast requires the popup registered under
            // ClubAdmin_MembershipSendHistory to be a
            // Lobby_Club_Admin_MembershipSendHistory_Popup. A null result casts to null, but a
            // popup of another class would throw InvalidCastException.
            Lobby_Club_Admin_MembershipSendHistory_Popup lobby_Club_Admin_MembershipSendHistory_Popup = (Lobby_Club_Admin_MembershipSendHistory_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin_MembershipSendHistory, -1L);
            if (lobby_Club_Admin_MembershipSendHistory_Popup != null)
            {
                lobby_Club_Admin_MembershipSendHistory_Popup.ClubMembershipSendHistory(this.packet);
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the reply to a club time zone edit.
    /// </summary>
    public class TimeZoneEditHandler : PacketSender<ClubPackets3.P_Club_Admin_Time_Zone_Edit_RES>
    {
        protected override bool CanProcess()
        {
            // The time zone popup is handled before err_cd is checked, so it closes on failure as
            // well as success. OnRequest is set to false before OnClickClose.
            LobbyTimeZonePopup lobbyTimeZonePopup = (LobbyTimeZonePopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubTimeZone, -1L);
            if (UnityExtensions.IsValid(lobbyTimeZonePopup))
            {
                lobbyTimeZonePopup.OnRequest = false;
                lobbyTimeZonePopup.OnClickClose();
            }
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
            }
            // time_zone_minute is turned into a label by ToUtcOffsetLabel and inserted into the
            // translated format string. For example, 540 minutes is a nine-hour offset.
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_time_zone_change_completed"), TimeHelpers.ToUtcOffsetLabel(this.packet.time_zone_minute)), MessageBoxKind.Confirm, -1L);
            // After the confirmation box opens, the ClubAdmin popup also receives the reply,
            // provided UnityExtensions.IsValid accepts it.
            LobbyClubAdminPopup lobbyClubAdminPopup = (LobbyClubAdminPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin, -1L);
            if (UnityExtensions.IsValid(lobbyClubAdminPopup))
            {
                lobbyClubAdminPopup.ResDataInfo(this.packet);
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the reply that decides which union screen a club sees first.
    /// </summary>
    public class UnionMainBeforeHandler : PacketSender<ClubPackets3.P_Club_Union_Main_Before_RES>
    {
        protected override bool CanProcess()
        {
            // The network wait is hidden before err_cd is read, so the wait indicator is removed
            // on both the error path and the success path.
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            if (this.packet.err_cd == ErrorCode2.no_error)
            {
                // state selects the screen: 0 opens the union description, 1 the union main, 2 the
                // create-pending popup, and 3 the join-pending popup. Any other value opens
                // nothing and still returns true.
                if (this.packet.state == 0)
                {
                    Singleton2<PopupManager3>.Instance.OpenUnionDescriptionPopup(this.packet);
                }
                else if (this.packet.state == 1)
                {
                    Singleton2<PopupManager3>.Instance.ShowUnionMain(this.packet);
                }
                else if (this.packet.state == 2)
                {
                    Singleton2<PopupManager3>.Instance.ShowCreatePendingUnionPopup(this.packet);
                }
                else if (this.packet.state == 3)
                {
                    Singleton2<PopupManager3>.Instance.OpenJoinPendingUnion(this.packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            return true;
        }
    }

    /// <summary>
    /// Passes the union main data to the Union_Main popup when it is open. Errors return the result
    /// of ShowErrorCode.
    /// </summary>
    public class UnionMainHandler : PacketSender<ClubPackets3.P_Club_Union_Main_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd == ErrorCode2.no_error)
            {
                BasePopupMonoBehaviour basePopupMonoBehaviour = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Main, -1L);
                if (basePopupMonoBehaviour != null)
                {
                    basePopupMonoBehaviour.ResDataInfo(this.packet);
                }
            }
            else
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            return true;
        }
    }

    /// <summary>
    /// Handles a successful union creation request.
    /// </summary>
    public class UnionCreateHandler : PacketSender<ClubPackets3.P_Club_Union_Create_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            // The Description and Create popups are each closed only if found. Only then does
            // ShowCreateUnionComplete open, with club_no and the packet's uinon_name field.
            Lobby_Club_Union_Description_Popup lobby_Club_Union_Description_Popup = (Lobby_Club_Union_Description_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Description, -1L);
            if (lobby_Club_Union_Description_Popup != null)
            {
                lobby_Club_Union_Description_Popup.ClosePopup(false);
            }
            Lobby_Club_Union_Create_Popup lobby_Club_Union_Create_Popup = (Lobby_Club_Union_Create_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Create, -1L);
            if (lobby_Club_Union_Create_Popup != null)
            {
                lobby_Club_Union_Create_Popup.ClosePopup(false);
            }
            Singleton2<PopupManager3>.Instance.ShowCreateUnionComplete(this.packet.club_no, this.packet.uinon_name);
            return true;
        }
    }

    /// <summary>
    /// After a cancelled union creation, closes the Union_Create_Pending popup if it is open.
    /// Nothing else is shown.
    /// </summary>
    public class UnionCreateCancelHandler : PacketSender<ClubPackets3.P_Club_Union_Create_Cancel_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            Lobby_Club_Union_Create_Pending_Popup lobby_Club_Union_Create_Pending_Popup = (Lobby_Club_Union_Create_Pending_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Create_Pending, -1L);
            if (lobby_Club_Union_Create_Pending_Popup != null)
            {
                lobby_Club_Union_Create_Pending_Popup.ClosePopup(false);
            }
            return true;
        }
    }

    /// <summary>
    /// Closes the first join step popup, Union_Join1, if open. It then passes the whole reply to
    /// ShowUnionJoinBefore.
    /// </summary>
    public class UnionJoinBeforeHandler : PacketSender<ClubPackets3.P_Club_Union_Join_Before_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            Lobby_Club_Union_Join1_Popup lobby_Club_Union_Join1_Popup = (Lobby_Club_Union_Join1_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Join1, -1L);
            if (lobby_Club_Union_Join1_Popup != null)
            {
                lobby_Club_Union_Join1_Popup.ClosePopup(false);
            }
            Singleton2<PopupManager3>.Instance.ShowUnionJoinBefore(this.packet);
            return true;
        }
    }

    /// <summary>
    /// Handles a successful union join.
    /// </summary>
    public class UnionJoinHandler : PacketSender<ClubPackets3.P_Club_Union_Join_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            // Union_Join2 and Union_Description are closed by type without a GetPopup check first.
            // The completion box that follows passes null callbacks, so dismissing it triggers
            // nothing here.
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.Union_Join2, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.Union_Description, false);
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_union_join_popup"), Singleton2<LocalizationManager>.Instance.Translate("info_union_join_complete"), "", "", null, null, SizeCategory.Small, PopupCode.Common);
            return true;
        }
    }

    public class UnionJoinCancelHandler : PacketSender<ClubPackets3.P_Club_Union_Join_Cancel_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            Lobby_Club_Union_Join_Pending_Popup lobby_Club_Union_Join_Pending_Popup = (Lobby_Club_Union_Join_Pending_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Union_Join_Pending, -1L);
            if (lobby_Club_Union_Join_Pending_Popup != null)
            {
                lobby_Club_Union_Join_Pending_Popup.ClosePopup(false);
            }
            return true;
        }
    }

    /// <summary>
    /// Reacts to a union membership notice for a club. Every callback below reads this.packet when
    /// the user answers, so it acts on the club_no of the notice that opened the box. Each does
    /// nothing unless the result is Yes. It closes the club lobby view only if that view shows this
    /// club_no, and sends StartMainLobby only while the lobby layout is active. The callbacks
    /// differ in the SyncSystem and StartMainLobby arguments and in whether the view is closed at
    /// once or marked.
    /// </summary>
    public class UnionInfoHandler : PacketSender<ClubPackets3.P_Club_Union_INFO>
    {
        /// <summary>
        /// Uses SyncSystem(1, 0, true), closes the view with CloseView, and restarts the main lobby
        /// with (1, 0, true).
        /// </summary>
        public void OnLeaveUnionConfirmed(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(1, 0, true);
                    clubLobbyView.CloseView();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(1, 0, true);
                }
            }
        }

        /// <summary>
        /// Takes the same path as OnRemovedFromUnion: (0, 0, true) for both SyncSystem and
        /// StartMainLobby, and CloseView on the view.
        /// </summary>
        public void OnKickConfirmed(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                    clubLobbyView.CloseView();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(0, 0, true);
                }
            }
        }

        /// <summary>
        /// All four message boxes in CanProcess below pass this callback. It uses (0, 0, true) for
        /// both calls and closes the view outright.
        /// </summary>
        public void OnRemovedFromUnion(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                    clubLobbyView.CloseView();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(0, 0, true);
                }
            }
        }

        /// <summary>
        /// Calls MarkCloseRequested instead of CloseView, so the view is only flagged. The lobby
        /// restart uses (1, 0, true).
        /// </summary>
        public void OnRefreshUnionClosed(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                    clubLobbyView.MarkCloseRequested();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(1, 0, true);
                }
            }
        }

        /// <summary>
        /// This is the one callback here whose SyncSystem call passes false as the third argument,
        /// (1, 1, false). The lobby restart uses (1, 1, true).
        /// </summary>
        public void OnJoinUnionConfirmed(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(1, 1, false);
                    clubLobbyView.CloseView();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(1, 1, true);
                }
            }
        }

        /// <summary>
        /// Synchronises with (1, 1, true), but the lobby restart uses (0, 0, true).
        /// </summary>
        public void OnApprovedUnionJoin(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(1, 1, true);
                    clubLobbyView.CloseView();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(0, 0, true);
                }
            }
        }

        /// <summary>
        /// Flags the view with MarkCloseRequested, as OnRefreshUnionClosed does. The lobby restart
        /// uses (0, 0, true) instead of (1, 0, true).
        /// </summary>
        public void OnUnionRefreshConfirmed(YesNoUnknown result, object userData)
        {
            if (result == YesNoUnknown.Yes)
            {
                Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                if (null != clubLobbyView && clubLobbyView.GetClubNo() == this.packet.club_no)
                {
                    Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
                    clubLobbyView.MarkCloseRequested();
                }
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
                {
                    NetworkHub.Sender.StartMainLobby(0, 0, true);
                }
            }
        }

        protected override bool CanProcess()
        {
            Lobby_Club_View clubLobbyView = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
            // This notice is acted on only when the club lobby view is open for this packet's
            // club_no. Otherwise it sends StartMainLobby(0, 0, true) and returns false, and no
            // message box is shown.
            if (null == clubLobbyView || clubLobbyView.GetClubNo() != this.packet.club_no)
            {
                NetworkHub.Sender.StartMainLobby(0, 0, true);
                return false;
            }
            // The view for this club is open but the lobby layout is not active. The view is
            // closed directly and false is returned without any message box or lobby restart.
            if (!Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
            {
                clubLobbyView.CloseView();
                return false;
            }
            // join_union and new_union share the approved-union text. disband_union, leave_union
            // and remove_union share the leave-notice text. Any other type shows nothing and still
            // returns true.
            if (UnionAction.join_union == this.packet.type || UnionAction.new_union == this.packet.type)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_approved_union_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_approved_union_msg_popup"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", new ModelEventHandler(this.OnRemovedFromUnion), null, SizeCategory.Small, PopupCode.Common);
            }
            else if (UnionAction.disband_union == this.packet.type)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_union_leave_notice"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", new ModelEventHandler(this.OnRemovedFromUnion), null, SizeCategory.Small, PopupCode.Common);
            }
            else if (UnionAction.leave_union == this.packet.type)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_union_leave_notice"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", new ModelEventHandler(this.OnRemovedFromUnion), null, SizeCategory.Small, PopupCode.Common);
            }
            else if (UnionAction.remove_union == this.packet.type)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_union_leave_notice"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", new ModelEventHandler(this.OnRemovedFromUnion), null, SizeCategory.Small, PopupCode.Common);
            }
            return true;
        }
    }

    /// <summary>
    /// Passes a union member search reply onward on success.
    /// </summary>
    public class UnionMemberListHandler : PacketSender<ClubPackets3.P_Club_Union_Member_List_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd == ErrorCode2.no_error)
            {
                // InvokeOnPopups gets the packet, a delegate that calls ResDataInfo, and an array
                // holding only Union_Member_Search. The reply is therefore aimed at that one popup
                // type.
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Union_Member_List_RES>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Union_Member_List_RES pk)
                {
                    popup.ResDataInfo(pk);
                }, this.packet, new PopupType2[]
                    {
                        PopupType2.Union_Member_Search
                    });
            }
            else
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            return true;
        }
    }

    /// <summary>
    /// Same InvokeOnPopups routing as the member list, but the target array holds only
    /// Union_Applicants.
    /// </summary>
    public class UnionApplicantHandler : PacketSender<ClubPackets3.P_Club_Union_Applicant_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Union_Applicant_RES>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Union_Applicant_RES pk)
                {
                    popup.ResDataInfo(pk);
                }, this.packet, new PopupType2[]
                    {
                        PopupType2.Union_Applicants
                    });
            }
            else
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the result of approving or rejecting a union applicant.
    /// </summary>
    public class UnionApplicantApproveHandler : PacketSender<ClubPackets3.P_Club_Union_Applicant_Approve_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd != ErrorCode2.no_error)
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            // is_approve picks the message: a Confirm box with msg_union_applicants1 when true, a
            // Warning box with msg_union_applicants2 when false. The applicants popup is refreshed
            // in both cases.
            if (this.packet.is_approve)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_applicants1"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_applicants2"), MessageBoxKind.Warning, -1L);
            }
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Union_Applicant_Approve_RES>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Union_Applicant_Approve_RES pk)
            {
                popup.ResDataInfo(pk);
            }, this.packet, new PopupType2[]
                    {
                        PopupType2.Union_Applicants
                    });
            // The union main is reloaded for club_no after every successful approve or reject.
            NetworkHub.Sender.LoadClubUnionMain(this.packet.club_no);
            return true;
        }
    }

    /// <summary>
    /// Overrides nothing, so handling of this packet type is left entirely to PacketSender.
    /// </summary>
    public class UnionSelectBoxClubHandler : PacketSender<ClubPackets3.P_Club_Union_Select_Box_Club_RES>
    {
    }

    /// <summary>
    /// Sends the union club list reply to Union_Club_List popups through InvokeOnPopups. Errors
    /// return the result of ShowErrorCode.
    /// </summary>
    public class ClubListHandler : PacketSender<ClubPackets3.P_Club_Union_Club_List_RES>
    {
        protected override bool CanProcess()
        {
            if (this.packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Union_Club_List_RES>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Union_Club_List_RES pk)
                {
                    popup.ResDataInfo(pk);
                }, this.packet, new PopupType2[]
                    {
                        PopupType2.Union_Club_List
                    });
            }
            else
            {
                return ErrorPopups.ShowErrorCode(this.packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, this.packet.club_no, -1L, "");
            }
            return true;
        }
    }
}
