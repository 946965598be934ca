/*
 * Renders a poker action button in its disabled look and keeps its amount label current. SetButton
 * stores the table key, tournament flag, club number, slot index and max-bet flag, picks the chip
 * amount for that slot, then calls SetTextButton. SetTextButton refreshes the amount label and
 * writes the action caption, percent text and inner sprite for the button's state. While the
 * component is enabled it listens for the DisplayChipBB signal, which reformats the amount label
 * from the stored values against the table's current big blind. SendActionSelect sends a chosen
 * action to the server once per pending select command.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class DisableActionButton: MonoBehaviour
    {
        /// <summary>
        /// Key used to find this button's table through TableManager on every lookup here; set by
        /// SetButton.
        /// </summary>
        private long _gcKey = 0L;
        private bool _isTour = false;
        private int _club_no = -1;
        /// <summary>
        /// Slot index into the buttons array passed to SetButton. When the state is all-in, slot 1
        /// is handled as the call slot, both for the amount and for the caption.
        /// </summary>
        private int _btnIdx = -1;
        [SerializeField] 
        private Text _textAction;
        [SerializeField] 
        private Text _textBetBalance;
        [SerializeField]
        private Text _textPercent;
        private NHPLOInputController _inputController = null;
        /// <summary>
        /// Flag of the slot this button shows; it selects the branch in both refreshBalance and
        /// SetTextButton.
        /// </summary>
        private CoButtonFlags _buttonState;
        /// <summary>
        /// True when CHECK is among the offered buttons, which turns the fold caption into
        /// check-fold.
        /// </summary>
        private bool _check_fold_yn = false;
        
        /// <summary>
        /// Chip amount formatted into the balance label; SetButton chooses it per button kind.
        /// </summary>
        private long _money = 0;
        private long _userChips = 0;

        /// <summary>
        /// When set, the percent label shows the max text and the inner image uses the max-raise
        /// sprite.
        /// </summary>
        private bool _max_bet_set;
        [SerializeField] 
        private Image _max_bg_image;

        /// <summary>
        /// Turns the DisplayChipBB subscription off so a disabled button stops reformatting its
        /// label; pairs with OnEnable.
        /// </summary>
        private void OnDisable()
        {
            set_eventmessage(false);
        }

        /// <summary>
        /// Signal handler; it does not read its payload and only reformats the amount label from
        /// the stored fields.
        /// </summary>
        private void newDescAddCashitemSimple(HSVariant2 mno_data)
        {
            refreshBalance();
        }
        
        public void OnClick()
        {
            
        }

        /// <summary>
        /// Toggles the DisplayChipBB subscription with the is_on flag; OnEnable passes true and
        /// OnDisable passes false.
        /// </summary>
        private void set_eventmessage(bool is_on)
        {
            EventRouter.Register(is_on, SignalNames.DisplayChipBB, newDescAddCashitemSimple);
        }

        /// <summary>
        /// Looks the table up again on each call, so the big blind used is the table's current one.
        /// Only bet, call, raise and the two all-in states write the label; fold, check and
        /// showdown states leave it as it was.
        /// </summary>
        private void refreshBalance()
        {
            HoldemTableViewModel gameData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            // With no table the label is cleared rather than left showing a stale amount.
            if (null == gameData)
            {
                _textBetBalance.text = null;
                return;
            }

            // Bet, call and raise all format the same stored _money; what that amount means
            // depends only on how SetButton chose it.
            if (_buttonState == CoButtonFlags.CO_BTN_BET)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, gameData.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if(_buttonState == CoButtonFlags.CO_BTN_CALL)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, gameData.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if (_buttonState == CoButtonFlags.CO_BTN_RAISE)
            {
                _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, gameData.BB, _money, _textBetBalance, true, BlindMode.Auto);
            }
            else if (_buttonState == CoButtonFlags.CO_BTN_ALLIN ||
                _buttonState == CoButtonFlags.CO_BTN_ALLIN_RAISE)
            {
                // _money already holds either the slot-1 call amount or the passed amount, as
                // chosen in SetButton.
                if (1 == _btnIdx)
                {
                    _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, gameData.BB, _money, _textBetBalance, true, BlindMode.Auto);
                }
                else
                {
                    _textBetBalance.text = NumberFormatting.FormatStackLabel(_isTour, _club_no, gameData.BB, _money, _textBetBalance, true, BlindMode.Auto);
                }
            }
        }
        /// <summary>
        /// Sends the player's choice for the table's pending select command. Returns false without
        /// sending when the table is gone or no command is pending. After a send, SelectCmd is
        /// cleared, so a second call for the same prompt returns false instead of sending again.
        /// </summary>
        public bool SendActionSelect(ActionButtonMode betRange, CoButtonFlags cmd, long value = 0)
        {
            HoldemTableViewModel gameData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (null == gameData)
            {
                return false;
            }

            if (gameData.SelectCmd == null)
            {
                return false;
            }
            
            // The request carries the table's current command state, the chosen flag as uint, the
            // amount and the timebank seconds used so far.
            NetworkHub.Sender.SendSelect(_gcKey, (uint) gameData.CmdState, betRange, (uint) cmd, value, gameData.GetUsedTimebankSecs());
            gameData.SelectCmd = null;
            return true;
        }
        
        /// <summary>
        /// Linear scan for CO_BTN_CHECK; an empty array gives false.
        /// </summary>
        private bool arrayContainsCheck(CoButtonFlags[] _buttons)
        {
            for (int i = 0; i < _buttons.Length; i++)
            {
                if (CoButtonFlags.CO_BTN_CHECK == _buttons[i])
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Writes the caption for _buttonState inside a color tag. For bet, raise and all-in it
        /// also writes the percent label and the inner sprite. unable_max_bet decides whether a MAX
        /// caption can appear, and curBets picks bet or raise-to wording for all-in. formatter is
        /// read only for the percent label, and only when _max_bet_set is false. Does nothing if
        /// the table is gone.
        /// </summary>
        private void SetTextButton(bool unable_max_bet, long curBets, ITextFormatter formatter)
        {
            if (null == Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey))
            {
                return;
            }
            //값이 갱신 될수 있으니 다시 세팅 해준다.
            refreshBalance();


            // Check appends a zero chip amount to its caption, as the fold branch does.
            if (CoButtonFlags.CO_BTN_CHECK == _buttonState)
            {
                if(true == UnityExtensions.IsValid(_textAction))
                _textAction.text = string.Format("<color={0}>{1}</color>",
                    ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, NumberFormatting.AppendChipAmount(_isTour, _club_no, 0L, Singleton2<LocalizationManager>.Instance.Translate("btn_action_check")));
            }
            else if (CoButtonFlags.CO_BTN_BET == _buttonState)
            {
                    if (UnityExtensions.IsValid(_textAction))
                    {
                        // Shows the normal bet caption unless max betting is restricted. Under the
                        // restriction, the MAX caption and MAX color appear only while
                        // _max_bet_set is false.
                        if (!unable_max_bet)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                        }
                        else
                        {
                            if (_max_bet_set)//max달성시 bet로 표시
                            {
                                _textAction.text = string.Format("<color={0}>{1}</color>",
                                    ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                            }
                            else
                            {
                                _textAction.text = string.Format("<color={0}>{1}</color>",
                                    ColorPalettes.Color.COLOR_BETTING_ACTION_MAX_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                            }
                        }
                    }
                    // For example, with _max_bet_set true the percent label shows the translated
                    // max text and the max-raise sprite is used. With it false, the label shows
                    // the formatter text and the plain raise sprite is used.
                    if(UnityExtensions.IsValid(_textPercent))
                         _textPercent.text =  _max_bet_set? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"):formatter.FormatText(_textPercent,true,false);
                     if (UnityExtensions.IsValid(_max_bg_image))
                     {
                         _max_bg_image.sprite =_max_bet_set? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_MaxRaiseInner_Disable")
                                                     :FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_RaiseInner_Disable");
                     }
            }
            else if (CoButtonFlags.CO_BTN_CALL == _buttonState)
            {
                    if (UnityExtensions.IsValid(_textAction))
                        _textAction.text = string.Format("<color={0}>{1}</color>",
                            ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_call"));
            }
            else if (CoButtonFlags.CO_BTN_RAISE == _buttonState)
            {
                    // Same rules as the bet branch, with the raise-to caption in place of bet.
                    if (UnityExtensions.IsValid(_textAction))
                    {
                        if (!unable_max_bet)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                        }
                        else
                        {
                            if (_max_bet_set)//max달성시 bet로 표시
                            {
                                _textAction.text = string.Format("<color={0}>{1}</color>",
                                    ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                            }
                            else
                            {
                                _textAction.text = string.Format("<color={0}>{1}</color>",
                                    ColorPalettes.Color.COLOR_BETTING_ACTION_MAX_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                            }
                            
                        }
                    }
                    if(UnityExtensions.IsValid(_textPercent))
                         _textPercent.text =  _max_bet_set? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"):formatter.FormatText(_textPercent,true,false);
                     if (UnityExtensions.IsValid(_max_bg_image))
                     {
                         _max_bg_image.sprite =_max_bet_set? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_MaxRaiseInner_Disable")
                             :FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_RaiseInner_Disable");
                     }
            }
            else if (CoButtonFlags.CO_BTN_FOLD == _buttonState)
            {
                    if (UnityExtensions.IsValid(_textAction))
                    {
                        string foldText = string.Empty;
                        // For example, buttons {FOLD, CHECK, BET} give the check-fold caption,
                        // while {FOLD, CALL, RAISE} give plain fold.
                        if (!_check_fold_yn)
                        {
                            foldText = Singleton2<LocalizationManager>.Instance.Translate("btn_action_fold");
                        }
                        else
                        {
                            foldText = Singleton2<LocalizationManager>.Instance.Translate("btn_action_checkfold");
                        }

                        _textAction.text = string.Format("<color={0}>{1}</color>",
                            ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE,
                            NumberFormatting.AppendChipAmount(_isTour, _club_no, 0L, foldText));
                    }
            }
            else if (CoButtonFlags.CO_BTN_ALLIN == _buttonState ||
                     CoButtonFlags.CO_BTN_ALLIN_RAISE == _buttonState)
            {
                // Slot 1 shows a call caption and returns early, so the percent label and the
                // sprite keep whatever they showed before.
                if (1 == _btnIdx)
                {
                    if (UnityExtensions.IsValid(_textAction))
                        _textAction.text = string.Format("<color={0}>{1}</color>",
                            ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_call"));
                    return;
                }

                // A curBets of 0 uses the bet wording and any other value uses the raise-to
                // wording, with the same MAX rule as the bet and raise branches.
                if (curBets == 0)
                {
                    if (UnityExtensions.IsValid(_textAction))
                    {
                        if (!unable_max_bet)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                        }
                        else if (_max_bet_set)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_bet"));
                        }
                        else
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_MAX_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                        }
                    }
                }
                else
                {
                    if (UnityExtensions.IsValid(_textAction))
                    {
                        if (!unable_max_bet)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                        }
                        else if (_max_bet_set)
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("label_raise_to"));
                        }
                        else
                        {
                            _textAction.text = string.Format("<color={0}>{1}</color>",
                                ColorPalettes.Color.COLOR_BETTING_ACTION_MAX_DISABLE, Singleton2<LocalizationManager>.Instance.Translate("btn_action_max"));
                        }
                    }
                }
                if (UnityExtensions.IsValid(_textPercent))
                    _textPercent.text = _max_bet_set ? Singleton2<LocalizationManager>.Instance.Translate("btn_action_max") : formatter.FormatText(_textPercent, true, false);
                if (UnityExtensions.IsValid(_max_bg_image))
                {
                    _max_bg_image.sprite = _max_bet_set ? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_MaxRaiseInner_Disable")
                        : FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "telrenia_Btn_RaiseInner_Disable");
                }
            }
            else if (CoButtonFlags.CO_BTN_SHOWCARDS == _buttonState)
            {
                // Showdown captions are fixed English text, not translated keys.
                if (UnityExtensions.IsValid(_textAction))
                    _textAction.text = string.Format("<color={0}>{1}</color>",
                        ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, "Show Cards");
            }
            else if (CoButtonFlags.CO_BTN_YOULOSTMUCK == _buttonState)
            {
                if (UnityExtensions.IsValid(_textAction))
                    _textAction.text = string.Format("<color={0}>{1}</color>",
                        ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, "Lost Muck");
            }
            else if (CoButtonFlags.CO_BTN_YOUWONDONTSHOW == _buttonState)
            {
                if (UnityExtensions.IsValid(_textAction))
                    _textAction.text = string.Format("<color={0}>{1}</color>",
                        ColorPalettes.Color.COLOR_BETTING_ACTION_NORMAL_DISABLE, "Don't Cards");
            }
        }

        /// <summary>
        /// Subscribes to DisplayChipBB so the amount label is reformatted each time that signal
        /// fires while the button is active.
        /// </summary>
        private void OnEnable()
        {
            set_eventmessage(true);
        }

        /// <summary>
        /// Configures the button for slot btnIdx of buttons and draws it; btnIdx must be a valid
        /// index into buttons. A null rSelect returns before any field changes, so the previous
        /// look stays. The money argument is only used for slots that are not call and not slot-1
        /// all-in.
        /// </summary>
        public void SetButton(bool isTour, long gcKey, int clubNo, PokerPackets3.P_Select_CMD rSelect, int btnIdx, CoButtonFlags[] buttons, NHPLOInputController inputController, bool unable_max_bet, long money = 0, ITextFormatter formatter = null, bool max_bet_set=false)
        {
            if (null == rSelect)
            {
                return;
            }

            _gcKey = gcKey;
            _isTour = isTour;
            _club_no = clubNo;
            _btnIdx = btnIdx;
            _max_bet_set = max_bet_set;
            
            // For example, with buttons {FOLD, CALL, RAISE}: btnIdx 1 is CALL and takes
            // rSelect.rSelect.betChip, while btnIdx 2 is RAISE and takes the money argument. An
            // all-in in slot 1 takes betChip; an all-in elsewhere takes money.
            if (buttons[btnIdx] == CoButtonFlags.CO_BTN_CALL)
            {
                _money = rSelect.rSelect.betChip;
            }
            else if (buttons[btnIdx] == CoButtonFlags.CO_BTN_ALLIN ||
                     buttons[btnIdx] == CoButtonFlags.CO_BTN_ALLIN_RAISE)
            {
                _money = 1 == btnIdx ? rSelect.rSelect.betChip : money;
            }
            else
            {
                _money = money;
            }

            _userChips = rSelect.userChip;
            
            _inputController = inputController;
            // _buttonState and _check_fold_yn must be set before SetTextButton runs, because it
            // branches on the first and its fold branch reads the second.
            _buttonState = buttons[btnIdx];
            _check_fold_yn = arrayContainsCheck(buttons);
            // rSelect.curBets is passed through so the all-in branch can choose between bet and
            // raise-to wording.
            SetTextButton(unable_max_bet, rSelect.curBets, formatter);
        }
    }
}
