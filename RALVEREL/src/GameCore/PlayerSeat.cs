/*
 * Drives one seat's UI at a holdem table. It decides which of three state roots (play, empty,
 * reserve) is visible, or hides all three, using the bound SeatInfo and the table view model
 * looked up by _gcKey. It forwards display, refresh and clear calls to its child widgets: status
 * panel, hole cards, time bank, bounty and straddle. One of three initializers runs first:
 * Initialize for a live table, InitializeReserved for a reserved seat without a table, or
 * InitializeHH for hand-history replay, where chips come from the local user record instead of the
 * server seat data. Clicking an empty seat runs GPS, IP, VPIP and call-time gates before the seat
 * request is sent, and action playback hangs sounds and chip animations on DOTween sequences.
 */
using Cysharp.Threading.Tasks;
using DG.Tweening;
using Loxodon.Framework.Asynchronous;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PlayerSeat : UIMonoBehaviour
    {
        /// <summary>
        /// Value UserNo returns when no SeatInfo is bound.
        /// </summary>
        public const long InvalidUserNo = 0;

        public enum PlayerSeatCheckStep
        {
            none = 0,
            gps_check, //gps 체크
            ip_check, //ip 체크
            end
        }

        /// <summary>
        /// After each initializer, and after SetPlayState, SetEmptyState, SetReserveState or
        /// SetHiddenState, at most one of these three roots is active.
        /// </summary>
        [SerializeField, Header("State")] private GameObject _goPlayState; // 플레이 중
        [SerializeField] private GameObject _goEmptyState; // 빈자리 상태
        [SerializeField] private GameObject _goReserveState;

        /// <summary>
        /// Fold overlays are switched only through SetFoldImagesActive, which skips null entries.
        /// </summary>
        [SerializeField] private GameObject[] _goFoldImages;

        [SerializeField, Header("Play")] private UIAvatar _avatarUi;
        [SerializeField] private PlayerStatusPanel _playerStatusPanel;
        [SerializeField] private AcquiredChipsFX _acquiredChipsFX;
        [SerializeField] private PlayerStatusLastAction _lastAction;
        [SerializeField] private PlayerHoleCards _objCardsLarge;

        [SerializeField] private GameObject _chat_emoji_btn_obj;


        [SerializeField] private GGLongClick _gg_long_click;

        [SerializeField, Header("TimeBank")] private TimeBank _timeBank;
        [SerializeField] private PlayerSeatTimeBank _timeBankBtn;

        [SerializeField, Header("Bounty")] private PlayerSeat_Bounty _bounty;

        [SerializeField, Header("Straddle")] private PlayerSeat_StraddleLabel _straddleLabel;

        [SerializeField] private PlayerSeat_StraddleBubble _straddleBubble;

        [SerializeField, Header("BBJ")] private GameObject _bbjHHEffectObj;

        /// <summary>
        /// Null means no seat data is bound, and most display methods then return early. It is
        /// replaced only through SetSeatInfo.
        /// </summary>
        private SeatInfo _seatInfo { get; set; }

        public SeatInfo SeatInfo => _seatInfo;

        public PlayerHoleCards HoleCards => _objCardsLarge;

        /// <summary>
        /// Derived from the game type in each initializer and passed to the status panel's chip and
        /// state displays.
        /// </summary>
        private bool _isTour = false;
        /// <summary>
        /// Holds the live table only after Initialize. InitializeReserved and InitializeHH set it
        /// to null, so table-dependent paths such as the input controller, chips controller and
        /// tooltips are skipped there.
        /// </summary>
        private HoldemGameTable _gameTable;
        /// <summary>
        /// False only after InitializeHH; OnClickPlayerSeat returns at once while it is false.
        /// </summary>
        private bool _canShowProfile = false;


        /// <summary>
        /// True only after InitializeHH. The other two initializers reset it to false.
        /// </summary>
        private bool _handHistoryYn = false;

#region PlayerStatusPanel 관련

        /// <summary>
        /// Resets per-hand visuals at the end of a stage: hides fold overlays, tells each assigned
        /// child widget to clear, and hides the win probability. The bounty widget is cleared only
        /// while it is active.
        /// </summary>
        public void ClearStageEnd()
        {
            SetFoldImagesActive(false);

            if (_playerStatusPanel != null)
            {
                _playerStatusPanel.ClearStageEnd();
            }

            if (_timeBank != null)
            {
                _timeBank.ClearStageEnd();
            }

            if (_acquiredChipsFX != null)
            {
                _acquiredChipsFX.Clear();
            }

            if (_lastAction != null)
            {
                _lastAction.ClearStageEnd();
            }

            if (_objCardsLarge != null) _objCardsLarge.ClearStageEnd();

            // Passing true hides the win probability, as it does in Refresh.
            DisplayWinProb(true);
            if (_bounty.activeSelf) _bounty.ClearStageEnd();
        }


        /// <summary>칩 및 승리 확률 초기화를 위해 칩 리턴, 다시 올릴 때 사용</summary>
        public void DisplayChips()
        {
            // Without bound seat data there is nothing to draw, and the input controller is not
            // notified.
            if (_seatInfo == null)
            {
                return;
            }

            // In hand-history mode the panel gets a ChipsDisplayInfo built from UserInfo.Chip with
            // the current _isTour and _clubNo. It returns before the input controller step, and
            // nothing is drawn when UserInfo is null.
            if (_handHistoryYn)
            {
                // 하히에서는 서버와 통신할 필요없이 초기화
                var userInfo = _seatInfo.UserInfo;
                if (userInfo != null)
                {
                    _playerStatusPanel.DisplayChips(new ChipsDisplayInfo(_isTour, _clubNo, userInfo.Chip));
                }

                return;
            }

            // On a live table, or a reserved seat, the panel draws whatever GetSeatInfo returns
            // for the bound seat.
            _playerStatusPanel.DisplayChips(_seatInfo.GetSeatInfo());

            if (_seatInfo.IsMySeat && _gameTable != null && _gameTable != null)
            {
                // NOTE: 본인의 칩 배팅 처리 되었을 때 금액 세팅 UI 갱신 요청
                _gameTable.GetNHPLOInputController().OnUserChipChanged(_isTour, _gameTable.ViewModel, _seatInfo);
            }
        }

        /// <summary>칩 및 승리 확률 초기화를 위해 칩 리턴, 다시 올릴 때 사용</summary>
        public void RefreshChipDisplay()
        {
            // Follows the same steps as DisplayChips: returns with no seat, uses UserInfo.Chip in
            // hand-history mode, and otherwise uses GetSeatInfo and notifies the input controller
            // for the local user's own seat.
            if (_seatInfo == null)
            {
                return;
            }

            if (_handHistoryYn)
            {
                // 하히에서는 서버와 통신할 필요없이 초기화
                var userInfo = _seatInfo.UserInfo;
                if (userInfo != null)
                {
                    _playerStatusPanel.DisplayChips(new ChipsDisplayInfo(_isTour, _clubNo, userInfo.Chip));
                }

                return;
            }

            _playerStatusPanel.DisplayChips(_seatInfo.GetSeatInfo());

            if (_seatInfo.IsMySeat && _gameTable != null && _gameTable != null)
            {
                // NOTE: 본인의 칩 배팅 처리 되었을 때 금액 세팅 UI 갱신 요청
                _gameTable.GetNHPLOInputController().OnUserChipChanged(_isTour, _gameTable.ViewModel, _seatInfo);
            }
        }

        /// <summary>
        /// Marks the seat as playing: clears Folded, hides fold overlays and undims the status
        /// panel.
        /// </summary>
        public void Sit_Play_INFO()
        {
            Folded = false;
            SetFoldImagesActive(false);
            _playerStatusPanel.RestoreDimmed();
        }

        /// <summary>
        /// Binding the same reference again does nothing, so child widgets are not reset and the
        /// chip effect is kept. A new value is passed to the hole cards and the status panel, and
        /// the acquired-chips effect is cleared. The state roots are not changed here;
        /// DisplaySeatType, called from Refresh and DisplayUserInfo, does that.
        /// </summary>
        public void SetSeatInfo(SeatInfo seatInfo)
        {
            if (_seatInfo == seatInfo)
            {
                return;
            }

            _seatInfo = seatInfo;
            if (_objCardsLarge != null)
            {
                _objCardsLarge.SetSeatInfo(seatInfo);
            }
            
            if (_acquiredChipsFX != null)
            {
                _acquiredChipsFX.Clear();
            }
            
            if (_playerStatusPanel != null)
            {
                _playerStatusPanel.SetSeatInfo(seatInfo);
            }
        }


        /// <summary>
        /// Tournament variant: while the comeback controller is visible, Folded, the overlays and
        /// dimming are left as they are.
        /// </summary>
        public void Sit_Play_INFO_for_tournament()
        {
            if (_playerStatusPanel.ComebackControllerIsVisible() == false)
            {
                Sit_Play_INFO();
            }

        }

        /// <summary>
        /// Sets Folded to true but still hides the fold overlays and undims the panel. Only
        /// RefreshFoldState turns the overlays on.
        /// </summary>
        public void Sit_Fold_INFO()
        {
            Folded = true;
            SetFoldImagesActive(false);
            _playerStatusPanel.RestoreDimmed();
        }


        /// <summary>
        /// ClearStageEnd runs only when the play root is active, so hiding a seat that is already
        /// empty or reserved does not clear its widgets again.
        /// </summary>
        private void HidePlayState()
        {
            if (_goPlayState != null && _goPlayState.activeSelf)
            {
                ClearStageEnd();
                _goPlayState.SetActive(false);
            }
        }

        
        /// <summary>
        /// 본선 진행 중 등록해서 자동 대기 처리됐을 때, 빈자리 이미지에 대기실 라벨을 띄웁니다.
        /// </summary>
        private void SetReserveState()
        {
            // Leaving the play state first clears the per-hand visuals through HidePlayState.
            HidePlayState();
            if (_goEmptyState != null)
            {
                _goEmptyState.SetActive(false);
            }

            if (_goReserveState != null)
            {
                _goReserveState.SetActive(true);
            }
        }

        /// <summary>
        /// Refresh also switches this effect off each time it runs.
        /// </summary>
        public void SetActiveBBJHHEffect(bool active)
            {
                _bbjHHEffectObj.SetActive(active);
            }

#endregion PlayerStatusPanel 관련

        /// <summary>
        /// Stops coroutines started on this behaviour and asks the chip effect, last-action label
        /// and hole cards to cancel their animations.
        /// </summary>
        public void ClearAllAni()
        {
            StopAllCoroutines();

            if (_acquiredChipsFX != null)
            {
                _acquiredChipsFX.ClearAllAni();
            }
            _lastAction.ClearAllAni();
            _objCardsLarge.ClearAllAni();
        }

        /// <summary>
        /// Chooses the visible root in priority order: reserve when bBlock is set or the seat is
        /// reserved, play when the seat is occupied, hidden when bFoldBlock is set, and otherwise a
        /// decision based on the table. Example: a cash table where the local user has no seat and
        /// this seat is empty ends in SetEmptyState.
        /// </summary>
        public void DisplaySeatType(bool bBlock, bool bFoldBlock = false)
        {
            // && binds tighter than ||, so this reads bBlock || (seat bound && reserved).
            if (bBlock || _seatInfo != null && _seatInfo.IsReserved())
            {
                SetReserveState();
                return;
            }
            
            if (_seatInfo != null && _seatInfo.IsEmptySeat() == false)
            {
                SetPlayState();
                return;
            }

            if (bFoldBlock)
            {
                SetHiddenState();
                return;
            }

            // If the table is not registered, the roots stay as they were.
            var gcInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (gcInfo == null)
            {
                return;
            }

            // The empty-seat image appears only on cash tables where the local user has no seat
            // yet. Non-cash tables, and users who are already seated, get the hidden state.
            if (!gcInfo.SiNo.IsCashTable() || gcInfo.HasMySeat())
            {
                SetHiddenState();
            }
            else
            {
                SetEmptyState();
            }
        }

        /// <summary>
        /// 채팅 이모지 잠그기 버튼 클릭 이벤트
        /// </summary>
        public void OnClickChatEmojiButton()
        {
            // restrict_chat falls back to false when the table or its club data is missing. The
            // popup still opens for the table popup found by _gcKey.
            var gcInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            var restrict_chat = gcInfo?.ClubDataInfo?.restrict_chat ?? false;
            Singleton2<PopupManager3>.Instance.OpenChatEmoji(TableExtensions.GetTablePopupById(_gcKey), _gcKey, restrict_chat);
        }

        public PlayerStatusPanel PlayerStatusPanel => _playerStatusPanel;
        public AcquiredChipsFX AcquiredChipsFX => _acquiredChipsFX;

        /// <summary>
        /// Hides all three roots. If the play root was active, HidePlayState runs ClearStageEnd
        /// first.
        /// </summary>
        public void SetHiddenState()
        {
            HidePlayState();

            if (_goEmptyState != null)
            {
                _goEmptyState.SetActive(false);
            }

            if (_goReserveState != null)
            {
                _goReserveState.SetActive(false);
            }
        }

        /// <summary>
        /// Shows only the empty-seat root; leaving play clears per-hand visuals first.
        /// </summary>
        private void SetEmptyState()
        {
            HidePlayState();
            if (_goEmptyState != null)
            {
                _goEmptyState.SetActive(true);
            }

            if (_goReserveState != null)
            {
                _goReserveState.SetActive(false);
            }
        }

        /// <summary>
        /// Reads _seatInfo.UserInfo without a null check on _seatInfo. DisplaySeatType calls it
        /// only after confirming the seat is bound and occupied. Unlike the other state setters, it
        /// runs no ClearStageEnd.
        /// </summary>
        private void SetPlayState()
        {
            if (_goPlayState != null)
            {
                _goPlayState.SetActive(true);

                var userInfo = _seatInfo.UserInfo;

                if (userInfo != null && _avatarUi != null)
                {
                    //블록 처리된 User
                    if (Singleton2<OptionsManager>.Instance.Setting.HasPrefixedAFlag(userInfo.No))
                    {
                        // A user flagged by HasPrefixedAFlag gets the fixed avatar name shown here
                        // instead of their own avatar, but their nickname is still set.
                        _avatarUi.SetProfileImage(new ProfileImage("ggi_BlockAvatar", userInfo.Membership, true)).SetNickName(userInfo.NickName);
                    }
                    else
                    {
                        _avatarUi.SetProfileImage(new ProfileImage(userInfo.avatar, userInfo.Membership)).SetNickName(userInfo.NickName);
                    }
                }
            }

            // The chat emoji button appears only in the desktop client, on a live table, and on
            // the local user's own seat. It is evaluated even when the play root is unassigned.
            _chat_emoji_btn_obj.SetActive(AppEnvironment.IsDesktopGameClient() && _gameTable != null && _seatInfo.IsMySeat);

            if (_goEmptyState != null)
            {
                _goEmptyState.SetActive(false);
            }

            if (_goReserveState != null)
            {
                _goReserveState.SetActive(false);
            }
        }

        /// <summary>
        /// Runs the sit checks only. Unlike SitDownAsync, it never sends the seat request.
        /// </summary>
        public UniTask<bool> StartCheckSitAsync()
        {
            return ProcessCheckSitAsync();
        }

        /// <summary>
        /// Runs the sit gates in order: club approval, GPS, IP, VPIP refusal or notice, then the
        /// call-time notice. It returns true only when every enabled gate passes, and any exception
        /// becomes false. The seat shows the reserve root while the checks run, and each refusal
        /// after that point restores the root through DisplaySeatType(false).
        /// </summary>
        public async UniTask<bool> ProcessCheckSitAsync()
        {
            try
            {
                var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                // A missing table, missing club data, or a pending buy-in approval refuses at
                // once, with no popup and no change to the roots.
                if (tableInfo == null || tableInfo.ClubDataInfo == null || tableInfo.ClubDataInfo.authorized_buyin_waiting_approve)
                {
                    return false;
                }

                // The reserve root is shown from here on. On success it is left that way for later
                // seat updates to replace.
                DisplaySeatType(true);

                if (tableInfo.ClubDataInfo.restrict_gps)
                {
                    var gpsResult = await CheckGpsAsync();
                    // Unity's bool conversion on gameObject is false once the seat is destroyed
                    // during the await, so the method returns without touching the UI. The same
                    // check follows every later await.
                    if (!gameObject)
                    {
                        return false;
                    }

                    if (gpsResult == false)
                    {
                        //GPS 실패하면 GPS 팝업 호출
                        FSMonoSingleton<GPSManager>.Instance.ShowGPSSettingInfoPopup_Ring2(_gcKey);
                        DisplaySeatType(false);
                        return false;
                    }
                }

                // CheckIpAsync shows its own error popup for a non-zero server result, so only the
                // roots are restored here.
                if (tableInfo.ClubDataInfo.restrict_ip)
                {
                    var ipResult = await CheckIpAsync();
                    if (!gameObject)
                    {
                        return false;
                    }

                    if (ipResult == false)
                    {
                        DisplaySeatType(false);
                        return false;
                    }
                }

                // VPIP gating is on whenever restrict_vpip_bps is positive. With
                // not_sitdown_by_vpip also set, the user is refused outright with a warning built
                // from MakeVPIPStr on the value cast to ushort.
                var useVpip = tableInfo.ClubDataInfo.restrict_vpip_bps > 0;
                var callTimeUse = tableInfo.ClubDataInfo.call_time_yn;
                if (useVpip && tableInfo.ClubDataInfo.not_sitdown_by_vpip)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_vpip_required_fail"), NumberFormatting.MakeVPIPStr((ushort) tableInfo.ClubDataInfo.restrict_vpip_bps)), MessageBoxKind.Warning, -1L);
                    DisplaySeatType(false);
                    return false;
                }

                // Otherwise a notice popup is shown. Its callback completes asyncResult, so the
                // method waits until the popup invokes it, and the user can still sit afterwards.
                if (useVpip)
                {
                    //vpip 체크 팝업
                    var asyncResult = new AsyncResult();
                    Singleton2<PopupManager3>.Instance.TryOpenOptionNoticePopup(_gcKey, PopupFactory.CreatePopup(TimeBankMode.VipRequired, _gcKey, () => asyncResult.SetResult(), new string[] { NumberFormatting.MakeVPIPStr((ushort) tableInfo.ClubDataInfo.restrict_vpip_bps), string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), tableInfo.ClubDataInfo.restrict_vpip_hand) }));
                    await asyncResult;
                    if (!gameObject)
                    {
                        return false;
                    }
                }

                if (callTimeUse)
                {
                    //콜윈 넌 체크한다고 말하면 체크가 되는 프리셋 액션 체크
                    var asyncResult = new AsyncResult();
                    var presetBbText = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_preset_bb"), tableInfo.ClubDataInfo.call_time_profit_trigger);
                    // The release condition is shown either as a hand count or as a time. The time
                    // value is integer-divided by 60, so 600 displays as 10 and 90 as 1.
                    var conditionText = tableInfo.ClubDataInfo.call_time_release_trigger_ty_hand ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), tableInfo.ClubDataInfo.call_time_release_trigger_value) : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_late_registration_time"), tableInfo.ClubDataInfo.call_time_release_trigger_value / 60); //분 단위
                    Singleton2<PopupManager3>.Instance.TryOpenOptionNoticePopup(_gcKey, PopupFactory.CreatePopup(TimeBankMode.CallTime, _gcKey, () => asyncResult.SetResult(), new string[] { presetBbText, conditionText }));
                    await asyncResult;

                    if (!gameObject)
                    {
                        return false;
                    }
                }

                // Every enabled gate has passed. Callers such as SitDownAsync then send the seat
                // request.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sits the local user in this seat once the checks pass.
        /// </summary>
        private async UniTask SitDownAsync()
        {
            // Does nothing for the user's own seat, an occupied seat, or a seat whose DisplayIndex
            // is still -1 because no initializer has run.
            if (IsMySeat || (_seatInfo != null && !_seatInfo.IsEmptySeat()) || DisplayIndex == -1)
            {
                return;
            }

            if (await ProcessCheckSitAsync())
            {
                // The request carries the display index, which SendSeatClick converts to the
                // table's arrangement index.
                SendSeatClick(DisplayIndex);
            }
        }


        /// <summary>
        /// Sets up a reserved seat with no live table. The reserve root is shown, profile clicks
        /// are allowed, and hand-history mode is cleared.
        /// </summary>
        public virtual void InitializeReserved(
            int clubNo, 
            TableSize holdType, 
            long gcKey, 
            int seatIndex, 
            TableTypeId gameType
        )
        {
            _handHistoryYn = false;
            _canShowProfile = true;

            // Hole cards are set up only when the game type has a variant, with a null origin
            // transform because there is no table.
            if (gameType.GetVariant() != GameVariant2.None2)
            {
                _objCardsLarge.Initialize(gameType.GetVariant(), holdType, null);
            }

            _goPlayState.SetActive(false);
            _goEmptyState.SetActive(false);
            _goReserveState.SetActive(true);
            // Dropping any earlier table makes the guarded table-dependent paths skip.
            _gameTable = null;
            DisplayIndex = seatIndex;
            _gcKey = gcKey;
            _clubNo = clubNo;
            _isTour = gameType.IsTournamentOrSng();
            _bounty.SetClubNo(clubNo);
        }

        /// <summary>
        /// Redraws the whole seat from the bound data. It sets the roots, refreshes child widgets,
        /// hides win probability, recomputes the fold state, and redraws user info, which calls
        /// DisplaySeatType again and updates chips. It then undims the own seat, ends any long
        /// click, and updates straddle, bounty and the BBJ effect.
        /// </summary>
        public void Refresh(bool clearMoveCard = false)
        {
            DisplaySeatType(false, false);
            if (_objCardsLarge != null) _objCardsLarge.Refresh(clearMoveCard);
            if (_playerStatusPanel != null) _playerStatusPanel.Refresh(_isTour, _clubNo, _gameTable?.ViewModel);
            if (_lastAction != null) _lastAction.Refresh(_seatInfo);
            if (_timeBank != null) _timeBank.Refresh(_seatInfo);
            if (_acquiredChipsFX != null) _acquiredChipsFX.Clear();
            DisplayWinProb(true);
            RefreshFoldState();
            DisplayUserInfo();


            // My own seat is undimmed only if it has not folded and IsSittingOut() is false.
            if (_seatInfo != null && _seatInfo.IsMySeat && !Folded && !_seatInfo.IsSittingOut())
                _playerStatusPanel.RestoreDimmed();

            // Ends an ongoing long click so it does not carry over the redraw.
            EndLongClick();

            SetStraddle(_seatInfo?.IsStraddle ?? false);
            // Bounty visibility is recomputed only on a live table. In other modes the widget
            // keeps its previous active state.
            if(_gameTable!=null) _bounty.SetActive(_gameTable.ViewModel.Tournament.HasBounty() && _gameTable.ViewModel.Tournament.IsBountyActivated);
            // The bounty prize is refreshed only while the widget is visible and a seat is bound.
            if (_bounty.activeSelf)
            {
                _bounty.Refresh();
                if (_seatInfo != null) _bounty.SetPrize(_seatInfo.BountyPrize);
            }
            _straddleLabel.Refresh(_seatInfo);
            _bbjHHEffectObj.SetActive(false);
        }


        /// <summary>
        /// 롱 클릭 중일때 UI는 유지하고 터치 처리도 가능하게 처리 / GG_LongLongClick 컴포넌트의 EndLongClickInvoke 함수를 호출하는 방식으로 처리
        /// </summary>
        private void EndLongClick()
        {
            _gg_long_click.EndLongClickInvoke();
        }

        /// <summary>
        /// False when no seat is bound.
        /// </summary>
        public bool IsMySeat => _seatInfo != null && _seatInfo.IsMySeat;

        /// <summary>
        /// SetActive is called only on entries whose state differs, so repeated calls with the same
        /// flag leave the objects untouched.
        /// </summary>
        private void SetFoldImagesActive(bool bFold)
        {
            foreach (GameObject go in _goFoldImages)
            {
                if (go != null && go.activeSelf != bFold)
                {
                    go.SetActive(bFold);
                }
            }
        }

        /// <summary>
        /// Works out Folded from the seat data. A last action of fold counts as folded. Otherwise,
        /// while the table waits for an action, a seat without the SD_SITPLAY state also counts as
        /// folded. Example: a seat that lacks SD_SITPLAY during a hand gets Folded true, and its
        /// overlays appear unless IsSittingOut() is true.
        /// </summary>
        private void RefreshFoldState()
        {
            // Starting from false means an unbound seat always ends unfolded with its overlays
            // hidden.
            Folded = false;
            bool suppressed = false;
            bool isMine = false;

            if (_seatInfo != null)
            {
                if (_seatInfo.LastAction == CoButtonFlags.CO_BTN_FOLD)
                {
                    Folded = true;
                }
                else
                {
                    // A missing table leaves a non-folding seat unfolded.
                    var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                    if (tableInfo != null && tableInfo.IsWaitingForAction() && !_seatInfo.HasState(SitDownState.SD_SITPLAY))
                    {
                        Folded = true;
                    }
                }

                suppressed = _seatInfo.IsSittingOut();
                isMine = _seatInfo.IsMySeat;
            }

            // Fold images stay hidden while IsSittingOut() is true, even when the seat is folded.
            SetFoldImagesActive(!suppressed && Folded);

            // The own seat is undimmed here only when it is playing. Other seats and folded seats
            // keep whatever dimming the panel already has.
            if (!Folded && isMine && !suppressed)
            {
                _playerStatusPanel.RestoreDimmed();
            }
        }

        /// <summary>
        /// Sends the local user number and OTP session key to the IP save API. A failed call
        /// returns false with no popup. A non-zero result code shows the error popup and returns
        /// false, and only result 0 passes.
        /// </summary>
        private async UniTask<bool> CheckIpAsync()
        {
            var result = await ApiClient.LocationApi.SaveIpApi.SaveIpAsync(Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), false);
            if (!result.IsSucceeded)
            {
                return false;
            }

            if (result.Resp.result != 0)
            {
                ErrorPopups.ShowErrorCode(result.Resp.result, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns the callback-based GPS query into an awaitable. The callback's argument is ignored
        /// and CurrentLocation2.GpsStatus is read instead, so any status other than gps_denied
        /// counts as a pass.
        /// </summary>
        private async UniTask<bool> CheckGpsAsync()
        {
            var asyncResult = new AsyncResult<bool>();
            FSMonoSingleton<GPSManager>.Instance.GetGPSInfo(true, _gcKey, _ => asyncResult.SetResult(FSMonoSingleton<GPSManager>.Instance.CurrentLocation2.GpsStatus != GPSManager.LocationStatus.gps_denied), 20, false);
            await asyncResult;
            return asyncResult.Result;
        }

        /// <summary>
        /// Returns InvalidUserNo when no seat is bound; otherwise it reads the number from the
        /// seat's UserInfo.
        /// </summary>
        public long UserNo
        {
            get
            {
                if (_seatInfo != null)
                {
                    return _seatInfo.UserInfo.No;
                }

                return InvalidUserNo;
            }
        }

        /// <summary>
        /// Set by Sit_Play_INFO, Sit_Fold_INFO and RefreshFoldState; it decides fold overlays and
        /// the own-seat undimming.
        /// </summary>
        public bool Folded { get; private set; }

        /// <summary>
        /// Stays -1 until an initializer runs, and SitDownAsync refuses to act while it is -1.
        /// </summary>
        public int DisplayIndex { get; private set; } = -1;
        /// <summary>
        /// Key used for each TableManager lookup and popup lookup in this class; it is -1 before
        /// initialization.
        /// </summary>
        private long _gcKey = -1;
        private int _clubNo = -1;

        public int GetDisplayIndex()
        {
            return DisplayIndex;
        }

        /// <summary>
        /// Sets up the seat on a live table. gameTable is read on the first line, so it must not be
        /// null. The empty root is shown, the time bank is bound to the table's input controller,
        /// and bounty club, index and visibility come from the table's tournament data.
        /// </summary>
        public virtual void Initialize(HoldemGameTable gameTable, int displayIndex)
        {
            var tableInfo = gameTable.ViewModel;
            _handHistoryYn = false;
            _gameTable = gameTable;
            _gcKey = tableInfo.GCKey;

            if (tableInfo.SiNo.GetVariant() != GameVariant2.None2)
            {
                _objCardsLarge.Initialize(tableInfo.SiNo.GetVariant(), tableInfo.SeatRingViewModel.Type, gameTable.GetCardMoveOriginTf());
            }

            _goPlayState.SetActive(false);
            _goEmptyState.SetActive(true);
            _goReserveState.SetActive(false);
            DisplayIndex = displayIndex;
            _canShowProfile = true;
            _clubNo = tableInfo.ClubNo;
            _isTour = tableInfo.SiNo.IsTournamentOrSng();

            if (gameTable != null && _timeBank != null)
            {
                _timeBank.Initialize(_gcKey, gameTable.GetNHPLOInputController());
            }

            _bounty.SetClubNo(tableInfo.ClubNo);
            _bounty.SetGcIndex(tableInfo.GCIndex);
            _bounty.SetActive(tableInfo.Tournament.HasBounty() && tableInfo.Tournament.IsBountyActivated);
        }

        

        /// <summary>
        /// True only when the play root exists and is active itself.
        /// </summary>
        public bool IsPlayState()
        {
            return _goPlayState != null && _goPlayState.activeSelf;
        }


        /// <summary>
        /// Uses the live table's big blind, or 0 when there is no table, for the straddle bubble.
        /// </summary>
        public void SetStraddleBubble(StraddleOption betType, long straddleBet)
        {
            _straddleBubble.ShowBubble(betType, straddleBet, _clubNo, _gameTable != null ? _gameTable.ViewModel.BB : 0);
        }
        
        public void HideStraddleBubble(bool immediate)
        {
            _straddleBubble.HideBubble(immediate);
        }

        /// <summary>
        /// Adds a callback to the sequence; nothing is added when the table is not found. When the
        /// sequence reaches it, the callback plays the action sound, redraws chips, and starts the
        /// blind chip animation for this seat if a chips controller exists. tableInfo is captured
        /// when the callback is added.
        /// </summary>
        public void PlayBlindAction(Sequence sequence, CoButtonFlags action)
        {
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
            {
                return;
            }
            sequence.AppendCallback(() =>
            {
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(Singleton2<OptionsManager>.Instance.Sound.GetActionSoundIndex(action), tableInfo.GCIndex);
                DisplayChips();
                if (_gameTable != null && _gameTable.GetChipsController() != null)
                { 
                    _gameTable.GetChipsController().PlayBlindBettingChipAnimation(DisplayIndex);
                }
            });
        }

        /// <summary>
        /// Fire-and-forget. Exceptions inside ProcessCheckSitAsync are already turned into false
        /// there.
        /// </summary>
        public void OnClickEmptySeat()
        {
            SitDownAsync().Forget();
        }

        /// <summary>
        /// Opens a profile view for an occupied seat. It requires profile clicks to be enabled, the
        /// table, the table popup, and, on tournament or SNG tables, loaded tournament data. The
        /// click sound plays before the popup lookup. Users with an active membership get the smart
        /// HUD views; others get the standard profile popups.
        /// </summary>
        public void OnClickPlayerSeat()
        {
            if (_canShowProfile == false)
            {
                return;
            }

            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null || _seatInfo == null || _seatInfo.IsEmptySeat())
            {
                return;
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            var popup = TableExtensions.GetTablePopupById(_gcKey);
            if (popup == null)
            {
                return;
            }

            var userInfo = _seatInfo.UserInfo;

            // The profile popups below read satellite_stage from this data for tournament and SNG
            // tables, so the method stops when it is missing.
            if (tableInfo.SiNo.IsTournamentOrSng() && tableInfo.Tournament.DataInfo == null)
            {
                return;
            }

            var profileData = new UserProfile();
            profileData.NickName = userInfo.NickName;
            profileData.CountryCode = userInfo.CountryCode;
            profileData.ProfileImageData = new ProfileImage(userInfo.avatar, userInfo.Membership);
            if (IsMySeat)
            {
                if (Singleton2<UserAccount>.Instance.GetActiveMembership() != TicketTier.none)
                {
                    // For the own seat with a membership, the HUD box replaces the profile popup.
                    tableInfo.SmartHUDMyBox.ShowMyBox(profileData);

                    return;
                }

                Singleton2<PopupManager3>.Instance.ShowProfileMePopup(popup, _gcKey, _clubNo, profileData, userInfo.Id, tableInfo.SiNo,
                    tableInfo.SiNo.IsTournamentOrSng() ? tableInfo.Tournament.DataInfo.satellite_stage : LevelStage.none);
            }
            else
            {
                if (Singleton2<UserAccount>.Instance.GetActiveMembership() != TicketTier.none)
                {
                    Singleton2<PopupManager3>.Instance.ShowSmartHudProfilePopup(userInfo, profileData, tableInfo);

                    return;
                }

                // Management permission is checked for the table's club together with its union
                // flag.
                Singleton2<PopupManager3>.Instance.ShowProfilePopup(popup, _gcKey, userInfo.No, profileData, userInfo.Id, userInfo.LabelNum, Singleton2<ClubLobbyManager>.Instance.HasManagePermission(tableInfo.ClubNo, tableInfo.CanMakeUnionGame()),
                    tableInfo.SiNo, tableInfo.SiNo.IsTournamentOrSng() ? tableInfo.Tournament.DataInfo.satellite_stage : LevelStage.none);
            }
        }

        /// <summary>
        /// true hides the panel's win probability, and false shows it.
        /// </summary>
        public void DisplayWinProb(bool hide)
        {
            _playerStatusPanel.DisplayWinProb(hide);
        }

        /// <summary>
        /// Plays a chosen action and returns false with no effect when the table is missing. The
        /// time bank stops first. A positive chip amount redraws chips and adds the betting
        /// animation to the sequence, and a fold recomputes the fold state and adds the fold
        /// animation. Example: a fold with chip 0 gets no chip redraw, only the fold steps, sound
        /// and action text.
        /// </summary>
        public bool PlaySelectAction(Sequence sequence, CoButtonFlags action, long chip)
        {
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
            {
                return false;
            }

            _timeBank.Stop();

            if (0 < chip)
            {
                DisplayChips();
                if (_gameTable != null && _gameTable.GetChipsController() != null)
                {
                    _gameTable.GetChipsController().PlayBettingChipAnimation(sequence, DisplayIndex);
                }
            }

            switch (action)
            {
                case CoButtonFlags.CO_BTN_FOLD:
                    RefreshFoldState();
                    _objCardsLarge.PlayFold(sequence, false);
                    break;
                default:
                    break;
            }


            // The sound plays right away, not inside the sequence as in PlayBlindAction.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(Singleton2<OptionsManager>.Instance.Sound.GetActionSoundIndex(action), tableInfo.GCIndex);

            if (_lastAction != null)
            {
                _lastAction.DisplayActionText(SeatInfo, false);
            }

            return true;
        }

        /// <summary>
        /// Converts the display index to the table's arrangement index, cast to sbyte, and sends
        /// the seat request; nothing is sent when the table is missing.
        /// </summary>
        private void SendSeatClick(int displayIndex)
        {
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo != null)
            {
                NetworkHub.Sender.SendSeat(_gcKey, true, (sbyte)tableInfo.SeatRingViewModel.ToArrangeIndex(displayIndex), 16u, ClubWaitKind.none);
            }
        }

        public TimeBank TimeBank => _timeBank;

        public PlayerSeatTimeBank TimeBankBtn => _timeBankBtn;

        /// <summary>
        /// Sets the roots, then draws avatar, nickname, chips, national flag and player state from
        /// UserInfo. RefreshMySeatSetting still runs when UserInfo is null, but not when no seat is
        /// bound.
        /// </summary>
        public virtual void DisplayUserInfo()
        {
            DisplaySeatType(false, false);

            if (_seatInfo == null)
            {
                return;
            }

            var userInfo = _seatInfo.UserInfo;
            if (userInfo != null)
            {
                if (_avatarUi != null)
                {
                    //블록 처리된 User
                    if (Singleton2<OptionsManager>.Instance.Setting.HasPrefixedAFlag(userInfo.No))
                    {
                        _avatarUi.SetProfileImage(new ProfileImage("ggi_BlockAvatar", userInfo.Membership, true)).SetNickName(userInfo.NickName);
                    }
                    else
                    {
                        _avatarUi.SetProfileImage(new ProfileImage(userInfo.avatar, userInfo.Membership)).SetNickName(userInfo.NickName);
                    }
                }
                
                _playerStatusPanel.SetNickName(userInfo.NickName);
                DisplayChips();
                _playerStatusPanel.DisplayNationalFlag(userInfo.CountryCode);
                _playerStatusPanel.DisplayState(_isTour, _clubNo, _handHistoryYn, false);
            }

            if (_playerStatusPanel != null)
            {
                _playerStatusPanel.RefreshMySeatSetting();
            }
        }

        /// <summary>
        /// Updates the run icon and VPIP rows. For the own seat, both rows get the table's
        /// requirements and the user's joined-hand count. For other seats, the hand row gets zeros
        /// with the seat's VpipBps.
        /// </summary>
        public void DisplayVpip(HoldemTableViewModel tableInfo)
        {
            if (SeatInfo == null)
            {
                return;
            }

            bool bMine = SeatInfo.IsMySeat;
            var panel = PlayerStatusPanel;
            panel.UpdateUI_RunInfo(SeatInfo.RunIcon);

            // The table's VPIP requirement goes into the bps row in both branches.
            int nMyVpipBps = tableInfo.GetRestrictVpipBps();

            if (bMine)
            {
                int nMyVpipHand = tableInfo.GetRestrictVpipHand();
                panel.UpdateUI_VpipBps(true, nMyVpipBps, SeatInfo.VpipBps, tableInfo._join_hand_cnt);
                panel.UpdateUI_VpipHand(true, nMyVpipHand, tableInfo._join_hand_cnt, nMyVpipBps);
            }
            else
            {
                panel.UpdateUI_VpipBps(false, nMyVpipBps, SeatInfo.VpipBps, tableInfo._join_hand_cnt);
                panel.UpdateUI_VpipHand(false, 0, 0, SeatInfo.VpipBps);
            }
        }

        /// <summary>
        /// Shows a long-press overlay; it needs a bound seat, a live table and the table view
        /// model. Members get the smart HUD box for other players and nothing for their own seat.
        /// Non-members get a tooltip with the nickname. Both receive the seat's chips with the
        /// table's big blind.
        /// </summary>
        public void OnLongClick()
        {
            if (_seatInfo == null || _gameTable == null)
                return;

            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo == null)
                return;

            if (Singleton2<UserAccount>.Instance.GetActiveMembership() != TicketTier.none)
            {
                if (_seatInfo.IsMySeat)
                    return;

                var hudBoxController = _gameTable.GetSmartHUDBoxController();
                if (hudBoxController != null)
                    hudBoxController.Show(DisplayIndex, _seatInfo.UserInfo, new ClubChipInfo(_isTour, _clubNo, tableInfo.BB, _seatInfo.UserInfo.Chip));
            }
            else
            {
                var toolTipController = _gameTable.GetToolTipController();
                if (toolTipController != null)
                    toolTipController.Show(DisplayIndex, _seatInfo.UserInfo.NickName, new ClubChipInfo(_isTour, _clubNo, tableInfo.BB, _seatInfo.UserInfo.Chip));
            }
        }

        /// <summary>
        /// Hides both the tooltip and the HUD box for this seat index, whichever one OnLongClick
        /// opened.
        /// </summary>
        public void OnLongClickEnd()
        {
            if (_gameTable == null)
                return;

            var toolTipController = _gameTable.GetToolTipController();
            if (toolTipController != null)
                toolTipController.Hide(DisplayIndex);

            var hudBoxController = _gameTable.GetSmartHUDBoxController();
            if (hudBoxController != null)
                hudBoxController.Hide(DisplayIndex);
        }

        /// <summary>
        /// Moves the straddle bubble and label to the world positions of the SeatLocation anchors
        /// and applies their direction settings.
        /// </summary>
        public void SetPosition_Straddle(SeatLocation seatLocation)
        {
            _straddleBubble.transform.position = seatLocation.StraddleBubble.position;
            _straddleBubble.SetRelativePos(seatLocation.StraddleBubbleDir);
            
            _straddleLabel.transform.position = seatLocation.StraddleLabel.position;
            _straddleLabel.SetRelativePos(seatLocation.StraddleLabelDir);
        }

        /// <summary>
        /// 스트래들 상태 켜기/끄기
        /// </summary>
        public void SetStraddle(bool isStraddle)
        {
            // Refresh calls this with the seat's IsStraddle value, or false when no seat is bound.
            _straddleLabel.SetActive(isStraddle);
        }

        public void HideHoleCards()
        {
            if (_objCardsLarge != null)
            {
                _objCardsLarge.Hide();
            }
        }

        /// <summary>
        /// Keeps the first hole card and hides the rest.
        /// </summary>
        public void ResetHoleCards()
        {
            if (_objCardsLarge != null)
            {
                _objCardsLarge.HideCardsExceptFirst();
            }
        }

        /// <summary>
        /// Copies the seat's bounty prize to the widget without checking whether the widget is
        /// visible; nothing happens without a seat.
        /// </summary>
        public void UpdateBountyPrize()
        {
            if (_seatInfo == null)
            {
                return;
            }

            _bounty.SetPrize(_seatInfo.BountyPrize);
        }

        public PlayerSeat_Bounty Bounty => _bounty;

        /// <summary>
        /// Sets up hand-history replay: chip display reads UserInfo.Chip, profile clicks are
        /// disabled, there is no table, and the empty root is shown until seat data is bound and
        /// drawn.
        /// </summary>
        public virtual void InitializeHH(int clubNo, TableSize holdType, long gcKey, int seatIndex, TableTypeId gameType)
        {
            _handHistoryYn = true;
            _canShowProfile = false;

            if (gameType.GetVariant() != GameVariant2.None2)
            {
                _objCardsLarge.Initialize(gameType.GetVariant(), holdType, null);
            }

            _goPlayState.SetActive(false);
            _goEmptyState.SetActive(true);
            _goReserveState.SetActive(false);
            _gameTable = null;
            DisplayIndex = seatIndex;
            _gcKey = gcKey;
            _clubNo = clubNo;
            _isTour = gameType.IsTournamentOrSng();
            _bounty.SetClubNo(clubNo);
        }
    }
}
