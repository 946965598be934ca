/*
 * Drives the local player's controls on one hold'em table view: the action bar, reserve buttons,
 * the wait-for-big-blind toggle, the comeback button, the show-card button and the waiting-list
 * notices. The game-context key, set by Refresh or SetGCKey, is the shared state. Methods that
 * need the table look it up through TableManager with that key and skip the table-dependent step
 * when it is missing. Refresh picks one of three seat states from the table's pending select
 * command and its stored reserve type, and SetControls maps each state onto the action and reserve
 * controls. Clicks on wait-for-BB and the waiting list go to the server through NetworkHub.Sender,
 * tagged with the same key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Game.UI;


namespace RALVEREL
{
    public class NHPLOInputController : MonoBehaviour
    {
        #region [Public/Serialized Field]
        [SerializeField] ActionControls _actionControls;
        [SerializeField] ReserveControls _reserveControls;
        [SerializeField] GameObject _buttonWaitForBB;
        [SerializeField] ComebackController _ctrlComeback;
        [SerializeField] ShowCardController _goShowCard;
        [SerializeField] GGButtonEx _top_up_obj;
        [SerializeField] BtnSitout _btn_sitout;
        [SerializeField] BtnStraddle _btn_straddle;
        #endregion
        #region Private Field
        [SerializeField] GameObject _join_waiting; // CheckIn 완료했지만 테이블 인원이 꽉차서 착석을 못했을 때
        [SerializeField] GameObject _join_waiting_wp;
        [SerializeField] Text _join_waiting_wp_text;
        [SerializeField] GameObject _cancel_waiting;
        [SerializeField] Text _cancel_waiting_text;
        GameObject _inPlay, _noPlay;

        long _gcKey;
        #endregion

        public HoldemGameTable Parent { get; set; }


        /// <summary>
        /// Registers this controller with its child controls, looks up the InPlay and NoPlay
        /// children, and starts with the show-card, comeback and reserve buttons hidden.
        /// </summary>
        private void Awake()
        {
            _actionControls.SetInputController(this);
            // _reserveControls is optional, and every use of it in this class is null-checked.
            if (_reserveControls != null)
                _reserveControls.SetInputController(this);

            // InPlay/NoPlay
            Transform tr;
            // Transform.Find with a plain name searches only direct children.
            if ((tr = this.gameObject.transform.Find("InPlay")) != null)
            {
                _inPlay = tr.gameObject;
            }
            if ((tr = this.gameObject.transform.Find("NoPlay")) != null)
            {
                _noPlay = tr.gameObject;
            }

            _goShowCard.SetInputController(this);
            ShowShowCardButton(false);

            _ctrlComeback.SetInputController(this);
            HideComebackButton();

            HideReserveBtn();
        }

        // Member Variable Init.
        public void InitWaiting()
        {
            _join_waiting.SetActive(false); // 테이블 대기 상태 표시
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(false); // 대기 취소 상태 표시
        }

        public ActionControls GetActionControls() => _actionControls;

        public void SetGCKey(long gckey) => _gcKey = gckey;
        public long GetGCKey() => _gcKey;

        /// <summary>
        /// Action shows the action bar and clears any reserve selection through
        /// ShowReserveBtn(none). Reserve only hides the action bar and leaves the reserve buttons
        /// to the caller. None hides the action controls, passing keepReserveButton through, and
        /// stops the local player's time bank.
        /// </summary>
        public void SetControls(SeatAction kind, bool keepReserveButton = true)
        {
            switch (kind)
            {
                case SeatAction.Action:
                    _actionControls.gameObject.SetActive(true);
                    ShowReserveBtn(FoldType.none);
                    break;
                case SeatAction.Reserve:
                    _actionControls.gameObject.SetActive(false);
                    break;
                case SeatAction.None:
                    _actionControls.HideActionControls(keepReserveButton);
                    StopMyTimeBank();
                    break;
            }
        }

        /// <summary>
        /// Returns without effect when the table is not found, or when its view or the local seat
        /// fails UnityExtensions.IsValid.
        /// </summary>
        void StopMyTimeBank()
        {
            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (null == table)
                return;

            if (UnityExtensions.IsValid(table.View))
            {
                PlayerSeat playerSeatController = table.View.GetPlayerSeatController().GetMyPlayerSeat();
                if (UnityExtensions.IsValid(playerSeatController))
                    playerSeatController.TimeBank.Stop();
            }
        }

        /// <summary>
        /// Priority order: a pending select command wins, then a stored reserve choice, otherwise
        /// no controls. For example, if SelectCmd is null and a non-none reserve type is stored,
        /// the Reserve state is set and the reserve button is restored with its saved check flag.
        /// </summary>
        public void Refresh(HoldemTableViewModel table)
        {
            // This must run first, because the SetControls and DisplayWaitForBB calls below look
            // the table up by this key.
            this.SetGCKey(table.GCKey);

            PokerPackets3.P_Select_CMD commandInfo = table.SelectCmd;
            if (commandInfo != null)
            {
                SetControls(SeatAction.Action);
                _actionControls.Set(table.GCKey, commandInfo);
            }
            else if (FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(table.GCIndex) != FoldType.none)
            {
                // Reserve choices are looked up by the table's GCIndex, not its GCKey.
                SetControls(SeatAction.Reserve);
                ShowReserveBtn(FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(table.GCIndex), FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(table.GCIndex));
            }
            else
            {
                SetControls(SeatAction.None);
            }

            DisplayWaitForBB();

            RefreshEmoticon(table);
            RefreshHandHistoryButton(table);

            // Refresh always resets show-card; in this class, only ShowShowCardButton(true) shows
            // it again.
            ShowShowCardButton(false);
        }

        public void ClearRoundEnd()
        {
            if (_reserveControls != null)
                _reserveControls.OnRoundEnd();
        }

        /// <summary>
        /// Acts only when isMe is false and the seat is the local one. Top-up is disabled once
        /// chips reach the maximum buy-in: with MaxBuyin 1000, Chip 1000 disables it and Chip 999
        /// enables it.
        /// </summary>
        public void OnUserChipChanged(bool isMe, HoldemTableViewModel table, SeatInfo playerView)
        {
            if (null == table)
                return;

            PlayerProfile userInfo = playerView.UserInfo;
            if (null == userInfo)
                return;

            if (!isMe)
            {
                if (null != _top_up_obj && playerView.IsMySeat)
                    _top_up_obj.SetDisable(table.MaxBuyin <= userInfo.Chip);
            }
        }

        /// <summary>
        /// Stops coroutines running on this component whenever it is disabled.
        /// </summary>
        private void OnDisable()
        {
            StopAllCoroutines();
        }

        // CheckIn 완료했지만 테이블 인원이 꽉차서 착석을 못했을 때
        public void ShowJoinWaiting()
        {
            _join_waiting.SetActive(true);
        }

        public void HideJoinWaiting()
        {
            _join_waiting.SetActive(false);
        }

        /// <summary>
        /// Uses the separate _join_waiting_wp object with a text. HideJoinWaiting leaves it
        /// visible, while InitWaiting hides it.
        /// </summary>
        public void ShowJoinWaiting(string msg)
        {
            _join_waiting_wp.SetActive(true);
            _join_waiting_wp_text.text = msg;
        }

        /// <summary>
        /// While a run-it-multiple-times or all-in insurance opponent popup is open, the toggle is
        /// hidden. Otherwise btn_show sets whether it is visible and wait_for_bb sets its check.
        /// With no table, or no WaitBB info, the toggle is hidden and unchecked.
        /// </summary>
        public void DisplayWaitForBB()
        {
            PokerPackets3.P_Wait_for_BB_INFO waitInfo = null;

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (table != null)
                waitInfo = table.Model.WaitBB;

            // If Parent or its popup controller is null, the ?. chain yields null and both popups
            // count as closed.
            if (null != Parent?.GetTablePopupController()?.GetPopup(PopupType2.RunItMultiTime)
                || null != Parent?.GetTablePopupController()?.GetPopup(PopupType2.AllinInsuranceOpponentPopup))
            {
                EnableWaitForBBButton(false, false);
            }
            else
                EnableWaitForBBButton(waitInfo != null && waitInfo.btn_show, waitInfo != null && waitInfo.wait_for_bb);

            return;
        }

        public ReserveControls GetReserveControls() => _reserveControls;

        public BtnSitout GetBtnSitout() => _btn_sitout;
        public BtnStraddle GetBtnStraddle() => _btn_straddle;


        /// <summary>
        /// Entering sit-out: shows comeback, hides show-card and the action controls, then tells
        /// the multi-table buttons that the sit-out state changed.
        /// </summary>
        public void ShowComebackButton()
        {
            _ctrlComeback.Show();

            ShowShowCardButton(false);
            SetControls(SeatAction.None);

            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnSeatOutStateChanged();
        }
        public void HideComebackButton(bool ignore_fade = false)
        {
            _ctrlComeback.Hide(ignore_fade);

            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnSeatOutStateChanged();
        }

        public void ShowComebackTimer(long msec) => _ctrlComeback.ShowTimer(msec);


        /// <summary>
        /// A local seat in SD_SITOUT hides the reserve buttons whatever kind is given. If the table
        /// is not found, that check is skipped. Kind none clears the selection; any other kind
        /// selects it and sets its button's check from isCheck.
        /// </summary>
        public void ShowReserveBtn(FoldType kind, bool isCheck = false)
        {
            if (_reserveControls != null)
            {
                SeatInfo playerView = null;

                HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                if (null != table)
                    playerView = table.GetMySeat();

                if (playerView != null && playerView.HasState(SitDownState.SD_SITOUT))
                {
                    HideReserveBtn();
                    return;
                }

                if (kind == FoldType.none)
                    _reserveControls.SetReserve(false, FoldType.none);
                else
                {
                    _reserveControls.SetReserve(true, kind);

                    _reserveControls.SetButtonState(kind, isCheck);
                }
            }
        }

        public void HideReserveBtn()
        {
            if (_reserveControls != null)
                _reserveControls.HideReserve();
        }

        /// <summary>
        /// Desktop clients use GGCheckBox and other clients use CheckButtonEffectEx on the same
        /// object. The check is applied only when the toggle is shown, so a hidden toggle keeps its
        /// previous check.
        /// </summary>
        void EnableWaitForBBButton(bool isEnable, bool isCheck)
        {
            _buttonWaitForBB.SetActive(isEnable);

            if (isEnable)
            {
                if (AppEnvironment.IsDesktopGameClient())
                {
                    _buttonWaitForBB.GetComponent<GGCheckBox>().InitData(isCheck);
                }
                else
                {
                    _buttonWaitForBB.GetComponent<CheckButtonEffectEx>().SetCheck(isCheck);
                }
            }
        }

        public void ShowCancelWaiting(string msg)
        {
            _cancel_waiting.SetActive(true);
            _cancel_waiting_text.text = msg;
        }

        public void ShowShowCardButton(bool isEnable, List<ushort> cards = null)
        {
            // 시트아웃 상태, 컴백 타이머가 있는 상태에서는 무조건 보여주지 않는다
            if (isEnable && _ctrlComeback.gameObject.activeSelf)
                isEnable = false;

            // cards reaches ShowBtn only when the button ends up visible.
            _goShowCard.gameObject.SetActive(isEnable);
            if (isEnable)
                _goShowCard.ShowBtn(cards);
        }


        /// <summary>
        /// With isWait true, top-up is left as it was; otherwise it is re-enabled and shown. Either
        /// way the view switches to InPlay and the comeback button is hidden.
        /// </summary>
        public void OnSitDown(bool isWait)
        {
            if (!isWait && UnityExtensions.IsValid(_top_up_obj))
            {
                _top_up_obj.SetDisable(false);
                _top_up_obj.gameObject.SetActive(true);
            }

            _inPlay.SetActive(true);
            _noPlay.SetActive(false);

            HideComebackButton();
        }

        /// <summary>
        /// Clears all action controls and hides top-up before switching to the NoPlay view.
        /// </summary>
        public void OnStandUp()
        {
            SetControls(SeatAction.None);
            if (null != _top_up_obj)
                _top_up_obj.gameObject.SetActive(false);

            _inPlay.SetActive(false);
            _noPlay.SetActive(true);
        }

        /// <summary>
        /// The button is found by name directly under this object and is shown only while the
        /// player holds a seat here.
        /// </summary>
        void RefreshEmoticon(HoldemTableViewModel table)
        {
            bool hasMySeat = table.HasMySeat();
            Transform tr = this.gameObject.transform.Find("EmoticonButton");
            if (tr != null)
                tr.gameObject.SetActive(hasMySeat);
        }

        /// <summary>
        /// Follows the LeftBottom/HandHistoryButton path, and does nothing if either level is
        /// missing.
        /// </summary>
        void RefreshHandHistoryButton(HoldemTableViewModel table)
        {
            bool hasMySeat = table.HasMySeat();
            Transform tr = this.gameObject.transform.Find("LeftBottom");
            if (tr != null)
            {
                tr = tr.Find("HandHistoryButton");
                if (tr != null)
                    tr.gameObject.SetActive(hasMySeat);
            }
        }

        public void OnEnterShowDown()
        {
            SetControls(SeatAction.None);
        }

        /// <summary>
        /// Hides the action bar directly rather than through SetControls, so reserve buttons and
        /// the time bank are left untouched.
        /// </summary>
        public void ClearStageEnd()
        {
            _actionControls.gameObject.SetActive(false);
            ShowShowCardButton(false);
        }

        /// <summary>
        /// Keeps the WaitForBB toggle's current visibility, updates its check, and writes the value
        /// into the cached WaitBB info so a later DisplayWaitForBB shows the same state. Other
        /// flags are ignored.
        /// </summary>
        public void SetToggle(SeatFlag flag, bool isCheck)
        {
            switch (flag)
            {
                case SeatFlag.WaitForBB:
                    {
                        EnableWaitForBBButton(_buttonWaitForBB.gameObject.activeSelf, isCheck);

                        HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                        if (null != table)
                        {
                            PokerPackets3.P_Wait_for_BB_INFO waitInfo = table.Model.WaitBB;
                            if (null != waitInfo)
                                waitInfo.wait_for_bb = isCheck;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// On non-desktop clients, the click is forwarded to CheckButtonEffectEx before its state
        /// is read; on desktop, GGCheckBox is read as it is. The state is sent to the server. In
        /// this class, only SetToggle updates the cached WaitBB info.
        /// </summary>
        public void OnClickWaitForBB()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            if (!AppEnvironment.IsDesktopGameClient())
            {
                CheckButtonEffectEx checkBox = _buttonWaitForBB.GetComponent<CheckButtonEffectEx>();
                checkBox.OnClick();
            }

            bool isCheck = false;
            if (AppEnvironment.IsDesktopGameClient())
            {
                GGCheckBox checkBox = _buttonWaitForBB.GetComponent<GGCheckBox>();
                isCheck = checkBox.IsCheck();
            }
            else
            {
                CheckButtonEffectEx checkBox = _buttonWaitForBB.GetComponent<CheckButtonEffectEx>();
                isCheck = checkBox.IsCheck();
            }
            NetworkHub.Sender.ChangeUserOption(_gcKey, SeatFlag.WaitForBB, isCheck);

        }

        /// <summary>
        /// Asks the server to add the player to this table's waiting list.
        /// </summary>
        public void OnClick_WaitListAdd()
        {
            NetworkHub.Sender.AddWaitList(_gcKey);
        }

        /// <summary>
        /// Asks the server to remove the player from this table's waiting list.
        /// </summary>
        public void OnClick_WaitListCancle()
        {
            NetworkHub.Sender.CancelWaitList(_gcKey);
        }

        /// <summary>
        /// The button is hidden before the table lookup, so it disappears even when the table is
        /// gone. After that, the table's sit-out-next-BB flag is cleared.
        /// </summary>
        public void OnClickComeback()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            HideComebackButton();

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (null == table)
                return;

            table.SetSitOutNextBB(false);

        }

    }
}
