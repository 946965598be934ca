/*
 * Drives which action widgets a poker table shows (fold, check, call, the right-hand presets, two
 * raise controls and a keypad) from a server select command. Set reads the command's button bit
 * flags into an ordered array and hides everything. SetupButton then fills one widget slot per
 * array index, finding the table through the input controller's key. The mode methods either force
 * a fixed visibility pattern when enabled, or rebuild the layout from the table's current
 * SelectCmd when disabled. SetInputController must run before any method that reads
 * _inputController, and the last game key is kept in _gc_key for focus calls and popup cleanup.
 */
using UnityEngine;


namespace RALVEREL
{
    /// <summary>
    /// Action event controller <br >
    /// 액션 이벤트 컨트롤러
    /// </summary>
    public class ActionControls : MonoBehaviour
    {
        /// <summary>
        /// Ordered levels with low set explicitly to 0, so medium is 1 and high is 2.
        /// </summary>
        public enum PriorityLevel
        {
            low = 0,
            medium,
            high
        }

        /// <summary>
        /// Supplied through SetInputController; its GetGCKey is how SetupButton and the mode
        /// toggles find the table, so it must be set before those run.
        /// </summary>
        NHPLOInputController _inputController;


        /// <summary>
        /// Serialized references assigned in the Unity inspector; the fold, check, call and right
        /// widgets are used without null checks, while every use of the two raise controls and the
        /// keypad is null-guarded.
        /// </summary>
        [SerializeField]
        ActionButton _btnFold;
        [SerializeField]
        ActionButton _btnCheck;
        [SerializeField]
        ActionButton _btnCall;
        [SerializeField]
        PreciseControls _btnRight;
        [SerializeField]
        RaiseControls _raiseControls;
        [SerializeField]
        RaiseControls_PC _raiseControls_pc;
        [SerializeField]
        KeyPadController _ctrlKeypad;

        /// <summary>
        /// Chooses the minimum amount for the keypad: a bet uses the command's betChip, a raise or
        /// all-in raise uses raiseChip, and any other flag yields 0.
        /// </summary>
        public long GetMinMoney(CoButtonFlags btnFlags, PokerPackets3.P_Select_CMD selectCmd)
        {
            if (CoButtonFlags.CO_BTN_BET == btnFlags)
            {
                return selectCmd.rSelect.betChip;
            }
            else if (CoButtonFlags.CO_BTN_RAISE == btnFlags || CoButtonFlags.CO_BTN_ALLIN_RAISE == btnFlags)
            {
                return selectCmd.rSelect.raiseChip;
            }
            return 0;
        }

        /// <summary>
        /// Game key of the table last configured; -1 means none yet, which lets OnDisable skip the
        /// raise-popup lookup. Set and SetupButton overwrite it, and the open and close methods use
        /// it for focus calls.
        /// </summary>
        long _gc_key = -1;

        #region ────────[ ACTION CONTROLS ]────────

        /// <summary>
        /// Set button action flag (inactive, all in, call, raise) <br >
        /// 버튼 액션 플래그 설정 (깜빡이지 않음, 올인, 콜, 레이즈)
        /// </summary>
        /// <param name="selectCmd">Action Data</param>
        public void Set(long gcKey, PokerPackets3.P_Select_CMD selectCmd)
        {
            // Stored first so later focus and popup-closing calls target this table even if a
            // slot's setup returns early.
            _gc_key = gcKey;

            int btnCnt = 0;
            // Flags are appended in a fixed order (fold, check, call, bet, raise, all-in, all-in
            // raise), so the array index, not the flag, decides which widget slot SetupButton
            // fills; for example fold, call and raise flags give [FOLD, CALL, RAISE] with a count
            // of 3.
            CoButtonFlags[] btnArr = new CoButtonFlags[3];
            // Everything is hidden before anything is re-shown, so widgets from a previous command
            // do not linger, and a command matching no flag leaves the bar empty.
            hideAllButtons();
            // Each test casts btnFlags to uint and checks one mask with NumberFormatting.HasFlags;
            // a passing test writes at btnCnt and then increments it.
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 1024))
            {      // 폴드
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_FOLD;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 64))
            {     // 체크
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_CHECK;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 256))
            {     // 콜
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_CALL;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 128))
            {     // 벳
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_BET;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 512))
            {     // 레이즈
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_RAISE;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 2048))
            {    // 올인
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_ALLIN;
            }
            if (NumberFormatting.HasFlags((uint)selectCmd.rSelect.btnFlags, 4096))
            {    // 올인 레이즈
                btnArr[btnCnt++] = CoButtonFlags.CO_BTN_ALLIN_RAISE;
            }

            // The raise controls get the input controller on every Set, even when they end up
            // hidden.
            if (null != _raiseControls)
            {
                _raiseControls.SetInputController(_inputController);
            }
            if (null != _raiseControls_pc)
            {
                _raiseControls_pc.SetInputController(_inputController);
            }

            // 액션 버튼 갯수에 따른 배치방법 결정
            if (0 < btnCnt)
            {
                // Only two or three collected buttons produce a layout; with two, slot 2 (raise
                // area, right presets and keypad) stays hidden, and with zero or one nothing is
                // shown.
                if (2 == btnCnt)
                {
                    SetupButton(gcKey, selectCmd, btnArr, 0);
                    SetupButton(gcKey, selectCmd, btnArr, 1);
                }
                else if (3 == btnCnt)
                {
                    SetupButton(gcKey, selectCmd, btnArr, 0);
                    SetupButton(gcKey, selectCmd, btnArr, 1);
                    SetupButton(gcKey, selectCmd, btnArr, 2);
                }
            }
        }

        /// <summary>
        /// Shows the table's pending select command, or hides everything when the table has none;
        /// Refresh and ApplyContext run exactly the same steps.
        /// </summary>
        public void ApplySelection(HoldemTableViewModel table)
        {
            PokerPackets3.P_Select_CMD selectCmd = table.SelectCmd;
            if (null != selectCmd)
            {
                Set(table.GCKey, selectCmd);
            }
            else
            {
                hideAllButtons();
            }
        }

        /// <summary>
        /// Refresh button action flag (inactive, all in, call, raise) <br >
        /// 버튼 액션 플래그 새로고침 (깜빡이지 않음, 올인, 콜, 레이즈)
        /// </summary>
        public void Refresh(HoldemTableViewModel table)
        {
            // Same body as ApplySelection; ShowKeypadController and ShowRaiseController call it
            // when their panel is closed.
            PokerPackets3.P_Select_CMD selectCmd = table.SelectCmd;
            if (null != selectCmd)
            {
                Set(table.GCKey, selectCmd);
            }
            else
            {
                hideAllButtons();
            }
        }

        /// <summary>
        /// When enabled, forces fold, call, the right presets and the keypad visible with check
        /// hidden, leaving the raise controls as they are; when disabled, rebuilds from the table's
        /// command and falls back to check-only instead of hiding.
        /// </summary>
        public void SetNormalMode(bool enabale)
        {
            if (enabale)
            {
                _btnFold.gameObject.SetActive(true);
                _btnCheck.gameObject.SetActive(false);
                _btnCall.gameObject.SetActive(true);
                _btnRight.gameObject.SetActive(true);
                if (null != _ctrlKeypad)
                {
                    _ctrlKeypad.gameObject.SetActive(true);
                }
            }
            else
            {
                // The table is found by the input controller's key, not _gc_key; if none matches,
                // the current widgets are left as they are.
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }

                ApplyContextOrCheck(p);
            }
        }

        #endregion ----/ ACTION CONTROLS /----

        /// <summary>
        /// Deactivating an active object triggers OnDisable, which closes any raise popup for
        /// _gc_key; passing bAnim false also asks TableFocusController to focus a waiting table by
        /// this key.
        /// </summary>
        public void CloseControls(bool bAnim = true)
        {
            gameObject.SetActive(false);
            if (false == bAnim)
            {
                Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gc_key);
            }
        }

        /// <summary>
        /// Showing the keypad hides the four buttons and both raise controls; hiding it restores
        /// the layout through Refresh, so nothing is shown when the table has no command. Without a
        /// keypad the method does nothing.
        /// </summary>
        public void ShowKeypadController(bool bShow)
        {
            if (null == _ctrlKeypad) { return; }

            _ctrlKeypad.ShowKeyPad(bShow);
            if (bShow)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(false);
                _btnCall.gameObject.SetActive(false);
                _btnRight.gameObject.SetActive(false);
                if (null != _raiseControls)
                {
                    _raiseControls.gameObject.SetActive(false);
                }
                if (null != _raiseControls_pc)
                {
                    _raiseControls_pc.gameObject.SetActive(false);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }
                Refresh(p);
            }
        }

        /// <summary>
        /// Activates the controls; with bAnim false it also focuses this table by _gc_key.
        /// ShowControls does the same.
        /// </summary>
        public void OpenControls(bool bAnim = true)
        {
            gameObject.SetActive(true);
            if (false == bAnim)
            {
                Singleton2<TableFocusController>.Instance.FocusTableById(_gc_key);
            }
        }

        /// <summary>
        /// Button callback that forwards straight to ShowKeypadController.
        /// </summary>
        public void OnClickKeypadButton(bool show)
        {
            ShowKeypadController(show);
        }
        #region ────────[ ACTION BUTTON - KEYPAD ]────────
        /// <summary>
        /// Enabled shows check, call and the right presets with fold and keypad hidden; disabled
        /// restores via ApplySelection, which hides all if there is no command.
        /// </summary>
        public void SetCheckMode(bool enable)
        {
            if (enable)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(true);
                _btnCall.gameObject.SetActive(true);
                _btnRight.gameObject.SetActive(true);
                if (null != _ctrlKeypad)
                {
                    _ctrlKeypad.gameObject.SetActive(false);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }

                ApplySelection(p);
            }
        }
        #endregion ----/ ACTION BUTTON - KEYPAD /----

        /// <summary>
        /// Unity calls this when the object or a parent is deactivated; a raise popup opened for
        /// this table is closed so it does not outlive the controls.
        /// </summary>
        void OnDisable()
        {
            // Close Raise popup
            if (-1 != _gc_key)
            {
                // The popup is looked up by type and game key, so only the popup belonging to this
                // table is closed.
                BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameRaise, _gc_key);
                if (null != popup)
                {
                    popup.OnClickClose();
                }
            }
        }

        /// <summary>
        /// Set button action flag (inactive, all in, call, raise) <br >
        /// 버튼 액션 플래그 설정 (깜빡이지 않음, 올인, 콜, 레이즈)
        /// </summary>
        /// <param name="selectCmd">Action Data</param>
        void SetupButton(long gcKey, PokerPackets3.P_Select_CMD selectCmd, CoButtonFlags[] allBtns, int btnIndex)
        {
            // Rewritten for each slot with the same key Set already stored.
            _gc_key = gcKey;

            // The table comes from the input controller's key rather than the gcKey argument; if
            // no table matches, this slot stays hidden.
            HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (null == p)
            {
                return;
            }
            int clubNo = p.ClubNo;

            // btnIndex is the slot position from Set, not a flag; allBtns[btnIndex] tells which
            // action landed in that slot.
            switch (btnIndex)
            {
                // Slot 0 always uses the fold widget, whatever flag sits at index 0.
                case 0://FOLD
                    {
                        _btnFold.gameObject.SetActive(true);
                        _btnFold.SetButton(PokerGameExtensions.IsTournamentOrSng(p.SiNo), gcKey, clubNo, selectCmd, btnIndex, allBtns, _inputController);
                    }
                    break;
                case 1://CHECK OR CALL
                    {
                        // Desktop clients always put slot 1 on the check widget, leaving the call
                        // widget for slot 2; other clients pick check or call from the flag at
                        // index 1.
                        if (AppEnvironment.IsDesktopGameClient())
                        {
                            _btnCheck.gameObject.SetActive(true);
                            _btnCheck.SetButton(PokerGameExtensions.IsTournamentOrSng(p.SiNo), gcKey, clubNo, selectCmd, btnIndex, allBtns, _inputController);
                        }
                        else
                        {
                            if (CoButtonFlags.CO_BTN_CHECK == allBtns[btnIndex])
                            {
                                _btnCheck.gameObject.SetActive(true);
                                _btnCheck.SetButton(PokerGameExtensions.IsTournamentOrSng(p.SiNo), gcKey, clubNo, selectCmd, btnIndex, allBtns, _inputController);
                            }
                            else
                            {
                                _btnCall.gameObject.SetActive(true);
                                _btnCall.SetButton(PokerGameExtensions.IsTournamentOrSng(p.SiNo), gcKey, clubNo, selectCmd, btnIndex, allBtns, _inputController);
                            }
                        }
                    }
                    break;
                case 2://RAISE OR BET OR ALLIN OR ALLIN_RAISE
                    {
                        if (AppEnvironment.IsDesktopGameClient())
                        {
                            // On desktop the call widget is reused for the slot-2 action and
                            // receives false plus allinCallChip.
                            _btnCall.gameObject.SetActive(true);

                            // Zero unless slot 2 holds an all-in raise, in which case the
                            // command's raiseChip is passed; for example raiseChip 5000 gives
                            // allinCallChip 5000.
                            long allinCallChip = 0;
                            if (allBtns[btnIndex] == CoButtonFlags.CO_BTN_ALLIN_RAISE)
                            {
                                allinCallChip = selectCmd.rSelect.raiseChip;
                            }
                            _btnCall.SetButton(PokerGameExtensions.IsTournamentOrSng(p.SiNo), gcKey, clubNo, selectCmd, btnIndex, allBtns, _inputController, false, allinCallChip);
                        }

                        _btnRight.gameObject.SetActive(true);
                        // The right presets use SetMultiBB only when the table is in
                        // CO_STATE_BET_FIRST and is_raise_of_preflop is false; any other state, or
                        // a preflop raise, takes SetMultiPot.
                        if (!selectCmd.is_raise_of_preflop && TableState.CO_STATE_BET_FIRST == p.TableState)
                        {
                            _btnRight.SetMultiBB(gcKey, PokerGameExtensions.IsTournamentOrSng(p.SiNo), p.ClubNo, p.SiNo, btnIndex, allBtns, selectCmd, p.BB, _inputController);
                        }
                        else
                        {
                            _btnRight.SetMultiPot(gcKey, PokerGameExtensions.IsTournamentOrSng(p.SiNo), p.ClubNo, p.SiNo, btnIndex, allBtns, selectCmd, p.BB, _inputController);
                        }

                        // The raise controls and keypad appear only when there is room above the
                        // top stake: maxRaiseChip 1000 with topStakes 400 gives 600, so they show;
                        // equal values give 0 and they are hidden.
                        bool isShowController = 0 < (selectCmd.rSelect.maxRaiseChip - selectCmd.topStakes) ? true : false;
                        // Data is set only when the controls will be shown; when hidden they keep
                        // whatever an earlier command gave them.
                        if (isShowController)
                        {
                            if (null != _raiseControls)
                            {
                                _raiseControls.SetControl(p.GCKey, PokerGameExtensions.IsTournamentOrSng(p.SiNo), clubNo, p.SB, p.BB, allBtns[btnIndex], selectCmd);
                            }
                            if (null != _raiseControls_pc)
                            {
                                _raiseControls_pc.SetControl(p.GCKey, PokerGameExtensions.IsTournamentOrSng(p.SiNo), clubNo, p.SB, p.BB, allBtns[btnIndex], selectCmd);
                            }
                        }

                        if (null != _raiseControls)
                        {
                            _raiseControls.gameObject.SetActive(isShowController);
                        }
                        if (null != _raiseControls_pc)
                        {
                            _raiseControls_pc.gameObject.SetActive(isShowController);
                        }
                        if (null != _ctrlKeypad)
                        {
                            if (isShowController)
                            {
                                // With the chips-in-BB option on, min and max go through
                                // ComputeFillRatio against the big blind, are multiplied by the
                                // USD club-chip scale and truncated to long; otherwise raw chip
                                // amounts go to the keypad.
                                if (Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
                                {
                                    long minChip = (long)(NumberFormatting.GetChipScale(ItemKind.club_chip, CurrencyCode.USD) * NumberFormatting.ComputeFillRatio(p.BB, GetMinMoney(allBtns[btnIndex], selectCmd)));
                                    long maxChip = (long)(NumberFormatting.GetChipScale(ItemKind.club_chip, CurrencyCode.USD) * NumberFormatting.ComputeFillRatio(p.BB, selectCmd.rSelect.maxRaiseChip));
                                    _ctrlKeypad.SetData(gcKey, p.ClubNo, PokerGameExtensions.IsTournamentOrSng(p.SiNo), allBtns[btnIndex], p.BB, minChip, maxChip, _inputController);
                                }
                                else
                                {
                                    _ctrlKeypad.SetData(gcKey, p.ClubNo, PokerGameExtensions.IsTournamentOrSng(p.SiNo), allBtns[btnIndex], p.BB, GetMinMoney(allBtns[btnIndex], selectCmd), selectCmd.rSelect.maxRaiseChip, _inputController);
                                }
                                // The keypad panel starts collapsed even though its object is
                                // activated just below.
                                _ctrlKeypad.ShowKeyPad(false);
                            }
                            _ctrlKeypad.gameObject.SetActive(isShowController);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Showing keeps check, call and the touch raise control visible while hiding fold, the
        /// right presets and the PC raise control; hiding falls back to ApplyContextOrCheck, so a
        /// missing command shows check only.
        /// </summary>
        public void SetKeypadState(bool show)
        {
            if (null == _ctrlKeypad) { return; }

            _ctrlKeypad.ShowKeyPad(show);
            if (show)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(true);
                _btnCall.gameObject.SetActive(true);
                _btnRight.gameObject.SetActive(false);
                if (null != _raiseControls)
                {
                    _raiseControls.gameObject.SetActive(true);
                }
                if (null != _raiseControls_pc)
                {
                    _raiseControls_pc.gameObject.SetActive(false);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }
                ApplyContextOrCheck(p);
            }
        }

        /// <summary>
        /// Enabled leaves only the right presets and keypad, with the raise controls untouched;
        /// disabled rebuilds via ApplyContext, hiding all when no command exists.
        /// </summary>
        public void SetRaiseOnlyMode(bool enable)
        {
            if (enable)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(false);
                _btnCall.gameObject.SetActive(false);
                _btnRight.gameObject.SetActive(true);
                if (null != _ctrlKeypad)
                {
                    _ctrlKeypad.gameObject.SetActive(true);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }

                ApplyContext(p);
            }
        }

        /// <summary>
        /// Fallback for a table with no select command: only check, the touch raise control and the
        /// keypad are shown.
        /// </summary>
        public void ShowCheckOnly()
        {
            _btnFold.gameObject.SetActive(false);
            _btnCheck.gameObject.SetActive(true);
            _btnCall.gameObject.SetActive(false);
            _btnRight.gameObject.SetActive(false);
            if (null != _raiseControls)
            {
                _raiseControls.gameObject.SetActive(true);
            }
            if (null != _raiseControls_pc)
            {
                _raiseControls_pc.gameObject.SetActive(false);
            }
            if (null != _ctrlKeypad)
            {
                _ctrlKeypad.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Initialize control 모든 버튼 숨김
        /// </summary>
        public void hideAllButtons()
        {
            // Resets every widget this class manages; Set calls it first so each layout starts
            // from nothing.
            _btnFold.gameObject.SetActive(false);
            _btnCheck.gameObject.SetActive(false);
            _btnCall.gameObject.SetActive(false);
            _btnRight.gameObject.SetActive(false);
            if (null != _raiseControls)
            {
                _raiseControls.gameObject.SetActive(false);
            }
            if (null != _raiseControls_pc)
            {
                _raiseControls_pc.gameObject.SetActive(false);
            }
            if (null != _ctrlKeypad)
            {
                _ctrlKeypad.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Set input controller
        /// </summary>
        /// <param name="inputController">NHPLOInputController.</param>
        public void SetInputController(NHPLOInputController inputController)
        {
            // Only stores the reference; the raise controls receive it on the next Set.
            this._inputController = inputController;
        }

        #region ────────[ ACTION BUTTON - BET or RAISE ]────────
        /// <summary>
        /// Same steps as ApplySelection; SetRaiseOnlyMode and SetRaiseKeypadMode call it when
        /// switching back.
        /// </summary>
        public void ApplyContext(HoldemTableViewModel table)
        {
            PokerPackets3.P_Select_CMD selectCmd = table.SelectCmd;
            if (null != selectCmd)
            {
                Set(table.GCKey, selectCmd);
            }
            else
            {
                hideAllButtons();
            }
        }

        /// <summary>
        /// Showing hides the four buttons and the keypad but leaves the raise controls as they are;
        /// hiding restores via Refresh.
        /// </summary>
        public void ShowRaiseController(bool show)
        {
            if (show)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(false);
                _btnCall.gameObject.SetActive(false);
                _btnRight.gameObject.SetActive(false);
                if (null != _ctrlKeypad)
                {
                    _ctrlKeypad.gameObject.SetActive(false);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }
                Refresh(p);
            }
        }

        /// <summary>
        /// Same behaviour as CloseControls.
        /// </summary>
        public void HideActionControls(bool bAnim = true)
        {
            gameObject.SetActive(false);
            if (false == bAnim)
            {
                Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gc_key);
            }
        }

        /// <summary>
        /// Showing displays check, the right presets and both raise controls alongside the keypad,
        /// hiding fold and call; hiding restores via ApplyContext. Without a keypad nothing
        /// changes.
        /// </summary>
        public void SetRaiseKeypadMode(bool show)
        {
            if (null == _ctrlKeypad) { return; }

            _ctrlKeypad.ShowKeyPad(show);
            if (show)
            {
                _btnFold.gameObject.SetActive(false);
                _btnCheck.gameObject.SetActive(true);
                _btnCall.gameObject.SetActive(false);
                _btnRight.gameObject.SetActive(true);
                if (null != _raiseControls)
                {
                    _raiseControls.gameObject.SetActive(true);
                }
                if (null != _raiseControls_pc)
                {
                    _raiseControls_pc.gameObject.SetActive(true);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }
                ApplyContext(p);
            }
        }

        /// <summary>
        /// Enabled shows all four buttons and hides the keypad; disabled restores via
        /// ApplySelection.
        /// </summary>
        public void SetAllButtonsMode(bool enable)
        {
            if (enable)
            {
                _btnFold.gameObject.SetActive(true);
                _btnCheck.gameObject.SetActive(true);
                _btnCall.gameObject.SetActive(true);
                _btnRight.gameObject.SetActive(true);
                if (null != _ctrlKeypad)
                {
                    _ctrlKeypad.gameObject.SetActive(false);
                }
            }
            else
            {
                HoldemTableViewModel p = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
                if (null == p) { return; }

                ApplySelection(p);
            }
        }

        public void ShowControls(bool bAnim = true)
        {
            gameObject.SetActive(true);
            if (false == bAnim)
            {
                Singleton2<TableFocusController>.Instance.FocusTableById(_gc_key);
            }
        }

        /// <summary>
        /// Like ApplySelection, but falls back to ShowCheckOnly instead of hiding everything when
        /// the table has no command.
        /// </summary>
        public void ApplyContextOrCheck(HoldemTableViewModel table)
        {
            PokerPackets3.P_Select_CMD selectCmd = table.SelectCmd;
            if (null != selectCmd)
            {
                Set(table.GCKey, selectCmd);
            }
            else
            {
                ShowCheckOnly();
            }
        }


        #endregion ----/ ACTION BUTTON - BET or RAISE /----
    }
}
