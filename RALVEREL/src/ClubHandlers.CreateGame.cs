/*
 * Handles the client's responses to club game-creation and game-template requests. Each handler's
 * CanProcess checks the packet's err_cd and then either updates or closes the create-game popups
 * it looks up through PopupManager3, or shows an error popup through ErrorPopups.ShowErrorCode.
 * The handlers work together only through those popups. The ClubCreateGame popup's template list
 * drives batched ring-game creation, where RingTemplateCreateGameHandler sends the next request
 * through NetworkHub.Sender after each reply. Detail handlers turn a slot number into a game
 * variant before opening the new-table editor, and save handlers send the create-game popup back
 * to its template panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Loxodon.Framework.Services;
using Cysharp.Threading.Tasks;
using static RALVEREL.Lobby_Create_Game_Templete_Panel;

public static partial class ClubHandlers
{
    /// <summary>
    /// Handles the reply to a jackpot payout rule change. On success it shows a localized
    /// confirmation and refreshes the club jackpot's recent message; on failure it shows the error
    /// with the club number. It calls Run() on both paths.
    /// </summary>
    public class JackpotRulePayoutHandler : PacketSender<ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES>
    {
        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_rule_change_done"), MessageBoxKind.Confirm);

                // The club model is looked up by the club number in the reply. A null result,
                // meaning the client holds no model for that club, skips the refresh without any
                // error.
                ClubViewModel ClubData = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(packet.club_no);
                // Forget() starts the refresh without awaiting it, so CanProcess returns before
                // the refresh finishes.
                if (null != ClubData) ClubData.Jackpot.RefreshRecentMessage().Forget();
            }
            else
            {
                // GetCurrentMethod().Name evaluates to "CanProcess" here, so every handler in this
                // file passes the same label to the error popup, along with the club number where
                // it has one.
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            Run();

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to creating a single ring game. On success it closes both the create-game
    /// popup and the new-table editor, if they are open. On failure both stay open behind the error
    /// popup.
    /// </summary>
    public class ClubRingCreateGameHandler : PacketSender<ClubPackets3.P_Club_Ring_Create_Game_RES>
    {
        protected override bool CanProcess()
        {
            // The network wait indicator is hidden before the branch, so it clears on success and
            // on error alike.
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                // This is a direct cast, so a null from GetPopup stays null for the check below. A
                // popup of another type registered under ClubCreateGame would throw
                // InvalidCastException.
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ClosePopup(false);

                RALVEREL.Lobby_Create_Game_New_Table_Popup popup1 = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                if (null != popup1) popup1.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name);
            }

            return true;
        }
    }

    /// <summary>
    /// Drives batch creation of ring games from the template list held by the create-game popup.
    /// Each successful reply removes its template from the list and sends the request for the next
    /// one. The batch ends when the list empties or an unexpected reply arrives.
    /// </summary>
    public class RingTemplateCreateGameHandler : PacketSender<ClubPackets3.P_Club_Ring_Templ_Create_Game_RES>
    {
        protected override bool CanProcess()
        {
            // Without an open create-game popup there is no template list to continue from, so the
            // handler only unlocks the UI and reports real errors.
            RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
            if(null == popup)
            {
                // The ClubCreateTempleteLock popup stays open while a batch runs, so every path
                // that ends the batch closes it.
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);

                switch (packet.err_cd)
                {
                    // Running out of game slots is treated here like success and shows no error,
                    // because there is no popup left to continue the batch in.
                    case ErrorCode2.no_more_club_game_slot:
                    case ErrorCode2.no_error:
                        {
                        }
                        break;
                    default:
                        {
                            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
                        }
                        break;
                }

                return true; 
            }

            switch (packet.err_cd)
            {
                // When slots run out, popup.NextCreateGame decides whether the batch can go on. A
                // false result ends it by closing the lock and the create-game popup together.
                case ErrorCode2.no_more_club_game_slot:
                    {
                        if (false == popup.NextCreateGame())
                        {
                            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);
                            popup.ClosePopup(false);
                        }
                    }
                    break;
                case ErrorCode2.no_error:
                    {
                        // Remove below acts on the list this property returns. The batch moves
                        // forward between replies only if the panel hands back the same list each
                        // time.
                        List<RING_CREATE_TABLE_LIST_INFO> templateList = popup.get_templete_panel().RING_CREATE_TABLE_LISTS;

                        // An empty list leaves nothing to match this reply against, so the batch
                        // is closed out.
                        if (templateList.Count == 0)
                        {
                            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);
                            popup.ClosePopup(false);

                            break;
                        }

                        // The reply is matched to its template by template_no. List.Find returns
                        // null when no entry matches.
                        RING_CREATE_TABLE_LIST_INFO template = templateList.Find(m => (m.DATA.template_no == packet.template_no));
                        // A reply for a template that is not in the list ends the batch instead of
                        // guessing which template to send next.
                        if (null == template)
                        {
                            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);
                            popup.ClosePopup(false);

                            break;
                        }

                        // Example: the list holds templates 5, 8 and 9, and the reply is for 5.
                        // Removing 5 leaves 8 and 9, so First() picks 8 and its request is sent.
                        // The reply for 8 then leaves only 9, and the reply for 9 empties the list
                        // and closes the popups.
                        templateList.Remove(template);
                        // A list that is empty after the removal means the reply was for the last
                        // template, so the batch is finished.
                        if (templateList.Count == 0)
                        {
                            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);
                            popup.ClosePopup(false);

                            break;
                        }

                        // Create Game...
                        template = templateList.First();
                        // The next template's si_no, template_no and COUNT are sent. This send is
                        // the only thing that moves the batch forward, since the handler has no
                        // loop of its own.
                        NetworkHub.Sender.CreateRingTemplateGame(packet.club_no, template.DATA.si_no, template.DATA.template_no, template.COUNT);
                    }
                    break;
                // On any other error the lock popup is closed but the create-game popup stays
                // open, and the error is shown with the club number.
                default:
                    {
                        Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);

                        ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
                    }
                    break;
            }

            return true;
        }

        public RingTemplateCreateGameHandler()
        {

        }
    }

    /// <summary>
    /// Handles the reply to a private-game password check. It acts only while the password popup is
    /// open, so a reply that arrives after the popup has closed is ignored.
    /// </summary>
    public class PrivateRenreVelwordCheckHandler : PacketSender<ClubPackets3.P_Club_Check_Password_RES>
    {
        protected override bool CanProcess()
        {
            RALVEREL.Lobby_PrivateGame_Password_Popup popup = (RALVEREL.Lobby_PrivateGame_Password_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.PrivateGame_Password, -1L);
            if (null != popup)
            {
                // On success the tour and table numbers are registered with
                // ClubPermissions.KeyRegistry. The reply then goes to the game view registry and
                // to open popups of the listed types before the password popup closes.
                if (packet.err_cd == ErrorCode2.no_error)
                {
                    ClubPermissions.KeyRegistry.Register(packet.tour_no, packet.table_no);

                    Singleton2<GameViewRegistry>.Instance.ForwardClubLobbyResponse(packet);
                    // Each open popup whose type is InGameMultiTable or
                    // ClubMemberDetailTracePlayer receives the reply through its ResDataInfo.
                    Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets3.P_Club_Check_Password_RES>(delegate (RALVEREL.BasePopupMonoBehaviour target, ClubPackets3.P_Club_Check_Password_RES response) { target.ResDataInfo(response); }, packet, new PopupType2[] { PopupType2.InGameMultiTable, PopupType2.ClubMemberDetailTracePlayer });
                    popup.OnClickClose();
                }
                else
                {
                    // On failure the password popup stays open and shows its own error message
                    // instead of a separate error popup.
                    popup.ShowErrorMsg(false, true);
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Handles the check made before the create-game UI opens. On success it opens that UI for the
    /// club, passing along whether a union game may be created.
    /// </summary>
    public class ClubCreateGameBeforeHandler : PacketSender<ClubPackets3.P_Club_Create_Game_Before_RES>
    {
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                Singleton2<PopupManager3>.Instance.ShowCreateGame(packet.club_no, packet.can_create_union_game);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            return true;
        }
    }

    /// <summary>
    /// Passes the template list reply to the open create-game popup for drawing, whatever the
    /// packet's error code. The reply is dropped if that popup is closed.
    /// </summary>
    public class ClubTemplateListHandler : PacketSender<ClubPackets3.P_Club_Templ_List_RES>
    {
        public ClubTemplateListHandler()
        {

        }

        protected override bool CanProcess()
        {
            RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
            if (null != popup)
            {
                popup.Draw_P_Club_Templ_List_RES(packet);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles a ring template's details by opening the new-table editor for that template. On
    /// failure it shows the error instead.
    /// </summary>
    public class RingTemplateDetailHandler : PacketSender<ClubPackets3.P_Club_Ring_Templ_Detail_RES>
    {
        public RingTemplateDetailHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                // Holdem is the default variant. The Omaha test runs first, so a slot number that
                // passes both tests maps to Omaha4, not SixPlusHo.
                GameVariant2 gameType = GameVariant2.Holdem;
                if (PokerGameExtensions.IsOmahaTable(packet.SlotNo)) gameType = (GameVariant2.Omaha4);
                else if (PokerGameExtensions.IsShortDeckTable(packet.SlotNo)) gameType = (GameVariant2.SixPlusHo);

                // The ring detail reply goes in the fifth argument, with the other two reply
                // arguments null. The MTT and SNG detail handlers pass their replies in the sixth
                // and seventh positions.
                Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(packet.club_no, packet.temp.is_union_game, RALVEREL.Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_ring_game, gameType, packet, null, null, packet.SlotNo);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }


    /// <summary>
    /// Handles the reply to saving a ring template. On success it returns the create-game popup to
    /// its template panel for the saved slot and closes the new-table editor.
    /// </summary>
    public class RingTemplateSaveHandler : PacketSender<ClubPackets3.P_Club_Ring_Templ_Save_RES>
    {
        public RingTemplateSaveHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ShowTempletePanel(packet.SlotNo);


                RALVEREL.Lobby_Create_Game_New_Table_Popup popup1 = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                if (null != popup1) popup1.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to deleting a template. On success the open create-game popup updates
    /// itself through DeleteTempleteRES. This handler does not hide the network wait indicator.
    /// </summary>
    public class TemplateDeleteHandler : PacketSender<ClubPackets3.P_Club_Templ_Delete_RES>
    {
        public TemplateDeleteHandler()
        {

        }

        protected override bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.DeleteTempleteRES();
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            return true;
        }
    }


    /// <summary>
    /// Handles the reply to creating a single SNG game. On success it closes the create-game popup
    /// and the new-table editor if they are open.
    /// </summary>
    public class SngCreateGameHandler : PacketSender<ClubPackets3.P_Club_Sng_Create_Game_RES>
    {
        public SngCreateGameHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ClosePopup(false);

                RALVEREL.Lobby_Create_Game_New_Table_Popup popup1 = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                if (null != popup1) popup1.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to creating an SNG game from a template. Unlike the ring template handler,
    /// it sends no follow-up request and closes the lock popup before checking the error code, so
    /// the UI unlocks whatever the result.
    /// </summary>
    public class SngTemplateCreateGameHandler : PacketSender<ClubPackets3.P_Club_Sng_Templ_Create_Game_RES>
    {
        public SngTemplateCreateGameHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCreateTempleteLock, false);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles an SNG template's details using the same slot-to-variant mapping as the ring
    /// handler. The reply goes in the last reply position, and the open type is new_mtt_game.
    /// </summary>
    public class SngTemplateDetailHandler : PacketSender<ClubPackets3.P_Club_Sng_Templ_Detail_RES>
    {
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                GameVariant2 gameType = GameVariant2.Holdem;
                if (PokerGameExtensions.IsOmahaTable(packet.SlotNumber)) gameType = (GameVariant2.Omaha4);
                else if (PokerGameExtensions.IsShortDeckTable(packet.SlotNumber)) gameType = (GameVariant2.SixPlusHo);

                Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(packet.club_no, packet.temp.is_union_game, RALVEREL.Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_mtt_game, gameType, null, null, packet, packet.SlotNumber);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to saving an SNG template. On success it shows the template panel for the
    /// reply's SlotNumber and closes the new-table editor.
    /// </summary>
    public class SngTemplateSaveHandler : PacketSender<ClubPackets3.P_Club_Sng_Templ_Save_RES>
    {
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ShowTempletePanel(packet.SlotNumber);

                RALVEREL.Lobby_Create_Game_New_Table_Popup popup1 = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                if (null != popup1) popup1.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the reply to creating an MTT game. The create-game popup closes only on success, but
    /// the new-table editor never closes here.
    /// </summary>
    public class MttCreateGameHandler : PacketSender<ClubPackets3.P_Club_Mtt_Create_Game_RES>
    {
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd != ErrorCode2.no_error)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            else
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup)
                {
                    popup.ClosePopup(false);
                }
            }

            // This runs after either branch, so every open new-table editor receives the reply
            // through ResDataInfo even when an error popup was shown.
            Singleton2<PopupManager3>.Instance.ForEachPopup(delegate (RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }, PopupType2.ClubCreateGameNewTable);

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to creating an MTT game from a template. It closes the create-game popup
    /// on success and leaves the network wait indicator and the lock popup untouched.
    /// </summary>
    public class MttTemplateCreateGameHandler : PacketSender<ClubPackets3.P_Club_Mtt_Templ_Create_Game_RES>
    {
        public MttTemplateCreateGameHandler()
        {

        }
        protected override bool CanProcess()
        {
            if (packet.err_cd != ErrorCode2.no_error)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            else
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup)
                {
                    popup.ClosePopup(false);
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Handles an MTT template's details. The variant comes from the reply's SiNo, and the reply
    /// goes in the sixth argument of OpenCreateGameNewTable.
    /// </summary>
    public class MttTemplateDetailHandler : PacketSender<ClubPackets3.P_Club_Mtt_Templ_Detail_RES>
    {
        public MttTemplateDetailHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd != ErrorCode2.no_error)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            else
            {
                GameVariant2 gameType = GameVariant2.Holdem;
                if (PokerGameExtensions.IsOmahaTable(packet.SiNo)) gameType = (GameVariant2.Omaha4);
                else if (PokerGameExtensions.IsShortDeckTable(packet.SiNo)) gameType = (GameVariant2.SixPlusHo);

                Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(packet.club_no, packet.temp.is_union_game, RALVEREL.Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_mtt_game, gameType, null, packet, null, packet.SiNo);
            }
            return true;
        }
    }

    /// <summary>
    /// Handles the reply to saving an MTT template. On success it shows the template panel for
    /// si_no and closes the new-table editor.
    /// </summary>
    public class MttTemplateSaveHandler : PacketSender<ClubPackets3.P_Club_Mtt_Templ_Save_RES>
    {
        public MttTemplateSaveHandler()
        {

        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (packet.err_cd == ErrorCode2.no_error)
            {
                RALVEREL.Lobby_Create_Game_Popup popup = (RALVEREL.Lobby_Create_Game_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGame, -1L);
                if (null != popup) popup.ShowTempletePanel(packet.si_no);

                RALVEREL.Lobby_Create_Game_New_Table_Popup popup1 = (RALVEREL.Lobby_Create_Game_New_Table_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreateGameNewTable, -1L);
                if (null != popup1) popup1.ClosePopup(false);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }

            return true;
        }
    }

    /// <summary>
    /// Handles the reply to starting a satellite candidate. On success every open
    /// ClubMemberDetailSatelliteTarget popup receives the reply, and Run() is called whatever the
    /// error code.
    /// </summary>
    public class SatelliteCandidateStartHandler : PacketSender<ClubPackets3.P_Club_Satellite_Candidate_Start_RES>
    {
        public SatelliteCandidateStartHandler()
        {

        }

        protected override bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ForEachPopup(delegate (RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }, PopupType2.ClubMemberDetailSatelliteTarget);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no);
            }
            Run();
            return true;
        }
    }

    public partial class SatelliteCandidateUpdateHandler : PacketSender<ClubPackets3.P_Club_Satellite_Candidate_Update_INFO>
    {
        /// <summary>
        /// Each of these members passes the stored update packet to the given popup's ResDataInfo.
        /// None of them reads err_cd, so the popup receives the packet as it arrived.
        /// </summary>
        private void ApplyUpdateToPlayerA(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerB(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerC(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerD(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerE(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerF(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerG(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerH(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerI(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        private void ApplyUpdateToPlayerJ(RALVEREL.BasePopupMonoBehaviour target) { target.ResDataInfo(packet); }
        public SatelliteCandidateUpdateHandler()
        {

        }

    }
}
