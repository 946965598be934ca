/*
 * Drives the editor panel for a club sit-and-go table: it keeps every setting (seats, buy-in and
 * fee, starting chips, blind speed and interval, payout type, time bank, password, description and
 * toggles) in fields. Those fields are either filled from base defaults in InitialSetting or
 * copied from the parent popup's loaded template in TempleteLoadDisplay. UI handlers change the
 * fields, and most of them end by calling UpdateViewFullDisplay, which redraws every widget from
 * the fields. The buy-in area swaps each label for an input field while editing and splits the
 * entered total into prize buy-in and fee. OnClickCreateGame and OnClickSaveTemplete check the
 * same rules, then copy the fields into a packet and send it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using tortenia;
using DG.Tweening;
using Loxodon.Framework.Commands;

namespace RALVEREL
{
    public class Lobby_Create_Game_New_Table_SNG_Panel : Lobby_Create_Game_New_Table_Panel_Base
    {
        /// <summary>
        /// Prize part of the buy-in. Together with _fee_set_value it makes up the total buy-in
        /// shown to the user and sent as buyin_cost.
        /// </summary>
        [Header("Buy-In")]
        public long _buy_in_set_value = 9000;
        /// <summary>
        /// House fee part of the buy-in. It is recomputed whenever the total or the fee field is
        /// committed.
        /// </summary>
        public long _fee_set_value = 1000;

        #region Description
        [Header("Description")]
        [SerializeField] ToggleEffect2[] _descriptionToggles;
        [SerializeField] private GameObject _descriptionOnObj = null;
        [SerializeField] private GameObject _descriptionOffObj = null;
        [SerializeField] private InputField _descriptionInputField = null;
        /// <summary>
        /// True while the description section is switched on. When false, an empty memo is sent and
        /// a blank description passes validation.
        /// </summary>
        bool _isDescription = false;
        #endregion
        #region TotalBuyIn Panel
        [SerializeField] protected Text _total_buyin_localize_text = null;
        [SerializeField] protected Text _prize_fee_localize_text = null;
        [SerializeField] protected InputField _total_buy_in_inputfield = null;
        [SerializeField] protected GameObject _total_buy_in_textfield = null;
        [SerializeField] protected Text _total_buy_in_text = null;
        [SerializeField] protected Text _buy_in_text = null;
        [SerializeField] protected InputField _fee_inputfield = null;
        [SerializeField] protected GameObject _fee_textfield = null;
        [SerializeField] protected Text _fee_text = null;

        /// <summary>
        /// Last total buy-in text that passed the per-keystroke checks. A rejected edit reverts the
        /// field to this text.
        /// </summary>
        protected string totalbuyIn_before_value_tmp = "0";
        /// <summary>
        /// Last fee text that passed the per-keystroke checks. A rejected fee edit reverts to it.
        /// </summary>
        protected string fee_before_value_tmp = "0";
        #endregion
        #region Authorized Register
        [Header("Authorized Register")]
        public bool _is_authorized_register_set = false;
        [SerializeField] protected ToggleEffect2 _authorized_register = null;
        #endregion

        #region Starting Chip
        [Header("Starting Chip")]
        [SerializeField] protected Slider _startingChipsSlider = null;
        [SerializeField] protected Text _startingChipsText = null;

        /// <summary>
        /// Starting chip count sent to the server. The slider sets it only through
        /// _startingChipList, so after any slider move it is one of that table's values.
        /// </summary>
        int _startingChip;
        /// <summary>
        /// Lookup table behind the starting-chip slider, built in Awake. The slider value is an
        /// index into it.
        /// </summary>
        int[] _startingChipList;
        #endregion

        #region Blind Structure
        [Header("Blind Structure")]
        public AnimationSpeed _blind_up_speed_set = AnimationSpeed.standard;
        [SerializeField] protected Text _blind_structure_text = null;
        [SerializeField] protected Text _blind_level_up_text = null;
        [SerializeField] protected Text _blind_starting_chips_text = null;
        [SerializeField] protected Toggle[] _blind_buttons = null;
        [SerializeField] protected GameObject _blind_structure_guide_button = null;
        [SerializeField] protected Slider _blindUpSlider = null;
        [SerializeField] protected Text _blindUpText = null;

        /// <summary>
        /// Lookup table behind the blind-interval slider, built in Awake, in minutes.
        /// </summary>
        int[] _blindUpMinuteList;
        int _blindUpMinute;
        /// <summary>
        /// Index of the selected blind-speed toggle. It must stay in step with _blind_up_speed_set,
        /// because the redraw turns on the toggle by this index.
        /// </summary>
        int _blind_button_index = 1;
        #endregion

        #region Payout Structure

        [Header("Payout Structure")]
        public ClubSngRate _payout_type_set = ClubSngRate.club_sng_type_1;
        [SerializeField] protected Toggle[] _payout_structure_buttons = null;
        [SerializeField] protected GameObject _payout_structure_guide_button = null;

        /// <summary>
        /// Index of the selected payout toggle, kept in step with _payout_type_set.
        /// </summary>
        int _payout_structure_index = 0;
        #endregion

        #region Auto Create Table

        [Header("Auto Create Table")]
        public bool _is_auto_create_table_set = false;
        [SerializeField] protected ToggleEffect2 _is_auto_create_table = null;
        #endregion

        #region ChatRestriction
        [SerializeField]
        [Header("ChatRestriction")]
        protected ToggleEffect2 _chatRestrictionToggle = null;

        bool _isChatRestriction = false;
        #endregion

        /// <summary>
        /// Table type id passed to the blind-structure popup. It is set from outside through
        /// SetSI_NO.
        /// </summary>
        protected TableTypeId si_no;

        #region UI Event
        /// <summary>
        /// Enables the seat minus button only above 2 seats and the plus button only below the
        /// per-type maximum. These are the same bounds the minus and plus handlers clamp to.
        /// </summary>
        public void ButtonInteractive()
        {
            int max_player_cnt = BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant());
            _max_seat_minus_button.interactable = _max_seat_set <= 2 ? false : true;
            _max_seat_plus_button.interactable = _max_seat_set >= max_player_cnt ? false : true;
        }

        public override void ResDataInfo(pk_encoder decoder)
        {

        }

        /// <summary>
        /// Clicking the variant already selected does nothing, so the seat count is not reset. A
        /// new variant resets seats to that variant's maximum and redraws.
        /// </summary>
        public void OnClickGameVariableButton(int index)
        {
            if (_game_variant_idx == index)
                return;

            _game_variant_idx = index;
            _max_seat_set = BettingLimitTable.GetMaxPlayersByVariant(ResolveGameType(), GetTableVariant());
            UpdateViewFullDisplay();
        }

        private void ValueChangedStartingChipSlider(float value)
        {
            // The slider value is a float index. The small bias makes a value a hair below a whole
            // number truncate to that number instead of the one below, e.g. 2.9995 becomes index
            // 3.
            _startingChip = _startingChipList[(int)(value + 0.001f)];
            UpdateViewFullDisplay();
        }

        public void OnClickAuthRegister(bool select)
        {
            _is_authorized_register_set = select;
        }

        /// <summary>
        /// Maps toggle 0..3 to slow, standard, turbo and hyper turbo. Any other index is stored but
        /// leaves the speed unchanged.
        /// </summary>
        public void OnClickBlindStructure(int index)
        {
            if (_blind_button_index == index)
                return;

            _blind_button_index = index;
            if (index == 0)
                _blind_up_speed_set = AnimationSpeed.slow;
            else if (index == 1)
                _blind_up_speed_set = AnimationSpeed.standard;
            else if (index == 2)
                _blind_up_speed_set = AnimationSpeed.turbo;
            else if (index == 3)
                _blind_up_speed_set = AnimationSpeed.hyper_turbo;

            UpdateViewFullDisplay();
        }

        private void ValueChangedBlindUpSlider(float value)
        {
            // Same float-to-index truncation as the starting-chip slider, against
            // _blindUpMinuteList.
            _blindUpMinute = _blindUpMinuteList[(int)(value + 0.001f)];
            UpdateViewFullDisplay();
        }

        public void OnClickBlindStructureDetail()
        {
            Singleton2<PopupManager3>.Instance.ShowMttBlindsPopup(_blind_structure_guide_button, _club_no, _blind_up_speed_set, true, si_no);
        }

        /// <summary>
        /// Maps toggle 0..2 to the three payout types. A repeated click on the current toggle is
        /// ignored.
        /// </summary>
        public void OnClickPayoutStructure(int index)
        {
            if (_payout_structure_index == index)
                return;

            _payout_structure_index = index;
            if (index == 0)
                _payout_type_set = ClubSngRate.club_sng_type_1;
            else if (index == 1)
                _payout_type_set = ClubSngRate.club_sng_type_2;
            else if (index == 2)
                _payout_type_set = ClubSngRate.club_sng_type_3;

            UpdateViewFullDisplay();
        }

        public void OnClickPayoutStructureDetail()
        {
            Singleton2<PopupManager3>.Instance.ShowSngPayouts(_payout_structure_guide_button, TournamentPayOutSNGPopup.ViewerRole.creator, _payout_type_set, true);
        }

        public void ShowPayoutGuideCreator()
        {
            Singleton2<PopupManager3>.Instance.ShowSngPayouts(_payout_structure_guide_button, TournamentPayOutSNGPopup.ViewerRole.creator_guide, _payout_type_set, true);
        }

        public void ShowPayoutGuideOption()
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipCasinoPopup(_payout_structure_guide_button, TournamentPayOutMTTPopup.TYPE.option, _payout_type_set, true);
        }

        public void OnClickAutoCreateTable(bool select)
        {

            _is_auto_create_table_set = select;
        }

        public void SetAutoCreateTable(bool select)
        {
            _is_auto_create_table_set = select;
        }

        public void OnClickChatRestriction(bool select)
        {
            _isChatRestriction = select;
        }
        #region Time Bank
        /// <summary>
        /// Each time-bank setter stores the value at once but only refreshes the time-bank widget
        /// while its "on" object is visible. A hidden widget keeps the value until it is shown
        /// again.
        /// </summary>
        protected override void ApplyTimeBankStartSecs(int value)
        {
            _time_bank_start_secs = value;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        protected override void ApplyTimeBankAfterHands(int value)
        {
            _time_bank_after_hands = value;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }
        protected override void ApplyTimeBankAfterAddSecs(int value)
        {
            _time_bank_after_add_secs = value;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }
        #endregion
        #endregion




        #region TotalBuyIn Input Field
        /// <summary>
        /// Swaps the total buy-in label for its input field. Does nothing if the field is already
        /// showing, so the user's typing is not overwritten.
        /// </summary>
        public void OnClickTotalBuyinInput()
        {
            if (_total_buy_in_inputfield.gameObject.activeSelf)
                return;

            _total_buy_in_textfield.SetActive(false);

            if (string.IsNullOrEmpty(_total_buy_in_text.text))
            {
                _total_buy_in_inputfield.text = "0";
            }
            else
            {
                // The label holds a formatted amount with the club's currency symbol. Parsing it
                // and reformatting without currency, then dropping commas, puts a plain number in
                // the field for editing.
                long value = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buyInStr = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, value);
                buyInStr = buyInStr.Replace(",", "");

                _total_buy_in_inputfield.text = buyInStr;
            }

            _total_buy_in_inputfield.gameObject.SetActive(true);

            _total_buy_in_inputfield.ActivateInputField();
        }

        /// <summary>
        /// Runs on each keystroke. It normalizes the text and then either accepts it as the new
        /// rollback value or restores the last accepted one.
        /// </summary>
        public void OnValueChanged_TotalBuyIn()
        {
            // Assigning through the text setter raises the field's change event again for the
            // normalized text.
            _total_buy_in_inputfield.text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_total_buy_in_inputfield.text));

            // An empty field is left empty so the user can keep typing. It is turned into zero
            // only when editing ends.
            if (string.IsNullOrEmpty(_total_buy_in_inputfield.text))
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(string.Empty);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }

            // More than two decimal places is rejected by putting back the previous accepted text.
            if (StringExtensions2.GetDecimalPlaces(_total_buy_in_inputfield.text) > 2)
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(totalbuyIn_before_value_tmp);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }

            // The cap is parsed through the same currency-aware parser as the input, so both
            // values are in the same chip units before comparing.
            long maxLimitValue = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            long buyInValue = NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            if (maxLimitValue < buyInValue)
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(totalbuyIn_before_value_tmp);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }

            totalbuyIn_before_value_tmp = _total_buy_in_inputfield.text;
        }

        /// <summary>
        /// Commits the total buy-in. It hides both input fields, then splits the total into prize
        /// buy-in and fee.
        /// </summary>
        public void OnEndEdit_TotalBuyIn()
        {
            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);
            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);

            // An empty total zeroes both stored values and every related label, then redraws.
            if (string.IsNullOrEmpty(_total_buy_in_inputfield.text))
            {
                _buy_in_set_value = 0;
                _fee_set_value = 0;

                _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                UpdateViewFullDisplay();
                return;
            }

            long totalValue = NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            // A positive total under 10 is raised to 10, e.g. 5 becomes 10. A total of 0 is left
            // at 0 and later blocks creation.
            if (totalValue > 0 && totalValue < 10) // 최소 10
                totalValue = 10;

            // The buy-in is the share ApplyPercent returns for 90, and the fee takes the rest, so
            // the two always add back to the total.
            _buy_in_set_value = NumberFormatting.ApplyPercent(totalValue, 90);
            _fee_set_value = totalValue - _buy_in_set_value;

            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
            _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            UpdateViewFullDisplay();
        }
        #endregion
        #region Fee
        /// <summary>
        /// Commits a fee typed by the user and keeps the total fixed by moving the difference into
        /// the prize buy-in.
        /// </summary>
        public void OnEndEdit_Fee()
        {
            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);
            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);

            // The local named totalValue holds the typed fee, not a total.
            long totalValue = NumberFormatting.ParseChipAmount(_fee_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            long buyin_value = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            // The fee is capped at half the total and raised to at least 1. For example, total
            // 10000 and typed fee 7000 gives fee 5000 and buy-in 5000, while typed fee 0 gives fee
            // 1 and buy-in 9999. A total of 0 forces fee 0.
            _fee_set_value = buyin_value == 0 ? 0 : Math.Max(Math.Min(buyin_value / 2, totalValue), 1); // 최소 1

            _buy_in_set_value = buyin_value - _fee_set_value;

            // Both total displays are rebuilt from the two stored parts, so the shown total
            // matches what will be sent.
            _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
            _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            _fee_text.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
        }

        /// <summary>
        /// Same label-to-input swap as the total buy-in, seeded with the fee as a plain number
        /// without separators.
        /// </summary>
        public void OnClickFeeInput()
        {
            if (_fee_inputfield.gameObject.activeSelf)
                return;

            _fee_textfield.SetActive(false);
            if (string.IsNullOrEmpty(_fee_text.text))
            {
                _fee_inputfield.text = "0";
            }
            else
            {
                long value = NumberFormatting.ParseChipAmount(_fee_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string feeStr = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, value);
                feeStr = feeStr.Replace(",", "");

                _fee_inputfield.text = feeStr;
            }

            _fee_inputfield.gameObject.SetActive(true);
            _fee_inputfield.ActivateInputField();
        }

        /// <summary>
        /// Per-keystroke check for the fee, with the same normalize, empty and decimal rules as the
        /// total.
        /// </summary>
        public void OnValueChanged_Fee()
        {
            _fee_inputfield.text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_fee_inputfield.text));

            if (string.IsNullOrEmpty(_fee_inputfield.text))
            {
                // Unlike the total handler, these assignments go through the text setter, so the
                // field's change event fires for the restored text.
                _fee_inputfield.text = "";
                _fee_inputfield.ActivateInputField();
                return;
            }

            if (StringExtensions2.GetDecimalPlaces(_fee_inputfield.text) > 2)
            {
                _fee_inputfield.text = fee_before_value_tmp;
                _fee_inputfield.ActivateInputField();
                return;
            }

            long fee = NumberFormatting.ParseChipAmount(_fee_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            long totalValue = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            // The implied buy-in is checked against the same 10,000,000 cap as the total field. A
            // fee above the current total makes the check use an ApplyPercent result instead of a
            // subtraction.
            long buyIn = totalValue < fee ? NumberFormatting.ApplyPercent(fee, 900) : totalValue - fee;

            long maxValue = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            if (maxValue < buyIn)
            {
                _fee_inputfield.text = fee_before_value_tmp;
                _fee_inputfield.ActivateInputField();
                return;
            }

            // Records the fee text as the rollback value only after every check has passed.
            fee_before_value_tmp = _fee_inputfield.text;
        }
        #endregion

        #region 새로추가 되는 UI
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public float OnEndDrag(float value)
        {
            return value;
        }
        /// <summary>
        /// Cuts the description to 200 characters, keeps at most its first 5 lines, and turns a
        /// whitespace-only result into an empty string.
        /// </summary>
        public void EndDescription(string _input)
        {
            _descriptionInputField.text = StringExtensions.EmptyIfWhiteSpace(StringExtensions.TakeLeadingLines(StringExtensions.Truncate(_input, 200), 5));
        }
        /// <summary>
        /// The two description toggles act as an on/off pair. Turning on clears toggle 0; turning
        /// off selects toggle 1 and empties the text, so an old memo cannot be sent later.
        /// </summary>
        public void OnToggleClickDescription(bool select)
        {
            if (true == select)
            {
                _descriptionToggles[0].SetSelect(false);
            }
            else
            {
                _descriptionToggles[1].SetSelect(true);
                _descriptionInputField.text = string.Empty;
            }
            SetObjectActive(_descriptionOnObj, select);
            SetObjectActive(_descriptionOffObj, select == false);

            _isDescription = select;
        }
        /// <summary>
        /// Same 200-character and 5-line limits as EndDescription, but whitespace-only text is kept
        /// as it is.
        /// </summary>
        public void LimitDescription(string _input)
        {
            _descriptionInputField.text = StringExtensions.TakeLeadingLines(StringExtensions.Truncate(_input, 200), 5);
        }
        public void SetDescriptionText(string _input)
        {
            // Truncates to 67 characters before passing the text to TakeLeadingLines with a line
            // count of 0.
            _descriptionInputField.text = StringExtensions.TakeLeadingLines(StringExtensions.Truncate(_input, 67), 0);
        }
        public void SetSI_NO(TableTypeId si_no)
        {
            this.si_no = si_no;
        }
        public void OnEndEditTableName()
        {
            // Strips zero-width spaces (U+200B) from both ends before storing the name. The length
            // check at submit uses this stored value, not the raw field.
            _table_name_set = _table_name_input_field.text.Trim('\u200B');
        }
        #endregion
        #region TableSize
        #region Tablesize Plus/Minus Button
        /// <summary>
        /// Decrements and clamps at 2 seats. The redraw then updates the button states through
        /// ButtonInteractive.
        /// </summary>
        public void OnClickTableSizeMinus()
        {
            _max_seat_set--;
            if (_max_seat_set <= 2)
                _max_seat_set = 2;

            UpdateViewFullDisplay();
        }
        /// <summary>
        /// Increments and clamps at the per-type maximum from BettingLimitTable.
        /// </summary>
        public void OnClickTableSizePlus()
        {
            _max_seat_set++;
            int max_player_cnt = BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant());
            if (_max_seat_set >= max_player_cnt)
                _max_seat_set = max_player_cnt;

            UpdateViewFullDisplay();
        }
        #endregion
        #endregion

        /// <summary>
        /// Does nothing while the union tab is hidden. Otherwise it plays the "Pressed" animator
        /// state on the chosen toggle and "Normal" on the rest. Index 0 means a union game; every
        /// other index means not.
        /// </summary>
        public void OnClickUnionGameToggle(int index)
        {
            if (_union_select_tab_obj.activeSelf == false) return;
            for (int i = 0; i < _create_union_toggle.Length; ++i)
            {
                if (i == index)
                    _create_union_toggle[i].Play("Pressed");
                else
                    _create_union_toggle[i].Play("Normal");
            }

            // The animator states are replayed even when the index is unchanged; only the flag
            // update is skipped.
            if (_union_toggle_click_index == index)
                return;
            _union_toggle_click_index = index;

            switch (index)
            {
                case 0:
                    _is_union_game = true;
                    break;

                case 1:
                    _is_union_game = false;
                    break;

                default:
                    _is_union_game = false;
                    break;
            }
        }
        /// <summary>
        /// Same on/off pair logic as the description toggles, for the password section. The
        /// password text itself is not cleared here.
        /// </summary>
        public void OnToggleClickprotectedGame(bool _input)
        {
            if (true == _input)
            {
                _private_game_toggles[0].SetSelect(false);
            }
            else
            {
                _private_game_toggles[1].SetSelect(true);
            }
            SetObjectActive(_private_game_off_obj, !_input);
            SetObjectActive(_private_game_on_obj, _input);

            _is_private_game_set = _input;
        }

        /// <summary>
        /// Stores only the club and union permission, without drawing anything.
        /// </summary>
        public void InitData(int club_no, bool isCanCreateUnionGame)
        {
            _club_no = club_no;
            _is_can_create_union_game = isCanCreateUnionGame;
        }

        #region virtual function impl
        /// <summary>
        /// Runs once per object. It wires the toggle callbacks and localized labels, builds both
        /// slider tables, and attaches the slider listeners. Later code that sets a slider value
        /// relies on these listeners to update the chosen value.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _authorized_register.SetSelectChangeCallback(OnClickAuthRegister);
            _is_auto_create_table.SetSelectChangeCallback(OnClickAutoCreateTable);
            _chatRestrictionToggle.SetSelectChangeCallback(OnClickChatRestriction);

            _total_buyin_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_total_buyin");
            _prize_fee_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_set_prize_fee");

            // 44 starting-chip steps. Indices 0..29 give 1000 to 30000 in steps of 1000, and
            // indices 30..43 give 35000 to 100000 in steps of 5000, e.g. index 43 is 30000 + 5000
            // * 14 = 100000.
            _startingChipList = new int[44];
            for (int index = 0; index < _startingChipList.Length; ++index)
            {
                if (index < 30)
                    _startingChipList[index] = 1000 * (index + 1);
                else
                    _startingChipList[index] = 30000 + 5000 * (index - 29);
            }
            _startingChipsSlider.onValueChanged.AddListener(ValueChangedStartingChipSlider);

            // 19 blind-interval steps. Indices 0..13 give 2 to 15 minutes, and indices 14..18 give
            // 20, 25, 30, 35 and 40 minutes.
            _blindUpMinuteList = new int[19];
            for (int index = 0; index < _blindUpMinuteList.Length; ++index)
            {
                if (index < 14)
                    _blindUpMinuteList[index] = index + 2;
                else
                    _blindUpMinuteList[index] = 20 + (index - 14) * 5;
            }
            _blindUpSlider.onValueChanged.AddListener(ValueChangedBlindUpSlider);
        }

        /// <summary>
        /// Points the long-press component on each seat button at the same handlers as a single
        /// click.
        /// </summary>
        public void ButtonLongTouchCallbackReg()
        {
            _max_seat_minus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickTableSizeMinus);
            _max_seat_plus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickTableSizePlus);
        }
        /// <summary>
        /// Validates the form and sends it as a template save. Every failed check shows a warning
        /// and hides the wait popup opened on the first line of the try.
        /// </summary>
        public void OnClickSaveTemplete()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, $"{nameof(OnClickSaveTemplete)}");

                // The table name must be 2 to 40 characters.
                if (_table_name_set.Length < 2 || _table_name_set.Length > 40)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_name_check"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_isDescription && string.IsNullOrWhiteSpace(_descriptionInputField.text))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_description_error"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // A private game needs a password of 4 to 8 characters. An empty password gets its
                // own message.
                if (_is_private_game_set)
                {
                    if (string.IsNullOrEmpty(_private_game_input_field.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                    else if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                // A buy-in of 0 is refused, which catches the zeroed state left by an empty total.
                if (_buy_in_set_value <= 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200767"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                ClubPackets._s_club_sng_templ temp = new ClubPackets._s_club_sng_templ();
                // New templates send number 0; an edit reuses the number of the template loaded by
                // the parent popup.
                if (_is_templete_create)
                    temp.template_no = 0; //생성 이면 0
                else
                    temp.template_no = _parent_popup._sng_templete_pk.temp.template_no;

                temp.is_union_game = _is_union_game;
                temp.name = _table_name_set;
                // The seat count, blind interval and time-bank values are narrowed to byte, so
                // values above 255 would wrap.
                temp.table_max_seat = (byte)_max_seat_set;
                temp.action_time = _action_time_sec_set;
                temp.buyin_cost.buyin = _buy_in_set_value;
                temp.buyin_cost.fee = _fee_set_value;
                temp.start_chip = _startingChip;
                temp.blind_speed = _blind_up_speed_set;
                temp.payout_ty = _payout_type_set;
                temp.autho_buyin_yn = _is_authorized_register_set;
                temp.auto_create_yn = _is_auto_create_table_set;

                temp.blind_interval = (byte)_blindUpMinute;
                temp.restrict_chat_yn = _isChatRestriction;
                if (_is_private_game_set == true)
                    temp.private_pwd = _private_game_input_field.text;
                else
                    temp.private_pwd = "";
                // The time bank is sent as 0 seconds when its "on" object is hidden, which is how
                // TempleteLoadDisplay later detects it as off.
                temp.time_bank_time = (byte)(_time_bank_on_obj.activeSelf ? _time_bank_start_secs : 0);
                temp.time_bank_add_hand = (byte)_time_bank_after_hands;
                temp.time_bank_add_time = (byte)_time_bank_after_add_secs;

                temp.memo = _isDescription ? _descriptionInputField.text : string.Empty;
                // The table type id comes from the parent popup, using the current variant index
                // and the hi-lo flag.
                NetworkHub.Sender.SaveSngTemplate(_club_no, _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled()), _is_templete_create, temp);
            }
            catch (Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// Same validation order and field mapping as OnClickSaveTemplete, but it fills a game
        /// option packet with club number and type id and sends a create request instead of a
        /// template.
        /// </summary>
        public void OnClickCreateGame()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, $"{nameof(OnClickCreateGame)}");

                if (_table_name_set.Length < 2 || _table_name_set.Length > 40)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_name_check"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_isDescription && string.IsNullOrWhiteSpace(_descriptionInputField.text))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_description_error"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_is_private_game_set)
                {
                    if (string.IsNullOrEmpty(_private_game_input_field.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                    else if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                if (_buy_in_set_value <= 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200767"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                ClubPackets._s_club_sng_option option = new ClubPackets._s_club_sng_option();
                option.club_no = _club_no;
                option.SeatNo = _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled());
                option.name = _table_name_set;
                option.table_max_seat = (byte)_max_seat_set;
                option.action_time = _action_time_sec_set;
                option.buyin_cost.buyin = _buy_in_set_value;
                option.buyin_cost.fee = _fee_set_value;
                option.start_chip = _startingChip;
                option.blind_speed = _blind_up_speed_set;
                option.payout_ty = _payout_type_set;
                option.autho_buyin_yn = _is_authorized_register_set;
                option.auto_create_yn = _is_auto_create_table_set;

                option.blind_interval = (byte)_blindUpMinute;
                option.restrict_chat_yn = _isChatRestriction;
                option.private_pwd = _is_private_game_set ? _private_game_input_field.text : "";
                option.time_bank_time = (byte)(_time_bank_on_obj.activeSelf ? _time_bank_start_secs : 0);
                option.time_bank_add_hand = (byte)_time_bank_after_hands;
                option.time_bank_add_time = (byte)_time_bank_after_add_secs;

                option.memo = _isDescription ? _descriptionInputField.text : string.Empty;
                NetworkHub.Sender.CreateClubSngGame(option);
            }
            catch (Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// On the first call it fills the panel with defaults for a new template. Later calls only
        /// redraw, so values the user changed are kept.
        /// </summary>
        public void InitialSetting(int club_no, bool isCanCreateUnionGame)
        {
            if (true == _init)
            {
                UpdateViewFullDisplay();
                return;
            }
            _init = true;
            _club_no = club_no;
            _is_templete_create = true;
            _is_can_create_union_game = isCanCreateUnionGame;

            _union_select_tab_obj.SetActive(false);
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0f);

            // A union game is preset only when the caller allows union games and the club has a
            // union number above 0.
            _is_union_game = _is_can_create_union_game == false ? false : (Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) > 0 ? true : false);
            ResetTableDefaults();

            ButtonLongTouchCallbackReg();

            #region 템플릿 스몰게임 관련 UI
            _template_teb_hide_obj.SetActive(true);
            _template_teb_show_obj.SetActive(false);
            #endregion
            // Setting the slider values fires the listeners attached in Awake, which copy the
            // value from the table back into _startingChip and _blindUpMinute and redraw.
            _startingChipsSlider.value = GeneralExtensions.IndexOf(_startingChipList, _startingChip);
            _blindUpSlider.value = GeneralExtensions.IndexOf(_blindUpMinuteList, _blindUpMinute);

            // The variant buttons are shown here only when the parent game type is Omaha4.
            if (GameVariant2.Omaha4 == GetParentGameType())
            {
                SetObjectActive(_game_variant_obj, true);
            }

            SetObjectActive(_time_bank_off_obj, false);
            SetObjectActive(_time_bank_on_obj, true);

            // Hi-lo is offered only for Omaha4 and starts unselected.
            SetObjectActive(_high_low_obj, GameVariant2.Omaha4 == GetParentGameType());
            if (_high_low_obj.activeSelf)
            {
                _high_low.SetSelect(false);
            }
            _private_game_input_field.text = "";
            OnToggleClickprotectedGame(_is_private_game_set);

            _isDescription = false;
            _descriptionInputField.text = string.Empty;
            OnToggleClickDescription(false);

            // Because this returns early when the variant index is already 0, the seat count from
            // the defaults is then kept unchanged.
            OnClickGameVariableButton(0);
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Adds the sit-and-go defaults on top of the base ones. Buy-in, fee and starting chips
        /// come from the large, small and medium chip caps for this game type.
        /// </summary>
        protected override void ResetTableDefaults()
        {
            base.ResetTableDefaults();

            _buy_in_set_value = BettingLimitTable.GetChipCapLarge(ResolveGameType(), GetTableVariant());
            _fee_set_value = BettingLimitTable.GetChipCapSmall(ResolveGameType(), GetTableVariant());
            _is_authorized_register_set = false;
            _startingChip = BettingLimitTable.GetChipCapMedium(ResolveGameType(), GetTableVariant());
            _blindUpMinute = BettingLimitTable.GetDefaultLimit();
            _blind_up_speed_set = AnimationSpeed.standard;
            _payout_type_set = ClubSngRate.club_sng_type_1;
            _is_auto_create_table_set = false;
            _isChatRestriction = false;
        }

        protected override GameSessionKind GetTableVariant()
        {
            return GameSessionKind.sng_game;
        }

        public override void UpdateViewFullDisplay()
        {
            // Reapplies the union flag through the toggle handler. That handler returns early
            // while the union tab is hidden.
            OnClickUnionGameToggle(_is_union_game == true ? 0 : 1);

            _table_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tablesize_max"), _max_seat_set);

            // Five action-time buttons each have two labels, at text indices 2i and 2i+1, and both
            // get the same localized seconds string.
            for (int index = 0; index < 5; ++index)
            {
                _action_time_buttons_text[index * 2].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), action_time_secs[index]);
                _action_time_buttons_text[index * 2 + 1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), action_time_secs[index]);
            }

            if (true == _game_variant_obj.activeSelf)
            {
                _game_variant_buttons[_game_variant_idx].SetIsOnWithoutNotify(true);
            }
            _action_time_buttons[_action_time_select_index].SetIsOnWithoutNotify(true);


            // A redraw always closes any open buy-in or fee input field and shows the labels.
            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);
            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);

            // If the total field is empty or parses to 0 or less, every buy-in label shows zero
            // even when the stored values are not zero. Otherwise the labels are rebuilt from the
            // stored buy-in and fee.
            if (string.IsNullOrEmpty(_total_buy_in_inputfield.text) ||
                NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no)) <= 0)
            {
                _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
            }
            else
            {
                _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
                _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
                _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
                _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
                _fee_text.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            }

            _startingChipsText.text = NumberFormatting.FormatGrouped(_startingChip);

            _blind_buttons[_blind_button_index].SetIsOnWithoutNotify(true);

            // The blind-speed caption is picked from the stored speed, independent of
            // _blind_button_index.
            if (_blind_up_speed_set == AnimationSpeed.slow)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_slow");
            else if (_blind_up_speed_set == AnimationSpeed.standard)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_standard");
            else if (_blind_up_speed_set == AnimationSpeed.turbo)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_turbo");
            else if (_blind_up_speed_set == AnimationSpeed.hyper_turbo)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_hyperturbo");



            _blindUpText.text = NumberFormatting.FormatGrouped(_blindUpMinute) + " " + Singleton2<LocalizationManager>.Instance.Translate("label_minutes");

            _payout_structure_buttons[_payout_structure_index].SetIsOnWithoutNotify(true);
            // Runs last so the seat buttons reflect the seat count after any clamping above.
            ButtonInteractive();
        }
        #endregion

        #region TempleteLoadDisplay
        /// <summary>
        /// Fills the panel from the template held by the parent popup for editing. Every setting is
        /// copied from that packet and then redrawn.
        /// </summary>
        public void TempleteLoadDisplay(int club_no)
        {
            _club_no = club_no;
            ButtonLongTouchCallbackReg();
            _is_templete_create = false;


            #region 템플릿 스몰게임 관련 UI
            _template_teb_hide_obj.SetActive(false);
            _template_teb_show_obj.SetActive(true);
            #endregion
            _union_select_tab_obj.SetActive(false);
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0f);
            _is_union_game = _is_can_create_union_game == false ? false : (Singleton2<ClubLobbyManager>.Instance.GetUnionNo(club_no) > 0 ? true : false);

            _table_name_set = _parent_popup._sng_templete_pk.temp.name;
            // For Omaha tables the variant index comes from the slot number: 4-card types and
            // their hi-lo forms give 0, 5-card types and their hi-lo forms give 1, and any other
            // type gives 2.
            if (true == PokerGameExtensions.IsOmahaVariant(GetParentGameType()))
            {
                SetObjectActive(_game_variant_obj, true);

                if (_parent_popup._sng_templete_pk.SlotNumber == TableTypeId.OM4_SNG || _parent_popup._sng_templete_pk.SlotNumber == TableTypeId.OM4HL_SNG)
                    _game_variant_idx = 0;
                else if (_parent_popup._sng_templete_pk.SlotNumber == TableTypeId.OM5_SNG || _parent_popup._sng_templete_pk.SlotNumber == TableTypeId.OM5HL_SNG)
                    _game_variant_idx = 1;
                else
                    _game_variant_idx = 2;
            }

            _table_name_input_field.text = _parent_popup._sng_templete_pk.temp.name;
            _max_seat_set = _parent_popup._sng_templete_pk.temp.table_max_seat;

            // Picks the action-time button whose seconds match the template. If none matches, the
            // previous index stays selected.
            for (int index = 0; index < action_time_secs.Length; ++index)
            {
                if (action_time_secs[index] == _parent_popup._sng_templete_pk.temp.action_time)
                {
                    _action_time_select_index = index;
                }
            }
            _action_time_sec_set = _parent_popup._sng_templete_pk.temp.action_time;

            _buy_in_set_value = _parent_popup._sng_templete_pk.temp.buyin_cost.buyin;
            _fee_set_value = _parent_popup._sng_templete_pk.temp.buyin_cost.fee;
            // The label gets the formatted amount with the club currency, while the input field
            // gets a plain number without separators, the same form the click handlers produce.
            _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            string totalBuyinStr = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _buy_in_set_value + _fee_set_value);
            totalBuyinStr = totalBuyinStr.Replace(",", "");
            _total_buy_in_inputfield.text = totalBuyinStr;
            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
            _fee_text.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            string feeStr = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _fee_set_value);
            feeStr = feeStr.Replace(",", "");
            _fee_inputfield.text = feeStr;


            _is_authorized_register_set = _parent_popup._sng_templete_pk.temp.autho_buyin_yn;
            _authorized_register.SetSelect(_is_authorized_register_set);


            _blind_up_speed_set = _parent_popup._sng_templete_pk.temp.blind_speed;
            // Converts the stored blind speed back to its toggle index, the reverse of
            // OnClickBlindStructure.
            if (_parent_popup._sng_templete_pk.temp.blind_speed == AnimationSpeed.slow)
                _blind_button_index = 0;
            else if (_parent_popup._sng_templete_pk.temp.blind_speed == AnimationSpeed.standard)
                _blind_button_index = 1;
            else if (_parent_popup._sng_templete_pk.temp.blind_speed == AnimationSpeed.turbo)
                _blind_button_index = 2;
            else if (_parent_popup._sng_templete_pk.temp.blind_speed == AnimationSpeed.hyper_turbo)
                _blind_button_index = 3;


            _payout_type_set = _parent_popup._sng_templete_pk.temp.payout_ty;
            if (_payout_type_set == ClubSngRate.club_sng_type_1)
                _payout_structure_index = 0;
            else if (_payout_type_set == ClubSngRate.club_sng_type_2)
                _payout_structure_index = 1;
            else if (_payout_type_set == ClubSngRate.club_sng_type_3)
                _payout_structure_index = 2;


            _startingChip = _parent_popup._sng_templete_pk.temp.start_chip;
            // The template values are set first and the slider change then writes a table value
            // back. A value not in the table depends on what IndexOf returns for a missing item.
            _startingChipsSlider.value = GeneralExtensions.IndexOf(_startingChipList, _startingChip);

            _blindUpMinute = _parent_popup._sng_templete_pk.temp.blind_interval;
            _blindUpSlider.value = GeneralExtensions.IndexOf(_blindUpMinuteList, _blindUpMinute);

            // A time bank of 0 seconds means off. In that case all three time-bank values start at
            // 30 so that turning it on later has usable values.
            bool timeBankOn = _parent_popup._sng_templete_pk.temp.time_bank_time != 0;
            _time_bank_start_secs = timeBankOn ? _parent_popup._sng_templete_pk.temp.time_bank_time : 30;
            _time_bank_after_hands = timeBankOn ? _parent_popup._sng_templete_pk.temp.time_bank_add_hand : 30;
            _time_bank_after_add_secs = timeBankOn ? _parent_popup._sng_templete_pk.temp.time_bank_add_time : 30;

            SetObjectActive(_time_bank_off_obj, !timeBankOn);
            SetObjectActive(_time_bank_on_obj, timeBankOn);
            // Only the visible time-bank widget is initialized.
            if (timeBankOn)
            {
                _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            }
            else
            {
                _time_bank_off_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            }

            SetObjectActive(_high_low_obj, PokerGameExtensions.IsOmahaTable(_parent_popup._sng_templete_pk.SlotNumber));
            if (_high_low_obj.activeSelf)
            {
                _high_low.SetSelect(PokerGameExtensions.IsHiLoTable(_parent_popup._sng_templete_pk.SlotNumber));
            }

            // A non-empty stored password marks the game as private and refills the password
            // field.
            _is_private_game_set = !string.IsNullOrEmpty(_parent_popup._sng_templete_pk.temp.private_pwd);
            if (_is_private_game_set)
                _private_game_input_field.text = _parent_popup._sng_templete_pk.temp.private_pwd;
            else
                _private_game_input_field.text = "";

            _is_auto_create_table_set = _parent_popup._sng_templete_pk.temp.auto_create_yn;
            _is_auto_create_table.SetSelect(_is_auto_create_table_set);

            _isChatRestriction = _parent_popup._sng_templete_pk.temp.restrict_chat_yn;
            _chatRestrictionToggle.SetSelect(_isChatRestriction);

            OnToggleClickprotectedGame(_is_private_game_set);

            // A memo that is only whitespace counts as no description, and the field is then
            // cleared.
            _isDescription = !string.IsNullOrWhiteSpace(_parent_popup._sng_templete_pk.temp.memo);

            _descriptionInputField.text = _isDescription ? _parent_popup._sng_templete_pk.temp.memo : string.Empty;
            _descriptionToggles[0].SetSelect(false);
            _descriptionToggles[1].SetSelect(true);
            SetObjectActive(_descriptionOnObj, _isDescription);
            SetObjectActive(_descriptionOffObj, !_isDescription);


            // The final redraw turns on the blind, payout and variant toggles from the indices set
            // above.
            UpdateViewFullDisplay();
        }
        #endregion
    }
}
