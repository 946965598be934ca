/*
 * Shows one club member's detail panel: profile fields, balances, alias and note, game statistics
 * per period, and the management actions the viewer's role allows. Initialize sets the club
 * numbers and the role filter. A P_Club_Member_Detail_RES arriving through ResDataInfo then stores
 * the profile, seeds the all-time statistics cache and calls RefreshView, which fills the widgets
 * and the manage buttons. Statistics are cached per ExpiryPeriod in _statDict, and a 30-second
 * CooldownTimer per period decides whether a toggle sends a new request or redraws cached data.
 * Buttons that need a server permission check or a chat-block lookup set an ActionMarker before
 * sending, and the matching response clears it, so clicks made while that request is pending are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Subclasses supply Role, the role string passed to the permission and manage-button checks
    /// here, and may override RefreshView, UpdateManageButtons and several click handlers.
    /// </summary>
    public abstract class LobbyClubMemberDetailPanel : BaseView
    {
        [SerializeField] protected LobbyClubMemberDetailHolder _holder;
        /// <summary>
        /// The club the viewed member belongs to. Comparing it with _clubNo gives the isSelf flag
        /// used throughout, which means "same club", not "the signed-in user".
        /// </summary>
        protected int _memberClubNo = 0;
        /// <summary>
        /// Filled from the detail response and used as the target user in the requests and popups
        /// below.
        /// </summary>
        protected long _memberUserNo = 0;
        protected string _userId;
        protected bool _isUnion = false;
        /// <summary>
        /// Null until the detail response arrives. The stat toggles and the upline handler check
        /// for null, but the other handlers read it directly.
        /// </summary>
        protected ClubPackets._s_club_profile _profile = null;
        protected abstract string Role { get; }
        private DateTime _startTime = DateTime.Today;
        private DateTime _endTime = DateTime.Today;
        /// <summary>
        /// Seconds a fetched statistics period stays fresh. Within that window the All and 7-day
        /// toggles redraw from _statDict instead of sending a request.
        /// </summary>
        private const float StatCacheSec = 30f;
        /// <summary>
        /// Index of the selected statistics button: 0 all, 1 seven days, 2 custom, matching the
        /// _gameStatButtons wiring in Start.
        /// </summary>
        private int _statButtonIdx = 0;

        /// <summary>
        /// Shared by the removal, role-list and ticket permission checks, so only one of the three
        /// can be pending at a time.
        /// </summary>
        private ActionMarker _checkMarker = new ActionMarker();
        private ActionMarker _checkChatBlockMarker = new ActionMarker();
        /// <summary>
        /// Last statistics received per period. SetStatisticsData reads from it, so a period must
        /// be stored here before it can be displayed.
        /// </summary>
        private Dictionary<ExpiryPeriod, PokerPackets2._s_club_statistics> _statDict = new Dictionary<ExpiryPeriod, PokerPackets2._s_club_statistics>();
        private Dictionary<ExpiryPeriod, CooldownTimer> _statTimerDict = new Dictionary<ExpiryPeriod, CooldownTimer>();
        /// <summary>
        /// Role choices for the role popup. It is set only when the member is in the viewer's own
        /// club; otherwise it stays null, and OpenRolePanel and OnResMemberRoleList then do
        /// nothing.
        /// </summary>
        private FilterInfo _filterInfo = null;
        /// <summary>
        /// The period currently on screen; RefreshView redraws statistics for it.
        /// </summary>
        private ExpiryPeriod _currentPeriod;

        /// <summary>
        /// Called when alias editing ends. If the text equals the stored alias, nothing happens.
        /// Otherwise the cleaned alias is stored and written back to the field, then sent together
        /// with the current note, and a confirmation popup is shown.
        /// </summary>
        private void OnEditNickname(string newNickname)
        {
            if (newNickname.Equals(_profile.alias)) return;

            // The character class removes carriage returns, line feeds and '|' characters, so a
            // multi-line paste becomes one line. Writing the result back keeps the field matching
            // what is sent.
            _profile.alias = Regex.Replace(newNickname, @"[\r|\n]", string.Empty);
            _holder._aliasInputField.text = _profile.alias;

            // Save nickname and note
            NetworkHub.Sender.EditClubMemberAliasNote(_clubNo, _memberUserNo, _memberClubNo, _profile.alias, _profile.note);

            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_alias_saved"), MessageBoxKind.Confirm, -1L);
        }

        /// <summary>
        /// Stores or replaces a period's statistics and restarts that period's timer, creating the
        /// timer the first time. The restart is what lets the toggles skip a request for the next
        /// 30 seconds.
        /// </summary>
        private void SetGameStatData(ExpiryPeriod period, PokerPackets2._s_club_statistics statistics)
        {
            DictionaryExtensions.AddOrUpdate(_statDict, period, statistics);

            if (!_statTimerDict.TryGetValue(period, out var timer))
            {
                timer = new CooldownTimer(StatCacheSec, true, true);
                _statTimerDict.Add(period, timer);
            }

            timer.RestartNow();
        }

        /// <summary>
        /// Opens the membership send popup with the member's identity taken from the profile. A
        /// later Send_Membership_RES updates the grade through OnResMemberTransfer.
        /// </summary>
        private void OnClickSendMembership()
        {
            Singleton2<PopupManager3>.Instance.ShowSendMembership(
                _clubNo
                , _memberClubNo
                , _profile.member.user_name
                , _profile.member.user_no
                , _profile.member.user_id
                , _profile.member
                , _profile.member.user_membership
                , _profile.member.country_code
                , _profile.member.role
                , _profile.is_membership_subscription
            );
        }

        /// <summary>
        /// Redraws the widgets from _profile, then refreshes the manage buttons and the statistics
        /// for _currentPeriod. It needs _profile set and a _statDict entry for _currentPeriod.
        /// </summary>
        protected virtual void RefreshView()
        {
            var isSelf = _clubNo == _memberClubNo;

            // The member's club name is shown only when the member belongs to a different club and
            // the name is not blank.
            if (!isSelf && !string.IsNullOrWhiteSpace(_profile.club_name))
            {
                _holder._clubNameObj.SetActive(true);
                _holder._clubNameText.text = _profile.club_name;
            }
            else
            {
                _holder._clubNameObj.SetActive(false);
            }

            if (UnityExtensions.IsValid(_holder._avatarUi))
            {
                var avatarData = new ProfileImage(_profile.member, _profile.member.user_membership);
                _holder._avatarUi.SetProfileImage(avatarData);
                _holder._avatarUi.SetNickName(_profile.member.user_name);
                _holder._avatarUi.SetCountryCode(_profile.member.country_code);
                _holder._avatarUi.SetRole(_profile.member.role);
            }

            if (_holder._tracePlayerCountText)
            {
                _holder._tracePlayerCountText.text = NumberFormatting.FormatGrouped(_profile.playing_game_cnt);
            }

            if (_holder._playerNicknameText)
            {
                _holder._playerNicknameText.text = _profile.member.user_name;
            }

            if (_holder._playerIDText)
            {
                _holder._playerIDText.text = NumberFormatting.FormatMemberId(_userId.ToString(), null);
            }

            if (_holder._playerLastLoginText)
            {
                // last_login is a Unix time, converted to a local date before it is formatted with
                // seconds.
                var clubDt = TimeHelpers.UnixToLocalDate(_profile.last_login, false);
                _holder._playerLastLoginText.text = TimeHelpers.ToDateTimeSecondsString(clubDt);
            }

            if (_holder._playerClubBalanceText)
            {
                // Shows the unlimited label only for a manager or master of the viewer's own club
                // whose club has union permission. Every other case shows the formatted balance.
                if (ClubPermissions.IsManagerOrMaster(_profile.member.role) && Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubNo) && _memberClubNo == _clubNo)
                {
                    _holder._playerClubBalanceText.text = Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
                }
                else
                {
                    _holder._playerClubBalanceText.text = NumberFormatting.FormatClubChip(_clubNo, _profile.member_club_balance, ScalingMode.Auto);
                }
            }

            if (_holder._playerClubChipText)
            {
                _holder._playerClubChipText.text = NumberFormatting.FormatClubChip(_clubNo, _profile.member_club_chip, ScalingMode.Auto);
            }

            // 닉네임 설정
            if (UnityExtensions.IsValid(_holder._aliasNote))
            {
                // Alias and note fields appear only when admin_role is not a plain player. An
                // empty alias or note leaves that field's text unchanged.
                if (!ClubPermissions.IsPlayer(_profile.admin_role))
                {
                    _holder._aliasNote.gameObject.SetActive(true);

                    if (!String.IsNullOrEmpty(_profile.alias))
                    {
                        _holder._aliasInputField.text = _profile.alias;
                    }

                    if (!String.IsNullOrEmpty(_profile.note))
                    {
                        _holder._noteInputField.text = _profile.note;
                    }
                }
                else
                {
                    _holder._aliasNote.gameObject.SetActive(false);
                }
            }

            // 멤버 권한
            var userRole = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo);
            // The role section and the removal button are toggled by separate ClubPermissions
            // checks, each given this panel's Role, the club info and isSelf.
            if (ClubPermissions.CanRestrictRole(Role, userRole, isSelf))
            {
                _holder._roleObj.SetActive(true);
            }
            else
            {
                _holder._roleObj.SetActive(false);
            }

            // 멤버 제거
            if (ClubPermissions.CanEditMemberRole(Role, userRole, isSelf))
            {
                _holder._removalPlayerButtonObj.SetActive(true);
            }
            else
            {
                _holder._removalPlayerButtonObj.SetActive(false);
            }

            // These run last, so each refresh (detail load, balance change, membership change)
            // also redraws the manage group and the statistics.
            UpdateManageButtons();
            SetStatisticsData(_currentPeriod);
        }

        /// <summary>
        /// Wires the buttons. Stat buttons 0, 1 and 2 map to all, seven days and custom, and the
        /// separate custom button opens the same date picker.
        /// </summary>
        protected virtual void Start()
        {
            _holder._traceButton.onClick.AddListener(OnClickTraceMember);
            _holder._sendMemberShipButton.onClick.AddListener(OnClickSendMembership);
            _holder._removalButton.onClick.AddListener(OnClickOpenMemberDel);
            _holder._aliasInputField.onEndEdit.AddListener(OnEditNickname);
            _holder._noteInputField.onEndEdit.AddListener(OnEditNote);

            _holder._gameStatButtons[0].onClick.AddListener(OnClickToggleAll);
            _holder._gameStatButtons[1].onClick.AddListener(OnClickToggle7days);
            _holder._gameStatButtons[2].onClick.AddListener(OnClickCustom);
            _holder._gameStatCustomButton.onClick.AddListener(OnClickCustom);

            _holder._roleFilterButton.onClick.AddListener(OnClickMemberRoleList);

            _holder._manageGroup.UplineAgent.Button.onClick.AddListener(OnUplineAgentClicked);
            _holder._manageGroup.DonwlineAgent.Button.onClick.AddListener(OnDownlineAgentClicked);
            _holder._manageGroup.Statistics.Button.onClick.AddListener(OnStatisticsClicked);
            _holder._manageGroup.GrantCredits.Button.onClick.AddListener(OnGrantCreditsClicked);
            _holder._manageGroup.GrantTicket.Button.onClick.AddListener(OnGrantTicketClicked);
            _holder._manageGroup.Permission.Button.onClick.AddListener(OnPermissionClicked);
            _holder._manageGroup.Restrict.Button.onClick.AddListener(OnRestrictClicked);
            _holder._manageGroup.BanChat.Button.onClick.AddListener(OnBanChatClicked);
        }

        /// <summary>
        /// Stores the club numbers and union flag. It builds the role filter only when the member's
        /// club is the viewer's club, and clears it otherwise.
        /// </summary>
        public virtual void Initialize(int clubNo, int memberClubNo, bool bUnion)
        {
            _clubNo = clubNo;
            _memberClubNo = memberClubNo;
            _isUnion = bUnion;

            if (_clubNo == _memberClubNo)
            {
                _filterInfo = ClubPermissions.GetRoleFilter(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(clubNo));
            }
            else
            {
                _filterInfo = null;
            }
        }

        /// <summary>
        /// Ignores responses for another club; otherwise it stores the new membership grade and
        /// redraws.
        /// </summary>
        private void OnResMemberTransfer(ClubPackets3.P_Club_Member_Detail_Send_Membership_RES response)
        {
            if (_clubNo != response.club_no) return;

            _profile.member.user_membership = response.member_grade;

            RefreshView();
        }

        /// <summary>
        /// Fills the five statistics labels from the cached entry for the period. A period with no
        /// entry makes the dictionary indexer throw KeyNotFoundException, so data must first be
        /// stored through SetGameStatData.
        /// </summary>
        private void SetStatisticsData(ExpiryPeriod period)
        {
            var statistics = _statDict[period];

            // 핸드
            if (_holder._statHandsText)
            {
                // The hand count is grouped and inserted into the localized label format. The chip
                // values below use the club's chip formatting, and winnings go through
                // FormatChipDeltaColored.
                _holder._statHandsText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_career_hands"), NumberFormatting.FormatGrouped(statistics.hands));
            }

            // 수수료
            if (_holder._statRakeText)
            {
                _holder._statRakeText.text = NumberFormatting.FormatClubChip(_clubNo, statistics.rake_fee, ScalingMode.Auto);
            }

            // 손익
            if (_holder._statWinOrLossText)
            {
                _holder._statWinOrLossText.text = NumberFormatting.FormatChipDeltaColored(_clubNo, statistics.winnings);
            }

            // 위임
            if (_holder._statSentOutText)
            {
                _holder._statSentOutText.text = NumberFormatting.FormatClubChip(_clubNo, statistics.send_out, ScalingMode.Auto);
            }

            // 회수
            if (_holder._statClaimBackText)
            {
                _holder._statClaimBackText.text = NumberFormatting.FormatClubChip(_clubNo, statistics.claim_back, ScalingMode.Auto);
            }
        }

        /// <summary>
        /// Routes each incoming packet by its runtime type after the base class has handled it.
        /// Packet types not listed pass through untouched.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder msgLog)
        {
            base.ResDataInfo(msgLog);

            switch (msgLog)
            {
                case ClubPackets3.P_Club_Member_Detail_RES response:
                    {
                        SetResClubMemberDetailData(response);
                        break;
                    }
                case ClubPackets3.P_Club_Member_Detail_Statistics_RES response:
                    {
                        SetResClubMemberDetailStatisticsData(response);
                        break;
                    }

                // Role-edit and delete responses are matched here only to be consumed, with no
                // change to the panel.
                case ClubPackets3.P_Club_Member_Role_Edit_RES _:
                case ClubPackets3.P_Club_Member_Del_RES _:
                {
                    break;
                }
                
                // Adds change_balance to the member's balance, e.g. a balance of 1000 with
                // change_balance 250 becomes 1250 before the redraw.
                case ClubPackets3.P_Club_Agent_Send_Out_RES response:
                {
                    _profile.member_club_balance += response.change_balance;
                    RefreshView();
                    break;
                }

                case ClubPackets3.P_Club_Agent_Claim_Back_RES response:
                {
                    // A nonzero amount is subtracted, e.g. 1000 with change_balance 300 becomes
                    // 700. A zero amount sets the balance to 0 instead of leaving it unchanged.
                    if (response.change_balance != 0)
                    {
                        _profile.member_club_balance -= response.change_balance;
                    }
                    else
                    {
                        _profile.member_club_balance = 0;
                    }

                    RefreshView();
                    break;
                }

                case ClubPackets3.P_Club_Member_Detail_Send_Membership_RES response:
                {
                    OnResMemberTransfer(response);
                    break;
                }

                case ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES response:
                {
                    // Acts only on success and only while this panel's lookup is pending. The
                    // profile and the ban-chat button are updated before a popup opens, so the
                    // choice of popup uses the fresh is_chat_block value.
                    if (response.err_cd == ErrorCode2.no_error && _checkChatBlockMarker.Marked)
                    {
                        _profile.is_chat_block = response.is_chat_block;
                        _profile.time_zone_minute = response.time_zone_minute;
                        _profile.chat_block_expire_time = response.chat_block_expire_dt;

                        _holder._manageGroup.SetUIBanChat(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo), Role, _profile, _clubNo == _memberClubNo);
                        
                        if (_profile.is_chat_block)
                        {
                            // 채팅금지 해제
                            Singleton2<PopupManager3>.Instance.OpenUnblockChat(_clubNo, _memberClubNo, _memberUserNo, _profile.chat_block_expire_time, _profile.time_zone_minute);
                        }
                        else
                        {
                            // 채팅금지: 기간설정, 저장하기
                            Singleton2<PopupManager3>.Instance.ShowClubBanChat(_clubNo, _memberClubNo, _memberUserNo);
                        }
                    }

                    // Cleared on every response, success or error, so the ban-chat button responds
                    // again afterwards.
                    _checkChatBlockMarker.ClearMark();
                    break;
                }

                case ClubPackets3.P_Club_Member_MenuPermission_Check_RES response:
                {
                    // menu_name carries back the code the click handler sent and selects which
                    // action runs once permission is granted. Any other name does nothing.
                    if (response.err_cd == ErrorCode2.no_error && _checkMarker.Marked)
                    {
                        switch (response.menu_name)
                        {
                            case "p4": // 멤버 제거
                                Singleton2<PopupManager3>.Instance.ShowMemberRemoval(_clubNo, _profile.member.user_name, _memberUserNo, _userId, _profile.member, _profile.member.user_membership, _profile.member.country_code, _profile.member.role);
                                break;
                            case "p6": // 멤버 권한 변경
                                OpenRolePanel();
                                break;
                            case "p11": // 티켓 지급
                                Singleton2<PopupManager3>.Instance.OpenSendTicketPopup(_clubNo, 0, 0L, 0L, _memberUserNo, _memberClubNo, _isUnion);
                                break;
                        }
                    }

                    // Clearing here, whatever the outcome, is what re-enables the three
                    // permission-checked buttons.
                    _checkMarker.ClearMark();
                    break;
                }
            }
        }

        /// <summary>
        /// The response's own period becomes the displayed one, is cached with a fresh timer, and
        /// is drawn. Custom-range responses are stored under whatever period the server reports.
        /// </summary>
        private void SetResClubMemberDetailStatisticsData(ClubPackets3.P_Club_Member_Detail_Statistics_RES response)
        {
            _currentPeriod = response.period;

            SetGameStatData(response.period, response.statistics);
            SetStatisticsData(response.period);
        }

        /// <summary>
        /// Like the other permission-checked actions, the click only sends a check. The popup opens
        /// from ResDataInfo when the matching response arrives.
        /// </summary>
        private void OnClickOpenMemberDel()
        {
            if (_checkMarker.Marked) return;
            _checkMarker.MarkSetNext();

            // Check user permission
            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p4");
        }

        protected virtual void OnBanChatClicked()
        {
            if (_checkChatBlockMarker.Marked) return;
            _checkChatBlockMarker.MarkSetNext();

            // Sends the chat-block lookup with its menu code. The response then chooses between
            // the unblock popup and the ban popup.
            NetworkHub.Sender.BlockClubMemberChat(_clubNo, _memberClubNo, _memberUserNo, "p5");
        }

        protected virtual void OnPermissionClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowClubPermissionPopup(_clubNo, _memberUserNo, Role);
        }

        /// <summary>
        /// Deselects the current stat button, then opens the date picker seeded with the last
        /// chosen range.
        /// </summary>
        private void OnClickCustom()
        {
            _holder._statToggle.SetSelect(_statButtonIdx, false);
            // 클럽 기간별 통계 - 사용자 지정
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.before, ManagerFunction.member_detail, _startTime, _endTime, 4, 90, (start, end) =>
            {
                // Runs once a range is picked. It marks the custom button and remembers the range
                // for the next picker. The holder checks guard UI access because this runs after
                // the click, when the popup closes.
                _statButtonIdx = 2;
                if (UnityExtensions.IsValid(_holder) && UnityExtensions.IsValid(_holder._statToggle)) _holder._statToggle.SetSelect(_statButtonIdx, false);

                _startTime = start;
                _endTime = end;
                // Shows the range as month/day, e.g. 3/1 ~ 3/7. The request below sends the start
                // date and the day after the end, so that example sends the 8th as its second
                // date.
                if (UnityExtensions.IsValid(_holder) && UnityExtensions.IsValid(_holder._customText)) _holder._customText.text = $"{start.Month}/{start.Day} ~ {end.Month}/{end.Day}";

                // Set game stat
                NetworkHub.Sender.GetClubMemberStatisticsRange(_clubNo, _profile.member.user_no, _memberClubNo, TimeHelpers.ToDashedDateString(start), TimeHelpers.ToDashedDateString(end.AddDays(1)));
            });
        }

        /// <summary>
        /// Hands the whole profile object to the grant-credit popup along with this panel's Role.
        /// </summary>
        protected virtual void OnGrantCreditsClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowClubGrantCredit(
                _clubNo
                , _memberUserNo
                , Role
                , _profile);
        }

        protected virtual void OnStatisticsClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowClubAgentStatistics(
                _clubNo
                , _memberClubNo
                , _memberUserNo
                , Role
                , _profile);
        }

        /// <summary>
        /// Prefills avatar, nickname and id from a local UserProfile. It does not touch _profile,
        /// so it works before the server profile arrives.
        /// </summary>
        public void SetDefaultUI(UserProfile userProfile)
        {
            if (UnityExtensions.IsValid(_holder._avatarUi))
            {
                _holder._avatarUi.SetAvatarData(userProfile);
            }

            if (_holder._playerNicknameText)
            {
                _holder._playerNicknameText.text = userProfile.NickName;
            }

            if (_holder._playerIDText)
            {
                _holder._playerIDText.text = NumberFormatting.FormatMemberId(userProfile.Uid, null);
            }
        }

        private void OnClickTraceMember()
        {
            Singleton2<PopupManager3>.Instance.ShowTracePlayer(_clubNo, _memberUserNo, _memberClubNo);
        }

        /// <summary>
        /// Preselects the entry whose etc equals the member's current role. If several match, the
        /// last one wins; with no match, index 0 is selected.
        /// </summary>
        private void OpenRolePanel()
        {
            if (_filterInfo == null) return;

            int roleIndex = 0;
            for (int i = 0; i < _filterInfo.data.Length; i++)
            {
                if (_filterInfo.data[i].etc.Equals(_profile.member.role))
                    roleIndex = i;
            }

            // 멤버 권한 리스트
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, roleIndex, OnResMemberRoleList, ThemeMode.Dark);
        }

        /// <summary>
        /// Requests 7-day statistics when none are cached or the timer has expired, and the redraw
        /// then happens in the response. Otherwise it redraws from cache at once. In both cases the
        /// custom button text goes back to its default label.
        /// </summary>
        private void OnClickToggle7days()
        {
            if (_profile == null) return;

            _statButtonIdx = 1;
            if (!_statTimerDict.ContainsKey(ExpiryPeriod.days_7) || _statTimerDict[ExpiryPeriod.days_7].IsExpired())
            {
                // Set game stat
                NetworkHub.Sender.GetClubMemberStatistics(_clubNo, _profile.member.user_no, _memberClubNo, ExpiryPeriod.days_7);
            }
            else
            {
                _currentPeriod = ExpiryPeriod.days_7;
                SetStatisticsData(_currentPeriod);
            }

            if (UnityExtensions.IsValid(_holder._customText)) _holder._customText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_custom");
        }

        /// <summary>
        /// Same flow for the all-time period. The detail response has already cached it with a
        /// fresh timer, so a click within 30 seconds of loading draws without a request.
        /// </summary>
        private void OnClickToggleAll()
        {
            if (_profile == null) return;

            _statButtonIdx = 0;
            if (!_statTimerDict.ContainsKey(ExpiryPeriod.all) || _statTimerDict[ExpiryPeriod.all].IsExpired())
            {
                // Set game stat
                NetworkHub.Sender.GetClubMemberStatistics(_clubNo, _profile.member.user_no, _memberClubNo, ExpiryPeriod.all);
            }
            else
            {
                _currentPeriod = ExpiryPeriod.all;
                SetStatisticsData(_currentPeriod);
            }

            if (UnityExtensions.IsValid(_holder) && UnityExtensions.IsValid(_holder._customText)) _holder._customText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_custom");
        }
        
        private void OnClickMemberRoleList()
        {
            if (_checkMarker.Marked) return;
            _checkMarker.MarkSetNext();

            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p6");
        }

        /// <summary>
        /// Shows the manage group and hides all its items, then each SetUI* call decides one
        /// action's visibility from the club info, Role, the profile and isSelf. Restrict also uses
        /// union-master status and isMine.
        /// </summary>
        protected virtual void UpdateManageButtons()
        {
            var isSelf = _clubNo == _memberClubNo;
            var userRole = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo);
            // Compares the signed-in user's number with the viewed member, unlike isSelf, which
            // compares clubs.
            var isMine = Singleton2<UserAccount>.Instance.GetUserNo() == _memberUserNo;
            _holder._manageGroup.SetActive(true);
            _holder._manageGroup.SetUI(userRole, Role, false, isSelf);
            _holder._manageGroup.HideAllItems();
            
            // 상위 멤버 연결
            _holder._manageGroup.SetUIUpline(userRole, Role, _profile, isSelf);
            
            // 하위 멤버 연결
            _holder._manageGroup.SetUIDownlineAgent(userRole, Role, _profile, isSelf);

            // 조회
            _holder._manageGroup.SetUIStatistics(userRole, Role, _profile, isSelf);

            // 보유금 지급
            _holder._manageGroup.SetUIGrantCredits(userRole, Role, _profile, isSelf);

            // 권한 설정
            _holder._manageGroup.SetUIPermissions(userRole, Role, _profile, isSelf);

            // 제한 설정
            _holder._manageGroup.SetUIRestrict(
                userRole
                , Role
                , _profile
                , isSelf
                , Singleton2<ClubLobbyManager>.Instance.IsUnionMaster(_clubNo)
                , isMine
            );

            _holder._manageGroup.SetUIBanChat(userRole, Role, _profile, isSelf);
        }

        /// <summary>
        /// Works only for a member of the viewer's own club with a loaded profile and a live
        /// holder. A linked upline opens the unlink popup with the upline first and this member
        /// second; the upline's role string is chosen from agent_ty. Without a link, the link popup
        /// opens.
        /// </summary>
        protected virtual void OnUplineAgentClicked()
        {
            if (_clubNo != _memberClubNo || !UnityExtensions.IsValid(_holder) || _profile == null) return;
            
            if (_holder._manageGroup.UplineAgent.IsLinked())
            {
                // 연결됨. 연결 끊기 변경
                Singleton2<PopupManager3>.Instance.OpenAgentUnlinkPopup(_clubNo, new ClubMembers.ClubMemberInfo(0, _profile.member_upline_agent.nickname, _profile.member_upline_agent.user_id, _profile.member_upline_agent, _profile.member_upline_agent.user_membership, _profile.member_upline_agent.country_code, _profile.agent_ty == AgentLevel.super_agent ? "X" : "A") // 상위
                    , new ClubMembers.ClubMemberInfo(_profile.member.user_no, _profile.member.user_name, _userId, _profile.member, _profile.member.user_membership, _profile.member.country_code, Role));  // 하위
            }
            else
            {
                // 연결안됨. 상위멤버 연결
                Singleton2<PopupManager3>.Instance.OpenAgentLink(_clubNo, _profile.member.user_no);
            }
        }

        protected virtual void OnRestrictClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowRestrictAccessPopup(_clubNo, _memberUserNo, _memberClubNo, false, Role);
        }

        protected virtual void OnGrantTicketClicked()
        {
            if (_checkMarker.Marked) return;
            _checkMarker.MarkSetNext();

            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p11");
        }

        /// <summary>
        /// Mirrors OnEditNickname for the note: same cleaning and the same combined alias-and-note
        /// request, but a different confirmation message.
        /// </summary>
        private void OnEditNote(string newNote)
        {
            if (newNote.Equals(_profile.note)) return;

            _profile.note = Regex.Replace(newNote, @"[\r|\n]", string.Empty);
            _holder._noteInputField.text = _profile.note;

            // 닉네임 노트 저장
            NetworkHub.Sender.EditClubMemberAliasNote(_clubNo, _memberUserNo, _memberClubNo, _profile.alias, _profile.note);

            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_note_saved"), MessageBoxKind.Confirm, -1L);
        }

        /// <summary>
        /// Takes the club number, ids and profile from the response. It resets the view to the
        /// all-time period and caches overall_data under it before redrawing, which lets the first
        /// RefreshView draw statistics.
        /// </summary>
        private void SetResClubMemberDetailData(ClubPackets3.P_Club_Member_Detail_RES response)
        {
            _clubNo = response.club_no;
            _userId = response.data.member.user_id;
            _memberUserNo = response.member_user_no;
            this._profile = response.data;

            _currentPeriod = ExpiryPeriod.all;
            SetGameStatData(ExpiryPeriod.all, _profile.overall_data);
            RefreshView();
        }

        protected virtual void OnDownlineAgentClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenClubDownlinePlayerPopup(_clubNo, _memberUserNo, _userId, _profile.member.user_name, _profile.alias);
        }

        /// <summary>
        /// Callback from the role popup with the chosen index. Picking the member's current role
        /// does nothing; otherwise the change popup opens with both the old and the new role.
        /// </summary>
        private void OnResMemberRoleList(int idx)
        {
            if (_filterInfo == null) return;

            string role = (string)_filterInfo.data[idx].etc;
            if (string.Equals(_profile.member.role, role)) return;

            Singleton2<PopupManager3>.Instance.OpenMemberRoleChangePopup(_clubNo, _profile.member.user_name, _memberUserNo, _userId, _profile.member, _profile.member.user_membership, _profile.member.country_code, _profile.member.role, role);
        }
    }

    /// <summary>
    /// Adds no members to InGameHandHistoryPlayerItem.
    /// </summary>
    public class InGameHandHistoryPlayer : InGameHandHistoryPlayerItem
    {
    }
}
