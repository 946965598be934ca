/*
 * Drives one poker-table action button: it turns a pending select command into a labelled button
 * and, when clicked, into a network action. SetButton must run first, because it records the table
 * key, which action this slot performs (taken from the offered-buttons array), the chip amount and
 * whether a check is available. It then calls RefreshLabels, which writes the action caption,
 * percent text and background sprite, and RefreshBetBalance, which formats the amount against the
 * table's big blind. A click goes through ExecuteAction to SendActionSelect, which sends the
 * choice and clears the table's SelectCmd, so a second click on the same decision sends nothing.
 * Slider moves reach the button through SetMoney, and while the button is enabled it redraws its
 * amount on the DisplayChipBB signal.
 */
using DG.Tweening;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ActionButton : MonoBehaviour
    {
        /// <summary>
        /// Caption holding the action word inside a color tag; every write checks IsValid first, so
        /// the field may be left unassigned.
        /// </summary>
        [SerializeField] private Text _textAction;
        /// <summary>
        /// Shows the formatted chip amount for bet, call, raise and all-in states and is hidden for
        /// all others.
        /// </summary>
        [SerializeField] private Text _textBetBalance;
        /// <summary>
        /// Percent text for bet, raise and all-in states, filled by the formatter given to
        /// SetButton or by the max label when _max_bet_set is true.
        /// </summary>
        [SerializeField] private Text _textPercent = null;
        /// <summary>
        /// Receives the current amount when OnClickFreeSize is pressed; may be null.
        /// </summary>
        [SerializeField] private RaiseControls_PC _raise_controls;
        /// <summary>
        /// Key used on every send and refresh to look up the owning HoldemTableViewModel through
        /// TableManager.
        /// </summary>
        long _gcKey;
        bool _isTour;
        /// <summary>
        /// Passed on to number formatting; stays -1 until SetButton runs.
        /// </summary>
        int _club_no = -1;
        /// <summary>
        /// Amount sent with bet, call, raise and all-in; chosen by SetButton and overwritten by
        /// SetMoney.
        /// </summary>
        long _money;
        NHPLOInputController _inputController;
        /// <summary>
        /// Position of this button in the offered-buttons array; with an all-in state, index 1 is
        /// treated as the call-sized all-in (amount from betChip, caption "call").
        /// </summary>
        int _btnIdx = -1;
        /// <summary>
        /// Action this button performs, copied from buttons[_btnIdx] in SetButton; both
        /// ExecuteAction and the label code branch on it.
        /// </summary>
        CoButtonFlags _buttonState;
        /// <summary>
        /// Reset to Normal by each SetButton and switched to Slider by SetMoney(..., true); only
        /// bet and raise send this mode, and every other action sends Normal.
        /// </summary>
        ActionButtonMode _raise_action = ActionButtonMode.Normal;
        /// <summary>
        /// True when the offered buttons include a check; it turns the fold button into check-fold,
        /// which sends CO_BTN_CHECK with amount 0 instead of a fold.
        /// </summary>
        bool _check_fold_yn = false;
        /// <summary>
        /// When true, bet, raise and all-in keep their normal caption, show the max label as
        /// percent text and use the max-raise background sprite.
        /// </summary>
        bool _max_bet_set = false;
        public ActionButton()
        {
        }

        /// <summary>
        /// Background whose sprite switches between the plain raise art and the max-raise art,
        /// depending on _max_bet_set.
        /// </summary>
        [SerializeField] private Image _max_bg_image = null;


        /// <summary>
        /// Maps _buttonState to a SendActionSelect call. enableControls becomes false only when a
        /// send succeeds, so if the table or its SelectCmd is gone the controls stay enabled.
        /// Blind, post, bring-in, dead, muck, sit-out and wait states send nothing.
        /// </summary>
        private void ExecuteAction()
        {
            bool enableControls = true;
            switch (_buttonState)
            {
                case CoButtonFlags.CO_BTN_ANTE:
                case CoButtonFlags.CO_BTN_SMALL:
                case CoButtonFlags.CO_BTN_BIG:
                case CoButtonFlags.CO_BTN_POST:
                case CoButtonFlags.CO_BTN_BRINGIN:
                case CoButtonFlags.CO_BTN_DEAD:
                    break;
                case CoButtonFlags.CO_BTN_CHECK:
                    if (SendActionSelect(ActionButtonMode.Normal, CoButtonFlags.CO_BTN_CHECK, 0))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_BET:
                    Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
                    // Bet and raise pass _raise_action, so an amount chosen on the slider is
                    // reported in Slider mode.
                    if (SendActionSelect(_raise_action, CoButtonFlags.CO_BTN_BET, _money))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_CALL:
                    if (SendActionSelect(ActionButtonMode.Normal, CoButtonFlags.CO_BTN_CALL, _money))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_RAISE:
                    Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
                    if (SendActionSelect(this._raise_action, CoButtonFlags.CO_BTN_RAISE, _money))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_FOLD:
                    // Example: buttons {FOLD, CHECK, BET} give _check_fold_yn true, so pressing
                    // this fold button sends CO_BTN_CHECK with amount 0. Without a check among the
                    // offered buttons it sends a real fold.
                    if (SendActionSelect(ActionButtonMode.Normal, ((!_check_fold_yn) ? CoButtonFlags.CO_BTN_FOLD : CoButtonFlags.CO_BTN_CHECK), 0))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_ALLIN:
                    if (SendActionSelect(ActionButtonMode.Normal, CoButtonFlags.CO_BTN_ALLIN, _money))
                    {
                        enableControls = false;
                    }
                    break;
                case CoButtonFlags.CO_BTN_ALLIN_RAISE:

                    if (SendActionSelect(ActionButtonMode.Normal, CoButtonFlags.CO_BTN_ALLIN_RAISE, _money)) { enableControls = false; }
                    break;
                case CoButtonFlags.CO_BTN_YOULOSTMUCK:
                case CoButtonFlags.CO_BTN_YOUWONDONTSHOW:
                case CoButtonFlags.CO_BTN_SITOUT:
                case CoButtonFlags.CO_BTN_WAITFORBB:
                    break;
                default:
                    break;
            }

            // Controls go to SeatAction.None in every case; the flag disables them only after a
            // successful send.
            if (UnityExtensions.IsValid(_inputController))
            {
                _inputController.SetControls(SeatAction.None, enableControls);
            }
        }

        /// <summary>
        /// Sends no action; it only shows this button's amount in the raise controls and leaves
        /// _money as it is.
        /// </summary>
        public void OnClickFreeSize()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);

            if (null != _raise_controls)
            {
                _raise_controls.DisplayAmount(_money, false);
            }
        }

        /// <summary>
        /// Entry point for a UI click: it plays the click sound, then runs ExecuteAction on the
        /// state stored by the last SetButton.
        /// </summary>
        public void OnClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            ExecuteAction();
        }

        /// <summary>
        /// Unsubscribes on disable, so a hidden button does not redraw its amount when the chip
        /// display mode changes.
        /// </summary>
        private void OnDisable()
        {
            RegisterDisplayChip(false);
        }

        /// <summary>
        /// Subscribes again on enable; each enable is paired with one disable, so the handler is
        /// registered only once at a time.
        /// </summary>
        private void OnEnable()
        {
            RegisterDisplayChip(true);
        }

        /// <summary>
        /// Returns without touching any state when selectCmd is null, so the button keeps its
        /// previous setup. buttonIndex must be a valid index into buttons. Amount rule: call takes
        /// betChip; an all-in at index 1 takes betChip; any other all-in and every other state
        /// takes the money argument. Example: with betChip 500 and money 2000, an all-in at index 1
        /// gets 500 and one at index 2 gets 2000.
        /// </summary>
        public void SetButton(bool isTour, long gcKey, int clubNo, PokerPackets3.P_Select_CMD selectCmd, int buttonIndex, CoButtonFlags[] buttons, NHPLOInputController inputController, bool isMaxBet = false, long money = 0L, ITextFormatter formatter = null, bool maxBetSet = false)
        {
            if (selectCmd == null)
            {
                return;
            }

            _gcKey = gcKey;
            _isTour = isTour;
            _club_no = clubNo;
            _btnIdx = buttonIndex;
            _max_bet_set = maxBetSet;
            // Clears the slider mode, so a slider move made on an earlier decision is not carried
            // into this one.
            _raise_action = ActionButtonMode.Normal;

            if(buttons[buttonIndex] == CoButtonFlags.CO_BTN_CALL)
            {
                _money = selectCmd.rSelect.betChip;
            }
            else if(buttons[buttonIndex] == CoButtonFlags.CO_BTN_ALLIN || buttons[buttonIndex] == CoButtonFlags.CO_BTN_ALLIN_RAISE)
            {
                _money = (1 == buttonIndex) ? selectCmd.rSelect.betChip : money;
            }
            else
            {
                _money = money;
            }

            _inputController = inputController;
            _buttonState = buttons[buttonIndex];

            // Looks at the whole offered set, not just this slot, because the fold button's
            // behaviour depends on whether a check is offered elsewhere.
            _check_fold_yn = HasCheckButton(buttons);

            // formatter must be non-null when the state is bet, raise or a non-index-1 all-in and
            // maxBetSet is false, because the percent text is built from it.
            RefreshLabels(isMaxBet, selectCmd.curBets, formatter);
        }

        /// <summary>
        /// Linear scan of the offered buttons; an empty array gives false, so fold stays a plain
        /// fold.
        /// </summary>
        private bool HasCheckButton(CoButtonFlags[] buttons)
        {
            for (int i = 0; i < buttons.Length; ++i)
            {
                if (CoButtonFlags.CO_BTN_CHECK == buttons[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends only when the table is found and still has a pending SelectCmd. It sends the
        /// table's CmdState, the mode, the button code, the amount and the used timebank seconds,
        /// then nulls SelectCmd so the same decision cannot be answered twice. Returns false
        /// without sending otherwise.
        /// </summary>
        public bool SendActionSelect(ActionButtonMode raiseAction, CoButtonFlags button, long amount = 0)
        {
            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if(null != table && null != table.SelectCmd)
            {
                // Only a real fold hides the HUD box; check-fold arrives here as CO_BTN_CHECK and
                // leaves the HUD visible.
                if(button == CoButtonFlags.CO_BTN_FOLD)
                {
                    table.SmartHUDMyBox.HideOnFold();
                }

                NetworkHub.Sender.SendSelect(_gcKey, (uint)table.CmdState, raiseAction, (uint)button, amount, table.GetUsedTimebankSecs());
                table.SelectCmd = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// With fromSlider false the mode is left unchanged, so after one slider move later
        /// programmatic amounts are still sent as Slider until the next SetButton.
        /// </summary>
        public void SetMoney(long money, bool fromSlider)
        {
            if (fromSlider)
            {
                _raise_action = ActionButtonMode.Slider;
            }

            _money = money;
            RefreshBetBalance();
        }

        /// <summary>
        /// Clears the text when the table is gone. For bet, call, raise and all-in it formats
        /// _money relative to table.BB with automatic blind mode; every branch makes the same call.
        /// Any other state hides the label.
        /// </summary>
        private void RefreshBetBalance()
        {
            if (null == _textBetBalance)
            {
                return;
            }

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (null == table)
            {
                _textBetBalance.text = null;
                return;
            }

            bool showBalance = true;
            if (_buttonState == CoButtonFlags.CO_BTN_BET)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, table.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if (_buttonState == CoButtonFlags.CO_BTN_CALL)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, table.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if (_buttonState == CoButtonFlags.CO_BTN_RAISE)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, table.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if (_buttonState == CoButtonFlags.CO_BTN_ALLIN || _buttonState == CoButtonFlags.CO_BTN_ALLIN_RAISE)
            {
                if (1 == _btnIdx)
                {
                    _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, table.BB, _money, _textBetBalance, true, BlindMode.Auto);
                }
                else
                {
                    _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, table.BB, _money, _textBetBalance, true, BlindMode.Auto);
                }
            }
            else
            {
                showBalance = false;
            }

            // Visibility is set on every refresh, so a button reused for a check or fold hides an
            // amount left over from an earlier state.
            _textBetBalance.gameObject.SetActive(showBalance);
        }

        /// <summary>
        /// Does nothing at all, not even the balance refresh, when the table is not found.
        /// Otherwise it refreshes the amount, then sets captions for the current state. States
        /// without a case, such as bring-in, keep their previous caption.
        /// </summary>
        private void RefreshLabels(bool isMaxBet, long curBets, ITextFormatter formatter)
        {
            if (null == Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey))
            {
                return;
            }

            RefreshBetBalance();
            switch (_buttonState)
            {
                case CoButtonFlags.CO_BTN_ANTE:
                case CoButtonFlags.CO_BTN_SMALL:
                case CoButtonFlags.CO_BTN_BIG:
                case CoButtonFlags.CO_BTN_POST:
                case CoButtonFlags.CO_BTN_DEAD:
                    break;
                case CoButtonFlags.CO_BTN_CHECK:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                NumberFormatting.AppendChipAmount(_isTour, _club_no, 0,
                                    Singleton2<LocalizationManager>.Instance.Translate("btn_action_check")));
                        }
                    }
                    break;
                case CoButtonFlags.CO_BTN_BET:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            // The max caption appears only when isMaxBet is true and _max_bet_set
                            // is false; in every other combination the normal "bet" wording is
                            // shown.
                            if (!isMaxBet)
                            {
                                _textAction.text =
                                    string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                        Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                            }
                            else
                            {
                                if (_max_bet_set)
                                {
                                    _textAction.text =
                                       string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                           Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                                }
                                else
                                {
                                    _textAction.text =
                                        string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_MAX,
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                                }
                            }
                        }

                        if (UnityExtensions.IsValid(_textPercent))
                        {
                            // With _max_bet_set the percent text is the max label and the
                            // formatter is not used at all.
                            _textPercent.text = _max_bet_set ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max") : formatter.FormatText(_textPercent, true, false);
                        }

                        if (UnityExtensions.IsValid(_max_bg_image))
                        {
                            // Both sprites come from the "Load" atlas, and the choice follows
                            // _max_bet_set alone, not isMaxBet.
                            _max_bg_image.sprite = _max_bet_set ? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_MaxRaiseInner") : FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_RaiseInner");
                        }

                    }
                    break;
                case CoButtonFlags.CO_BTN_CALL:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            _textAction.text =
                                string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                    Singleton2<LocalizationManager>.Instance.Translate("btn_action_call"));
                        }
                    }
                    break;
                case CoButtonFlags.CO_BTN_RAISE:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            // Same max rule as bet, but the normal wording is "raise to".
                            if (!isMaxBet)
                            {
                                _textAction.text =
                                    string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                        Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                            }
                            else
                            {
                                if (_max_bet_set)
                                {
                                    _textAction.text = string.Format("<color={0}>{1}</color>",
                                        ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                        Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                                }
                                else
                                {
                                    _textAction.text =
                                        string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_MAX,
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                                }
                            }
                        }

                        if (UnityExtensions.IsValid(_textPercent))
                        {
                            _textPercent.text = _max_bet_set ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max") : formatter.FormatText(_textPercent, true, false);
                        }

                        if (UnityExtensions.IsValid(_max_bg_image))
                        {
                            _max_bg_image.sprite = _max_bet_set ? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_MaxRaiseInner") : FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_RaiseInner");
                        }

                    }
                    break;
                case CoButtonFlags.CO_BTN_FOLD:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            string label = string.Empty;
                            // Uses the check-fold wording when a check was offered, which matches
                            // the CO_BTN_CHECK that ExecuteAction sends in that case.
                            if (!_check_fold_yn)
                            {
                                label = Singleton2<LocalizationManager>.Instance.Translate("btn_action_fold");
                            }
                            else
                            {
                                label = Singleton2<LocalizationManager>.Instance.Translate("btn_action_checkfold");
                            }

                            _textAction.text = string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL, NumberFormatting.AppendChipAmount(_isTour, _club_no, 0, label));
                        }
                    }
                    break;
                case CoButtonFlags.CO_BTN_ALLIN:
                case CoButtonFlags.CO_BTN_ALLIN_RAISE:
                    {
                        // The index-1 all-in is captioned "call" and leaves the case early, so its
                        // percent text and sprite keep whatever they held before.
                        if (1 == _btnIdx)
                        {
                            if (UnityExtensions.IsValid(_textAction))
                            {
                                _textAction.text =
                                    string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                        Singleton2<LocalizationManager>.Instance.Translate("btn_action_call"));
                            }
                            break;
                        }
                        else
                        {
                            // Chooses wording from the current bets: curBets 0 gives "bet", while
                            // a nonzero value such as 200 gives "raise to". In both cases isMaxBet
                            // with _max_bet_set false turns it into the max caption.
                            if (0 == curBets)
                            {
                                if (UnityExtensions.IsValid(_textAction))
                                {
                                    if (!isMaxBet)
                                    {
                                        _textAction.text = string.Format("<color={0}>{1}</color>",
                                            ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                                    }
                                    else
                                    {
                                        if (_max_bet_set)
                                        {
                                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                                Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                                        }
                                        else
                                        {
                                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                                ColorPalettes.Color.COLOR_BETTING_ACTION_MAX,
                                                Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (UnityExtensions.IsValid(_textAction))
                                {
                                    if (!isMaxBet)
                                    {
                                        _textAction.text = string.Format("<color={0}>{1}</color>",
                                            ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                            Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                                    }
                                    else
                                    {
                                        if (_max_bet_set)
                                        {
                                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL,
                                                Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                                        }
                                        else
                                        {
                                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                                ColorPalettes.Color.COLOR_BETTING_ACTION_MAX,
                                                Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                                        }
                                    }
                                }
                            }
                        }

                        // Reached only by all-in buttons that are not at index 1, because the
                        // index-1 path has already broken out of the case.
                        if (UnityExtensions.IsValid(_textPercent))
                        {
                            _textPercent.text = _max_bet_set ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max") : formatter.FormatText(_textPercent, true, false);
                        }

                        if (UnityExtensions.IsValid(_max_bg_image))
                        {
                            _max_bg_image.sprite = _max_bet_set ? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_MaxRaiseInner") : FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Btn_RaiseInner");
                        }

                    }
                    break;
                // These showdown captions use fixed English strings instead of localization keys.
                case CoButtonFlags.CO_BTN_SHOWCARDS:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            _textAction.text =
                                string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL, "Show Cards");
                        }
                    }
                    break;
                case CoButtonFlags.CO_BTN_YOULOSTMUCK:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            _textAction.text =
                                string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL, "Lost Muck");
                        }
                    }
                    break;
                case CoButtonFlags.CO_BTN_YOUWONDONTSHOW:
                    {
                        if (UnityExtensions.IsValid(_textAction))
                        {
                            _textAction.text =
                                string.Format("<color={0}>{1}</color>", ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL, "Don't Cards");
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Passing true adds OnDisplayChipChanged for DisplayChipBB and false removes it; OnEnable
        /// and OnDisable are its callers.
        /// </summary>
        private void RegisterDisplayChip(bool register)
        {
            EventRouter.Register(register, SignalNames.DisplayChipBB, OnDisplayChipChanged);
        }

        /// <summary>
        /// Ignores the signal value and re-reads the big blind from the table, so the amount is
        /// drawn in the current display mode.
        /// </summary>
        private void OnDisplayChipChanged(HSVariant2 value)
        {
            RefreshBetBalance();
        }
    }
}
