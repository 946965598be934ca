/*
 * Drives the club tab of the home screen. When the panel opens it requests lobby and banner data,
 * it reports when the view ends, and it fills the club and banner scrolls from server responses.
 * Club creation is a two-step exchange: a click sends CreateClubBefore after passing two gates,
 * and the response handler clears the in-flight marker. It then shows the create popup, or records
 * the error and restarts a cooldown timer. Click methods and response handlers share
 * _markerCreateClub, _createLockTimer and _recentCreateError, so a failed request replays its
 * error popup until the timer reports expiry.
 */
using System.Reflection;
using UnityEngine;
using tortenia;
using RALVEREL;

namespace RALVEREL
{
    public class Home_Club_Panel : MonoBehaviour,
                                           IPanelController
    {
        /// <summary>
        /// Both scrolls are assigned in the Inspector; OnEnable and ClubListMainLobbyInfo use
        /// _banner_scroll without a null check.
        /// </summary>
        [SerializeField] private Home_Club_Scroll      _home_club_scroll = null;
        [SerializeField] private Home_Club_Banner_Scroll _banner_scroll  = null;

        /// <summary>
        /// Set when a create request is sent and cleared when its response is handled; while it is
        /// set, further create clicks are ignored.
        /// </summary>
        private ActionMarker       _markerCreateClub = new ActionMarker();
        private CooldownTimer       _createLockTimer  = new CooldownTimer(3f, true, true);
        /// <summary>
        /// Starts at the enum's zero value, which the gate treats as no recorded error.
        /// </summary>
        private ErrorCode2       _recentCreateError;


        #region Event
        /// <summary>
        /// Requests the main lobby only when ClubLobbyManager has not yet initialized.
        /// </summary>
        public void OnReconnect()
        {
            if (false == Singleton2<ClubLobbyManager>.Instance._initialized)
            {
                NetworkHub.Sender.StartMainLobby(0, 0, true);
            }
        }

        public void OnClickEmail()
        {
            Singleton2<PopupManager3>.Instance.ShowInBoxPopup(0);
        }

        public void OnClickCreateClub()
        {
            // First gate: a recorded error with an unexpired timer replays that error's popup and
            // sends nothing.
            if (_recentCreateError != 0 && false == _createLockTimer.IsExpired())
            {
                ErrorPopups.ShowErrorCode(_recentCreateError, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }

            // Second gate: a request already in flight makes the click do nothing.
            if (_markerCreateClub.Marked is true)
            {
                return;
            }

            _markerCreateClub.MarkSetNext();
            // Clearing the error before sending means only a new failure response can re-arm the
            // first gate.
            _recentCreateError = ErrorCode2.no_error;
            NetworkHub.Sender.CreateClubBefore();

        }

        public void OnClickSearchClub()
        {
            // At 40 or more clubs in the lobby data, the search popup is refused and an error
            // popup is shown instead.
            if (40 <= Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount())
            {
                ErrorPopups.ShowErrorCode(-200414, "", 0, -1L, "");
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowClubSearchPopup("", "");
        }
        #region 클럽 목록 메인로비 호출
        public void ClubListMainLobbyInfo()
        {
            SendUpdate();
            _banner_scroll.InitScroll();
        }

        /// <summary>
        /// True requests lobby data and the banner list and records a panel-open event; false ends
        /// the lobby view on the server.
        /// </summary>
        public void SetActivePanel(bool bPanelMainLbby)
        {
            if (bPanelMainLbby)
            {
                ClubListMainLobbyInfo();
                NetworkHub.Sender.GetBannerList();
                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(this.GetType()));
            }
            else
            {
                SendMainLobbyEnd();
            }
        }

        /// <summary>
        /// Same as SetActivePanel; the false branch goes through LeaveClubLobby, which sends the
        /// same EndClubLobbyView.
        /// </summary>
        public void SetActivePanelAndInfo(bool bPanelMainLbby)
        {
            if (bPanelMainLbby == true)
            {
                ClubListMainLobbyInfo();
                NetworkHub.Sender.GetBannerList();

                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(this.GetType()));
            }
            else
            {
                LeaveClubLobby();
            }
        }
        #endregion

        public void InitPanel(int panelIndex)
        {
        }

        public void LeaveClubLobby()
        {
            NetworkHub.Sender.EndClubLobbyView();
        }

        /// <summary>
        /// The banner scroll is re-initialized each time this object becomes active.
        /// </summary>
        private void OnEnable()
        {
            _banner_scroll.InitScroll();
        }

        /// <summary>
        /// 서버 통신 위치
        /// </summary>
        public void TryCreateClubWithMarker()
        {
            if (_recentCreateError != 0 && false == _createLockTimer.IsExpired())
            {
                ErrorPopups.ShowErrorCode(_recentCreateError, MethodBase.GetCurrentMethod().Name, -1, -1L, ".accdt");
                return;
            }

            if (_markerCreateClub.IsMarked() is true)
            {
                return;
            }

            _markerCreateClub.MarkSetNext();
            _recentCreateError = ErrorCode2.no_error;
            NetworkHub.Sender.CreateClubBefore();
        }

        /// <summary>
        /// Same gates as TryCreateClubWithMarker, but it resets _recentCreateError to
        /// no_error_value_1 instead of no_error.
        /// </summary>
        public void TryCreateClubWithResponse()
        {
            if (_recentCreateError != 0 && false == _createLockTimer.IsExpired())
            {
                ErrorPopups.ShowErrorCode(_recentCreateError, MethodBase.GetCurrentMethod().Name, -1, -1L, "responseCode : {0}");
                return;
            }

            if (_markerCreateClub.IsMarked() is true)
            {
                return;
            }

            _markerCreateClub.MarkSetNext();
            _recentCreateError = ErrorCode2.no_error_value_1;
            NetworkHub.Sender.CreateClubBefore();
        }

        public void SetMembershipRenewal(bool bRenewal)
        {
        }

        public void Renewal(bool bRenewal)
        {
        }

        public void ResetClubScroll()
        {
            if (Singleton2<ClubLobbyManager>.Instance._initialized is true)
            {
                _home_club_scroll.RefreshVisibleItems();
            }
        }

        public void UpdateData()
        {
            if (Singleton2<ClubLobbyManager>.Instance._initialized is true)
            {
                _home_club_scroll.UpdateAllItems();
            }
        }
        /// <summary>
        /// The item refresh waits for initialization, but the saved-selection step runs whenever
        /// any clubs exist.
        /// </summary>
        public void Refresh(bool bInit = false)
        {
            if (Singleton2<ClubLobbyManager>.Instance._initialized is true)
            {
                _home_club_scroll.RefreshAllItems();
            }

            if(Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount() > 0)
            {
                int selectedClubNo = PrefsStore.GetInt("Opt_Lobby_Club_No", 0);
                var clubData = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(selectedClubNo);
                // A saved club number with no matching lobby data falls back to 0, and that 0 is
                // written back to prefs.
                if (null == clubData)
                {
                    selectedClubNo = 0;
                    PrefsStore.SetInt("Opt_Lobby_Club_No", selectedClubNo);
                }

                var clubIndex = Singleton2<ClubLobbyManager>.Instance.FindClubIndex(selectedClubNo);
                if (bInit)
                {
                    // The index is clamped to 0..count: an index of -1 becomes 0, and with 3 clubs
                    // an index of 5 becomes 3. OnScrollEnd then runs for the new page.
                    _home_club_scroll.ScrollToPage(Mathf.Clamp(clubIndex, 0, Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount()));
                    _home_club_scroll.OnScrollEnd();
                  
                }
            }
            // The scroll is re-shown whether or not the data was initialized.
            if (false == _home_club_scroll.gameObject.activeSelf)
            {
                _home_club_scroll.gameObject.SetActive(true);
            }
        }

        public void OnClickPurchaseMembership()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }

        public void PurchaseMembershipPopup()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }
        #endregion

        /// <summary>
        /// Dispatches by packet type. A banner list goes to the banner scroll; a create-before
        /// response is handled below; any other packet is ignored.
        /// </summary>
        public void ResDataInfo(tortenia.pk_encoder pkObj)
        {
            var cmd_pkObj = pkObj as ProtocolMessages.P_Banner_List_RES;
            if (cmd_pkObj is null)
            {
                var cmd_pkObj_Club = pkObj as ClubPackets3.P_Club_Create_Before_RES;
                if (cmd_pkObj_Club is null)
                {
                    return;
                }
                if (_markerCreateClub != null)
                {
                    // The marker is cleared on success and failure alike, so the next click can
                    // send again.
                    _markerCreateClub.ClearMark();
                }

                if (cmd_pkObj_Club.err_cd != ErrorCode2.no_error)
                {
                    ErrorPopups.ShowErrorCode(cmd_pkObj_Club.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                    // The error code and timer restart set by these two lines make the first gate
                    // replay this error until the timer expires.
                    _createLockTimer.RestartNow();
                    _recentCreateError = cmd_pkObj_Club.err_cd;
                    return;
                }
                // On success the create popup opens with the server's is_must_step2 and
                // create_cost values.
                Singleton2<PopupManager3>.Instance.ShowCreateClub(
                       cmd_pkObj_Club.is_must_step2,
                       cmd_pkObj_Club.create_cost);
                return;
            }
            _banner_scroll.SetDisp(cmd_pkObj.list);
        }

        /// <summary>
        /// Same flow as ResDataInfo, except the timer uses StartNow instead of RestartNow and the
        /// marker is cleared without a null check.
        /// </summary>
        public void HandleBannerAndCreateResponse(tortenia.pk_encoder pkObj)
        {
            var cmd_pkObj = pkObj as ProtocolMessages.P_Banner_List_RES;
            if (cmd_pkObj is null)
            {
                var cmd_pkObj_Club = pkObj as ClubPackets3.P_Club_Create_Before_RES;
                if (cmd_pkObj_Club is null)
                {
                    return;
                }
                _markerCreateClub.ClearMark();

                if (cmd_pkObj_Club.err_cd != ErrorCode2.no_error)
                {
                    ErrorPopups.ShowErrorCode(cmd_pkObj_Club.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, "vm");
                    _createLockTimer.StartNow();
                    _recentCreateError = cmd_pkObj_Club.err_cd;
                    return;
                }
                Singleton2<PopupManager3>.Instance.ShowCreateClub(
                       cmd_pkObj_Club.is_must_step2,
                       cmd_pkObj_Club.create_cost);
                return;
            }
            _banner_scroll.SetDisp(cmd_pkObj.list);
        }

        public void RequestIfNotInitialized()
        {
            if (false == Singleton2<ClubLobbyManager>.Instance._initialized)
            {
                NetworkHub.Sender.StartMainLobby(0, 0, true);
            }
        }

        /// <summary>
        /// Unlike RequestIfNotInitialized, this always requests the main lobby.
        /// </summary>
        public void SendUpdate()
        {
            NetworkHub.Sender.StartMainLobby(0, 0, true);
        }

        public void SendMainLobbyEnd()
        {
            NetworkHub.Sender.EndClubLobbyView();
        }
    }
}
