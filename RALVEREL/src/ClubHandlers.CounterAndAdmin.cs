/*
 * Handles the server's club replies and pushed notices for counter chip transfers, chip requests,
 * club data and export, admin screens, popup notices and disbanding. Each nested handler derives
 * from PacketSender<T>, overrides CanProcess and reads the inherited packet field. Most of them
 * check err_cd first, then either show an error through ErrorPopups.ShowErrorCode or pass the
 * packet to an open popup's ResDataInfo. Several also ask the server for the club balance again,
 * and many end by calling Run(). CanProcess returns true except on the error branches that return
 * ShowErrorCode's own result.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Security.Cryptography;
using tortenia;
using RALVEREL;
using Loxodon.Framework.Views;
using Cysharp.Threading.Tasks;

public static partial class ClubHandlers
{
    public partial class ClubSendOutPretestHandler : PacketSender<ClubPackets3.P_Club_Send_Out_Pretest_RES>
    {
        /// <summary>
        /// Passes the handler's inherited packet field to the popup's ResDataInfo, not the response
        /// parameter. The other ShowPretestResult methods below have the same body, so any of them
        /// gives the same result for a given popup.
        /// </summary>
        private void ShowPretestResult12(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult11(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult32(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult4(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult5(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult6(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult72(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult8(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult9(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        private void ShowPretestResult10(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Send_Out_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
    }
    /// <summary>
    /// Handles the reply to a chip send-out. On success the user sees a confirmation, and the club
    /// balance and counter popup are refreshed.
    /// </summary>
    public class ClubSendOutHandler : PacketSender<ClubPackets3.P_Club_Send_Out_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_send_complete"), MessageBoxKind.Confirm, -1L);
                // Requests the balance for packet.club_no through NetworkHub.Sender. The returned
                // figure arrives as a separate packet handled elsewhere, not in this method.
                NetworkHub.Sender.GetClubBalance(packet.club_no);
                var popup_counter = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounter);
                // GetPopup gives null when the counter popup is not open. In that case the
                // confirmation and balance request still happen, but there is nothing to update.
                if (null != popup_counter)
                {
                    popup_counter.ResDataInfo(packet);
                }
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            // Reached on both the success and the error branch, so Run() always follows the
            // outcome message.
            Run();
            return true;
        }
    }
    /// <summary>
    /// Handles the pre-check reply for claiming chips back, sending the result to two different
    /// popup types.
    /// </summary>
    public class ClaimBackPretestHandler : PacketSender<ClubPackets3.P_Club_Claim_Back_Pretest_RES>
    {
        private void ShowClaimBackPretest1(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Claim_Back_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                // InvokeOnPopups calls ShowClaimBackPretest1 for each popup of the listed types,
                // passing this packet. Only ClubCounterClaimBack popups receive it, and only on
                // success.
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Claim_Back_Pretest_RES>(ShowClaimBackPretest1, packet, new PopupType2[]
                {
                    PopupType2.ClubCounterClaimBack
                });
            }
            else
            {
                // The error code, this method's name and the club number go to ErrorPopups. After
                // that the method continues rather than returning.
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            // Runs after the if/else, so ClubCounter popups get the packet whether or not err_cd
            // reported an error. On failure the error popup is shown first.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Claim_Back_Pretest_RES>(ShowClaimBackPretest3, packet, new PopupType2[]
            {
                PopupType2.ClubCounter
            });
            Run();
            return true;
        }
        /// <summary>
        /// Like ShowClaimBackPretest1, forwards the inherited packet field rather than the response
        /// argument.
        /// </summary>
        private void ShowClaimBackPretest3(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Claim_Back_Pretest_RES response)
        {
            popup.ResDataInfo(packet);
        }
    }
    /// <summary>
    /// Mirrors ClubSendOutHandler for the claim-back reply: a success message, a balance refresh
    /// and a counter popup update, with Run() on every path.
    /// </summary>
    public class ClaimBackHandler : PacketSender<ClubPackets3.P_Club_Claim_Back_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_claim_complete"), MessageBoxKind.Confirm, -1L);
                NetworkHub.Sender.GetClubBalance(packet.club_no);
                var popup_counter = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounter);
                if (null != popup_counter)
                {
                    popup_counter.ResDataInfo(packet);
                }
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            Run();
            return true;
        }
    }
    /// <summary>
    /// Pushed notice with no err_cd field checked. The counter popups are updated first, then the
    /// club balance is re-requested. No Run() call follows.
    /// </summary>
    public class SendOutClaimBackInfoHandler : PacketSender<ClubPackets3.P_Club_SendOut_ClaimBack_INFO>
    {
        protected override bool CanProcess()
        {
            // Inline delegate forwarding the packet InvokeOnPopups supplies (pk) to each open
            // ClubCounter popup.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_SendOut_ClaimBack_INFO>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_SendOut_ClaimBack_INFO pk)
            {
                popup.ResDataInfo(pk);
            }, packet, new PopupType2[] { PopupType2.ClubCounter });
            NetworkHub.Sender.GetClubBalance(packet.club_no);
            return true;
        }
    }
    /// <summary>
    /// The manage-side notice only triggers a balance re-request for the club; nothing is shown or
    /// forwarded.
    /// </summary>
    public class SendOutClaimBackManageInfoHandler : PacketSender<ClubPackets3.P_Club_SendOut_ClaimBack_Manage_INFO>
    {
        protected override bool CanProcess()
        {
            NetworkHub.Sender.GetClubBalance(packet.club_no);
            return true;
        }
    }
    public class TradeRecordHandler : PacketSender<ClubPackets3.P_Club_Trade_Record_RES>
    {
        protected override bool CanProcess()
        {
            // An error returns early, skipping both the popup update and Run().
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
                return true;
            }
            // The trade record is shown inside the counter popup, so it updates only if that popup
            // is currently open.
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounter);
            if (null != popup)
            {
                popup.ResDataInfo(packet);
            }
            Run();
            return true;
        }
    }
    public class ChipRequestListHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_List_RES>
    {
        protected override bool CanProcess()
        {
            // The early return on error means Run() executes only for a successful list reply.
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
                return true;
            }
            Run();
            return true;
        }
    }
    public class ChipRequestHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_RES>
    {
        protected override bool CanProcess()
        {
            // Unlike the list handler, this error branch does not return, so Run() follows the
            // error popup as well.
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            Run();
            return true;
        }
    }
    public class ChipRequestAutoRejectHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_Set_Auto_Reject_RES>
    {
        protected override bool CanProcess()
        {
            // There are three outcomes: an error shows the code; success with
            // is_exist_be_rejected_item may show a message; success without rejected items shows
            // nothing. Run() follows in every case.
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            else if (packet.is_exist_be_rejected_item)
            {
                Popup.Counter.CounterPopup counter_pop = null;
                // TryGetPopup returning false means no counter popup is open. Only then is the
                // reject message shown, so while the counter popup is open the user gets no extra
                // message box.
                if (false == Singleton2<PopupManager3>.Instance.TryGetPopup<Popup.Counter.CounterPopup>(PopupType2.ClubCounter, out counter_pop))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_req_reject"), MessageBoxKind.Confirm, -1L);
                }
            }
            Run();
            return true;
        }
    }
    /// <summary>
    /// Pushed chip request notice. All handling happens in Run(); CanProcess itself reads nothing
    /// from the packet.
    /// </summary>
    public class ChipRequestNoticeInfoHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_Noti_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    public class ChipRequestApproveHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_Approve_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                // err_cd is compared as an int. Code -200576 shows the localized
                // msg_req_chip_not_enough text instead of the generic error popup.
                if (Convert.ToInt32(packet.err_cd) == -200576)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_req_chip_not_enough"), MessageBoxKind.Confirm, -1L);
                }
                else if (Convert.ToInt32(packet.err_cd) == -200750)
                {
                    // This branch and the final else make the same ShowErrorCode call with the
                    // same arguments.
                    ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
                }
                else
                {
                    ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
                }
            }
            // Runs whether or not the approval failed.
            Run();
            return true;
        }
    }
    public class ChipRequestApproveInfoHandler : PacketSender<ClubPackets3.P_Club_Chip_Request_Approve_INFO>
    {
        protected override bool CanProcess()
        {
            // Only an approve decision refreshes the club balance and updates the counter popups.
            // Any other approve_ty skips both.
            if (packet.approve_ty == ReviewDecision.approve)
            {
                NetworkHub.Sender.GetClubBalance(packet.club_no);
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Chip_Request_Approve_INFO>(delegate (BasePopupMonoBehaviour popup, ClubPackets3.P_Club_Chip_Request_Approve_INFO pk)
                {
                    popup.ResDataInfo(pk);
                }, packet, new PopupType2[] { PopupType2.ClubCounter });
            }
            // Sent for every decision, approved or not, with false as the second argument.
            NetworkHub.Sender.SendNotification(packet.club_no, false);
            return true;
        }
    }
    public class DataListHandler : PacketSender<ClubPackets3.P_Club_Data_List_RES>
    {
        protected override bool CanProcess()
        {
            // No err_cd check here. The packet is forwarded as-is to the ClubData popup if one is
            // open, and is dropped otherwise.
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataRgGameHandler : PacketSender<ClubPackets3.P_Club_Data_RG_Game_RES>
    {
        protected override bool CanProcess()
        {
            // The RG game, RG rank, TG game and TG rank replies all target the same
            // ClubData_Detail popup. Its ResDataInfo receives whichever of the four packet types
            // arrives.
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Detail);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataRgRankHandler : PacketSender<ClubPackets3.P_Club_Data_RG_Rank_RES>
    {
        protected override bool CanProcess()
        {
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Detail);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataTgGameHandler : PacketSender<ClubPackets3.P_Club_Data_TG_Game_RES>
    {
        protected override bool CanProcess()
        {
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Detail);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataTgRankHandler : PacketSender<ClubPackets3.P_Club_Data_TG_Rank_RES>
    {
        protected override bool CanProcess()
        {
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Detail);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataExportEmailHandler : PacketSender<ClubPackets3.P_Club_Data_Export_EMail_RES>
    {
        protected override bool CanProcess()
        {
            // Forwards only successful replies to the export popup.
            if (ErrorCode2.no_error == packet.err_cd)
            {
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Export);
                if (null != popup)
                    popup.ResDataInfo(packet);
            }
            else
            {
                // On error, CanProcess returns whatever ShowErrorCode returns instead of the usual
                // true.
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            return true;
        }
    }
    public class DataExportHandler : PacketSender<ClubPackets3.P_Club_Data_Export_RES>
    {
        protected override bool CanProcess()
        {
            // The network wait indicator is hidden and the export popup closed before err_cd is
            // examined, so both happen on failure too. The ?. skips the close when no export popup
            // is open.
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Export)?.OnClickClose();
            if (ErrorCode2.no_error == packet.err_cd)
            {
                // A successful export refreshes the jewel balance before the sent-email
                // confirmation is shown.
                NetworkHub.Sender.GetBalance(CurrencyFlags.jewel);
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sent_email"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            return true;
        }
    }
    public class DataExportHistoryHandler : PacketSender<ClubPackets3.P_Club_Data_Export_History_RES>
    {
        protected override bool CanProcess()
        {
            // History replies go to the export popup without an err_cd check.
            var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubData_Export);
            if (null != popup)
                popup.ResDataInfo(packet);
            return true;
        }
    }
    public class DataExportHistoryResendHandler : PacketSender<ClubPackets3.P_Club_Data_Export_History_Resend_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {

                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_send_email_complete"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                // As in the other export handlers, the error result of ShowErrorCode becomes the
                // CanProcess return value.
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            return true;
        }
    }
    public class AdminMainHandler : PacketSender<ClubPackets3.P_Club_Admin_Main_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                // The as cast yields null if the ClubAdmin popup is missing or is not a
                // LobbyClubAdminPopup, and the update is then skipped. A failed err_cd produces no
                // message in this handler.
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin) as LobbyClubAdminPopup;
                if (popup != null)
                    popup.ResDataInfo(packet);
            }
            return true;
        }
    }
    public class AdminMainMemberHandler : PacketSender<ClubPackets3.P_Club_Admin_Main_Member_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                // Same lookup and cast as AdminMainHandler, for the member section of the admin
                // data.
                var popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin) as LobbyClubAdminPopup;
                if (popup != null)
                    popup.ResDataInfo(packet);
            }
            return true;
        }
    }
    public class PopupNoticeLoadHandler : PacketSender<ClubPackets3.P_Club_Popup_Notice_Load_RES>
    {
        protected override bool CanProcess()
        {
            // An error shows the code and returns its result, so the notice editor is not updated.
            if (ErrorCode2.no_error != packet.err_cd)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
            }
            var popup_notice = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.EditPopupNotice);
            if (null != popup_notice)
            {
                popup_notice.ResDataInfo(packet);
            }
            return true;
        }
    }
    public class PopupNoticeEditHandler : PacketSender<ClubPackets3.P_Club_Popup_Notice_Edit_RES>
    {
        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                // On success the notice editor closes with ClosePopup(false). On failure the
                // editor stays open and no message is shown.
                var popup_notice = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.EditPopupNotice);
                if (null != popup_notice)
                {
                    popup_notice.ClosePopup(false);
                }
            }
            return true;
        }
    }
    public class PopupNoticeGetHandler : PacketSender<ClubPackets3.P_Club_Popup_Notice_Get_RES>
    {
        /// <summary>
        /// Reads packet when invoked, not when queued, and shows the club popup notice with its
        /// title, body and notice version.
        /// </summary>
        private void SetNoticeFromGet1()
        {
            Singleton2<PopupManager3>.Instance.ShowClubPopupNotice(packet.club_no, packet.title, packet.body, packet.notice_ver);
        }
        protected override bool CanProcess()
        {
            // Ends silently when the reply failed or the club has no popup notice, leaving nothing
            // queued.
            if (ErrorCode2.no_error != packet.err_cd || false == packet.is_exist_popup_notice)
            {
                return true;
            }

            // Rather than showing the notice now, it adds a KeyedAction keyed by
            // PopupNoticeType.club_popupnotice to the club fetched by club_no. SetNoticeFromGet1
            // runs whenever that club's queued actions are executed.
            Singleton2<LobbyController>.Instance.GetClubById(packet.club_no).AddSorted(new KeyedAction(PopupNoticeType.club_popupnotice, SetNoticeFromGet1));
            return true;
        }
    }
    public class ClubDisbandHandler : PacketSender<ClubPackets3.P_Club_Disband_RES>
    {
        protected override bool CanProcess()
        {
            // An error shows the code and stops, so the user stays in the club screens.
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, string.Empty);
                return true;
            }

            Singleton2<PopupManager3>.Instance.OpenWithCallback(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_club_disband_complete")), MessageBoxKind.Confirm, -1L);
            // After the completion message, the main lobby is requested with arguments 0, 0 and
            // true.
            NetworkHub.Sender.StartMainLobby(0, 0, true);
            // FindObjectOfType searches the loaded scene for any Lobby_Club_View and closes it if
            // one exists.
            Lobby_Club_View view = UnityEngine.Object.FindObjectOfType<Lobby_Club_View>();
            if (null != view) view.OnClickClose();
            // Closes the admin popup only if it is open, so ClosePopup is not called for a popup
            // that is absent.
            var popup_club_admin = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubAdmin);
            if (null != popup_club_admin)
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubAdmin, false);
            
            // The disband popup, if still open, receives the reply packet after the other club
            // screens have been closed.
            var popup_club_data = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubDisband);
            if (null != popup_club_data)
                popup_club_data.ResDataInfo(packet);
            return true;
        }
    }
}
