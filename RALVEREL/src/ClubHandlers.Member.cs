/*
 * Handles server responses and pushed notices for club member management. Each nested class
 * derives from PacketSender<T> for one packet type and overrides CanProcess, which checks
 * packet.err_cd against ErrorCode2.no_error, reports a failure through ErrorPopups.ShowErrorCode
 * and hands the packet to popups through ResDataInfo, mostly via PopupManager3.InvokeOnPopups with
 * a list of PopupType2 targets. Several handlers forward the packet even after a failure, so those
 * popups receive the error code too. Shared state is reached through Singleton2 instances such as
 * the user account, the club lobby cache and the tournament registry.
 */
using tortenia;
using UnityEngine;
using System;
using RALVEREL;
using Newtonsoft.Json;
using System.Reflection;
using static ClubPackets3;

public static partial class ClubHandlers
{
    // [RES][U2C] - 클럽 현금 출납 중지
    public class ClubAuthoBuyinCancelHandler : PacketSender<P_Club_Autho_Buyin_Cancel_RES>
    {
        /// <summary>
        /// Run is called before the error check, so it runs on both success and failure. This is
        /// the only handler in the file whose error path does not return true: it returns whatever
        /// ShowErrorCode returns.
        /// </summary>
        override protected bool CanProcess()
        {
            Run();
            if (ErrorCode2.no_error != packet.err_cd)
            {
                return ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            // The tournament keyed by packet.tour_no is removed only after a successful response.
            Singleton2<TournamentRegistry>.Instance.RemoveTour(packet.tour_no);
            return true;
        }
    }
    // [RES][U2C] - 클럽 카운터 메인
    public class ClubCounterMainHandler : PacketSender<P_Club_Counter_Main_RES>
    {
        /// <summary>
        /// On success the same packet goes to the member popup first and then the counter popup,
        /// each only if GetPopup returns one that passes IsValid. On failure both popups are
        /// closed, counter first, before the error is shown. Run is called after either branch,
        /// just before returning true.
        /// </summary>
        override protected bool CanProcess()
        {
            if (packet.err_cd == ErrorCode2.no_error)
            {
                // 회원, 카운터 팝업에 데이터 넘겨주기
                BasePopupMonoBehaviour popupMember = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMember, -1L);
                if (UnityExtensions.IsValid(popupMember))
                {
                    popupMember.ResDataInfo(packet);
                }

                BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounter, -1L);
                if (UnityExtensions.IsValid(popup))
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubCounter, false);
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubMember, false);
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Run();

            return true;
        }
    }

    #region 회원 자세히 보기 팝업 및 권한 부여 팝업

    // [RES][U2C] 회원 자세히 보기 팝업 정보
    public class ClubMemberDetailHandler : PacketSender<P_Club_Member_Detail_RES>
    {
        /// <summary>
        /// Passes the packet only to the member-detail popup, and only when GetPopup returns one;
        /// an error shows the error popup and leaves the detail popup untouched.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetail, -1L);
                if (null != popup)
                {
                    popup.ResDataInfo(packet);
                }
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            return true;
        }
    }
    // [RES][U2C] 회원 자세히 보기 팝업 회원 통계
    public class ClubMemberDetailStatisticsHandler : PacketSender<P_Club_Member_Detail_Statistics_RES>
    {
        /// <summary>
        /// Same target as the detail handler but with an early return on error; when the
        /// member-detail popup is not found, the statistics data is simply dropped.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
                return true;
            }

            BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetail, -1L);
            if (null != popup)
            {
                popup.ResDataInfo(packet);
            }
            return true;
        }
    }

    // [RES][U2C] 회원 자세히 보기 팝업 회원 멤버십 전송
    public class ClubMemberDetailSendMembershipHandler : PacketSender<P_Club_Member_Detail_Send_Membership_RES>
    {
        /// <summary>
        /// The network wait indicator is hidden before the error check, so it is cleared on either
        /// outcome. On success the account's jewel count is set from packet.diamond_cnt before any
        /// popup is refreshed, so the account already holds the new count when the four popups
        /// receive the packet.
        /// </summary>
        override protected bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<UserAccount>.Instance.SetJewel(packet.diamond_cnt);

                // InvokeOnPopups takes a callback, the packet and the popup types; the callback
                // hands the packet to each popup through ResDataInfo.
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Detail_Send_Membership_RES>(
                    (popup, pk) =>
                    {
                        popup.ResDataInfo(pk);
                    }, packet
                    , new PopupType2[]
                    {
                        PopupType2.ClubMemberSendMembership
                        , PopupType2.ClubMemberDetail
                        , PopupType2.ClubMember
                        , PopupType2.Union_Member_Search
                    });
            }
            return true;
        }
    }

    #endregion

    // [RES][U2C] 메뉴 권한 조회
    public class ClubMemberMenuPermissionGetHandler : PacketSender<P_Club_Member_Detail_MenuPermission_Get_RES>
    {
        /// <summary>
        /// Hides the wait indicator first, then either shows the error or sends the permission data
        /// to the permission popup alone.
        /// </summary>
        override protected bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            else
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Detail_MenuPermission_Get_RES>(
                (popup, pk) =>
                {
                    popup.ResDataInfo(pk);
                }, packet
                , new PopupType2[] { PopupType2.ClubMemberPermission });
            }

            return true;
        }
    }
    // [RES][U2C] 메뉴 권한 설정
    public class ClubMemberMenuPermissionSetHandler : PacketSender<P_Club_Member_Detail_MenuPermission_Set_RES>
    {
        /// <summary>
        /// The confirmation or error message is shown first, and then the packet goes to all four
        /// popups in both cases, so the permission, detail, member and union search popups receive
        /// err_cd even when the change failed.
        /// </summary>
        override protected bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_permission_changed"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Detail_MenuPermission_Set_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[]
            {
                PopupType2.ClubMemberPermission
                , PopupType2.ClubMemberDetail
                , PopupType2.ClubMember
                , PopupType2.Union_Member_Search
            });
            return true;

        }
    }
    #region 부본사 권한 부여

    // [RES][U2C] 권한 변경 팝업 구분 응답
    public class ClubMemberRoleEditHandler : PacketSender<P_Club_Member_Role_Edit_RES>
    {
        /// <summary>
        /// On success a completion message is shown and the member, union search and detail popups
        /// get the packet. The role-change popup is left out of that list and instead gets the
        /// packet from the single call after either branch, so it is updated on success and on
        /// failure alike.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_member_change_completed"), MessageBoxKind.Confirm, -1L);

                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Role_Edit_RES>(
                (popup, pk) =>
                {
                    popup.ResDataInfo(pk);
                }, packet
                , new PopupType2[]
                {
                    PopupType2.ClubMember
                    , PopupType2.Union_Member_Search
                    , PopupType2.ClubMemberDetail
                });
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Role_Edit_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[] { PopupType2.ClubMemberDetailRoleChange });

            return true;
        }
    }
    
    // [RES][C2U] 권한 변경 정보
    public class ClubMemberRoleChangeInfoHandler : PacketSender<P_Club_Member_Role_Change_INFO>
    {

        /// <summary>
        /// Handles a pushed role change and reads no error code. The cached lobby data for
        /// packet.club_no is changed only when it exists and packet.member_user_no equals the local
        /// user's number. For example, with local user 1001 and member_user_no 1001,
        /// lobby_data.role becomes packet.role; with member_user_no 1002 the cache stays as is.
        /// </summary>
        override protected bool CanProcess()
        {
            //내 lobby_info 값도 업데이트
            ClubPackets._s_club_lobby_data lobby_data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(packet.club_no);
            if (lobby_data != null)
            {
                if (Singleton2<UserAccount>.Instance.GetUserNo() == packet.member_user_no)
                {
                    lobby_data.role = packet.role;
                }
            }

            // The lobby refresh and the role-change popup update are skipped while
            // AppEnvironment.IsGameProcess() is true, although the cached role above is still
            // updated in that case. The null-conditional call forwards nothing when GetPopup
            // returns null.
            if (false == AppEnvironment.IsGameProcess())
            {
                Singleton2<GameViewRegistry>.Instance.GetPageController().UpdateMainLobby();
                Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetailRoleChange, -1L)?.ResDataInfo(packet);
            }

            return true;
        }
    }
    // [RES][U2C]  회원 별명 및 메모 수정
    public class ClubMemberAliasNoteEditHandler : PacketSender<P_Club_Member_Alias_Note_Edit_RES>
    {
        public ClubMemberAliasNoteEditHandler() : base()
        {
        }

        /// <summary>
        /// Only the member popup is refreshed, and only on success; nothing happens on a nonzero
        /// err_cd.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Alias_Note_Edit_RES>(
                (popup, pk) =>
                {
                    popup.ResDataInfo(pk);
                }, packet
                , new PopupType2[] { PopupType2.ClubMember });
            }
            return true;
        }
    }
    #endregion

    #region 회원 자세히 보기 팝업 - 접속위치 제한
    // [RES][U2C] 회원 자세히 보기 팝업 - 접속위치 제한 조회
    public class ClubMemberAccessGameGetHandler : PacketSender<P_Club_Member_AccessGame_Get_RES>
    {
        /// <summary>
        /// An error returns early, so the restrict-access popup receives the packet only on
        /// success.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
                return true;
            }


            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_AccessGame_Get_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[] { PopupType2.ClubMemberRestrictAccess });
            return true;
        }
    }
    // [RES][U2C] 회원 자세히 보기 팝업 - 접속위치 제한 저장
    public class ClubMemberAccessGameSetHandler : PacketSender<P_Club_Member_AccessGame_Set_RES>
    {
        /// <summary>
        /// Shows either the saved message or the error, then forwards the packet to the
        /// restrict-access, detail, member and union search popups in both cases.
        /// </summary>
        override protected bool CanProcess()
        {
            // 멤버 접속 제한 위치 정보

            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_changes_saved"), MessageBoxKind.Confirm, -1L);
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_AccessGame_Set_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[]
            {
                PopupType2.ClubMemberRestrictAccess
                , PopupType2.ClubMemberDetail
                , PopupType2.ClubMember
                , PopupType2.Union_Member_Search
            });
            return true;
        }
    }
    #endregion

    #region 클럽 제재 / 해제
    // [RES][U2C]  클럽 제재 / 해제
    public class ClubMemberDeleteHandler : PacketSender<P_Club_Member_Del_RES>
    {
        public ClubMemberDeleteHandler() : base()
        {
        }

        /// <summary>
        /// Same two-stage pattern as the role edit handler: the member list popups are updated only
        /// on success, while the removal popup gets the packet from the final call on both paths.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_removal_complete"), MessageBoxKind.Confirm, -1L);

                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Del_RES>(
                    (popup, pk) =>
                    {
                        popup.ResDataInfo(pk);
                    }, packet
                    , new PopupType2[]
                    {
                        PopupType2.ClubMember
                        , PopupType2.Union_Member_Search
                        , PopupType2.ClubMemberDetail
                    });
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Del_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[] { PopupType2.ClubMemberDetailRemoval });

            return true;
        }
    }
    // [RES][C2U] 클럽 내보냄
    public class ClubMemberDeleteInfoHandler : PacketSender<P_Club_Member_Del_INFO>
    {
        public ClubMemberDeleteInfoHandler() : base()
        {
        }

        /// <summary>
        /// Pushed notice handled by asking the page controller to quit the lobby of packet.club_no.
        /// No error code is read, and nothing happens when GetPageController returns null.
        /// </summary>
        override protected bool CanProcess()
        {
            PageController pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
            if (null != pageController)
            {
                pageController.QuitClubLobby(packet.club_no);
            }

            return true;
        }
    }
    #endregion

    #region 회원 자세히 보기 팝업 - 하부에이전트(링크) / 5단계까지
    // [RES][U2C] 하부 에이전트 목록 조회
    public class ClubMemberAgentListHandler : PacketSender<P_Club_Member_Agent_List_RES>
    {
        /// <summary>
        /// Agent list data goes only to the agent-link popup, and only when GetPopup returns one.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            else
            {
                BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberDetailAgentLink, -1L);
                if (null != popup)
                {
                    popup.ResDataInfo(packet);
                }
            }
            return true;
        }
    }

    // [RES][U2C] 상위 에이전트 링크 / 언링크
    public class ClubMemberAgentUplineLinkHandler : PacketSender<P_Club_Member_Agent_Upline_Link_RES>
    {
        public ClubMemberAgentUplineLinkHandler() : base()
        {
        }

        /// <summary>
        /// A successful link or unlink refreshes five popups, both agent-link dialogs plus the
        /// detail, member and union search popups; a failure only shows the error.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {

                Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Agent_Upline_Link_RES>(
                (popup, pk) =>
                {
                    popup.ResDataInfo(pk);
                }, packet
                , new PopupType2[]
                {
                    PopupType2.ClubMemberDetailAgentLink
                    , PopupType2.ClubMemberDetailAgentUnLink
                    , PopupType2.ClubMemberDetail
                    , PopupType2.ClubMember
                    , PopupType2.Union_Member_Search
                });
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
            }
            return true;
        }
    }
    #endregion

    #region 회원 자세히 보기 팝업 - 플레이어 추적 설정
    // [RES][U2C] 회원관리 - 추적 시작
    public class ClubMemberTraceStartHandler : PacketSender<P_Club_Member_Trace_Start_RES>
    {
        /// <summary>
        /// Only a failure has a visible effect here; on success nothing is updated, and both paths
        /// return true.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
                return true;
            }
            return true;
        }
    }
    // [RES][C2U] 회원 플레이어 추적 기록 결과 전달
    public class ClubMemberTraceUpdateHandler : PacketSender<P_Club_Member_Trace_Update_INFO>
    {
        public ClubMemberTraceUpdateHandler() : base()
        {
        }

        /// <summary>
        /// Pushed trace records are passed to the trace-player popup without any err_cd check.
        /// </summary>
        override protected bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Trace_Update_INFO>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[] { PopupType2.ClubMemberDetailTracePlayer });
            return true;
        }
    }
    // [RES][C2U] 회원 플레이어 추적 중지
    public class ClubMemberTraceEndHandler : PacketSender<P_Club_Member_Trace_End_RES>
    {
        public ClubMemberTraceEndHandler() : base()
        {
        }

        /// <summary>
        /// Unlike most handlers here, the error popup gets -1 instead of packet.club_no as its club
        /// argument.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return true;
            }
            return true;
        }
    }
    #endregion

    #region 회원 자세히 보기 팝업 - 채팅금지 설정 / 해제

    // [RES][C2U] 회원 자세히 보기 팝업 - 채팅금지 설정 / 채팅금지 해제 설정
    public class ClubMemberChatBlockSetHandler : PacketSender<P_Club_Member_Detail_ChatBlock_Set_RES>
    {
        public ClubMemberChatBlockSetHandler() : base()
        {
        }

        /// <summary>
        /// On success the message depends on packet.is_chat_block: true shows the ban-enforced
        /// text, false the ban-lifted text. The error path passes -1 as the club argument. The
        /// packet then goes to the ban, unban and detail popups whatever the outcome.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error == packet.err_cd)
            {
                if (packet.is_chat_block)
                {
                    //클럽 채팅금지 설정되었습니다.
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_enforced"), MessageBoxKind.Confirm, -1L);
                }
                else
                {
                    //클럽 채팅금지 설정 해제되었습니다.
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_lifted"), MessageBoxKind.Confirm, -1L);
                }
            }
            else
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
            }

            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Detail_ChatBlock_Set_RES>(
            (popup, pk) =>
            {
                popup.ResDataInfo(pk);
            }, packet
            , new PopupType2[]
            {
                PopupType2.ClubMemberBanChat
                , PopupType2.ClubMemberBanChatUnBlock
                , PopupType2.ClubMemberDetail
            });

            return true;
        }
    }

    // [RES][U2C] 회원 자세히 보기 팝업 - 채팅금지 설정 전 조회
    public partial class ClubMemberChatBlockBeforeHandler : PacketSender<P_Club_Member_Detail_ChatBlock_Before_RES>
    {
        /// <summary>
        /// Any error is shown first, but there is no early return, so the detail popup receives the
        /// packet in every case.
        /// </summary>
        override protected bool CanProcess()
        {
            if (ErrorCode2.no_error != packet.err_cd)
            {
                ErrorPopups.ShowErrorCode(packet.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, "");
            }
            // The ?? assignment fills the static delegate on first use with ShowChatBlockResponse
            // bound to the shared Instance and reuses it on later calls instead of creating a new
            // delegate each time; if the field has already been set elsewhere, that delegate is
            // used instead.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<P_Club_Member_Detail_ChatBlock_Before_RES>(
                ChatBlockBeforeCallbacks.ChatBlockBeforeResultAction ?? (ChatBlockBeforeCallbacks.ChatBlockBeforeResultAction = ChatBlockBeforeCallbacks.Instance.ShowChatBlockResponse)
                , packet
                , new PopupType2[] { PopupType2.ClubMemberDetail });


            return true;
        }

        [Serializable]
        internal sealed partial class ChatBlockBeforeCallbacks
        {
            /// <summary>
            /// Public and mutable; CanProcess assigns it only while it is null.
            /// </summary>
            public static Action<BasePopupMonoBehaviour, P_Club_Member_Detail_ChatBlock_Before_RES> ChatBlockBeforeResultAction;

            /// <summary>
            /// Single shared target object for the cached delegate, created once when the class is
            /// initialized.
            /// </summary>
            public static readonly ChatBlockBeforeCallbacks Instance = new ChatBlockBeforeCallbacks();

            /// <summary>
            /// Callback body: passes the packet to the popup through ResDataInfo, the same as the
            /// lambdas used by the other handlers.
            /// </summary>
            internal void ShowChatBlockResponse(BasePopupMonoBehaviour popup, P_Club_Member_Detail_ChatBlock_Before_RES pk)
            {
                popup.ResDataInfo(pk);
            }
        }
    }
    #endregion
}
