/*
 * Collects the settings for a club multi-table tournament, checks them, and sends them to the
 * server as a new game or as a saved template. Each choice lives in a private field. Toggle,
 * slider, button and input handlers change those fields, and most of them end with
 * UpdateViewFullDisplay, which rewrites every label and selection from the fields. Amounts follow
 * one cycle: an OnClick*Input handler swaps a display text for an input field holding a plain
 * number, an OnValueChanged_* handler filters each edit and reverts to the last accepted text, and
 * an OnEndEdit_* handler sets the buy-in and fee split and closes the input. Awake wires toggle
 * callbacks and check functions, builds the slider lookup tables and subscribes to club game info
 * for satellite targets. InitialSetting prepares a fresh form, and TempleteLoadDisplay fills the
 * form from the template held by the parent popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using pk_encoder = tortenia.pk_encoder;
using System.Text.RegularExpressions;
using Loxodon.Framework.Messaging;

namespace RALVEREL
{
    /// <summary>
    /// Holds every tournament setting as a private field and keeps the UI in step with it. Fields
    /// such as _club_no, _max_seat_set, _content_rt, _blindList, action_time_secs and the time-bank
    /// values are not declared in this class, so they come from the base class chain. The overrides
    /// plug this panel's reset, time-bank and variant logic into that base.
    /// </summary>
    public class Lobby_Create_Game_New_Table_MTT_Panel : Lobby_Create_Game_New_Table_Panel_Base
    {
        /// <summary>
        /// Description section. _descriptionToggles works as a pair: turning the description on
        /// deselects index 0, and turning it off selects index 1. The on and off GameObjects below
        /// are shown one at a time.
        /// </summary>
        [SerializeField, Header("Description")]
        private ToggleEffect2[] _descriptionToggles;
        [SerializeField]
        private GameObject _descriptionOnObj;
        [SerializeField]
        private GameObject _descriptionOffObj;
        [SerializeField]
        private InputField _descriptionInputField;
        /// <summary>
        /// Decides whether the memo text is sent with a created game or a saved template, and
        /// whether an empty description blocks both. It changes only through
        /// OnToggleClickDescription and template loading.
        /// </summary>
        private bool _isDescription = false;

        [SerializeField, Header("Pin to the Top")]
        protected ToggleEffect2 _pinToTheTop;           // If turned on, the table will be listed at the top
        /// <summary>
        /// Updated by the pin toggle's callback registered in Awake, and copied to pin_of_top when
        /// creating or saving.
        /// </summary>
        private bool _isPinToTheTopSet = false;

        /// <summary>
        /// Player range picker. The twin slider works on indexes into the users array, and
        /// OnChangePlayersValue turns both ends into player counts for this label and for
        /// min_players and max_players.
        /// </summary>
        [Header("Min/Max Players")]
        [SerializeField]
        protected Text _min_max_players_text;
        [SerializeField]
        protected TwinSliderEx _players_slider;

        /// <summary>
        /// Backing field of Is_freeroll_set. CanEnableBounty and the create and save checks read it
        /// directly. Writes go through the property so that the different-buy-in toggle is locked
        /// as well.
        /// </summary>
        private bool _is_freeroll_set = false;         // freeroll에 대한 설정을 했는가?

        /// <summary>
        /// Main buy-in entry. Each amount has an InputField for typing and a display object holding
        /// formatted text. The OnClick*Input handlers swap to the input field, and the OnEndEdit
        /// handlers and UpdateViewFullDisplay swap back to the display.
        /// </summary>
        [SerializeField, Header("Buy-In")]
        protected InputField _total_buy_in_inputfield;
        [SerializeField]
        protected GameObject _total_buy_in_textfield;       // 전체바이인 설정값 보여주는 텍스트 필드
        [SerializeField]
        protected Text _total_buy_in_text;                  // 바이인 + 수수료
        [SerializeField]
        protected Text _buy_in_text;                        // 순수 바인
        [SerializeField]
        protected InputField _fee_inputfield;
        [SerializeField]
        protected GameObject _fee_textfield;
        [SerializeField]
        protected Text _fee_text;                           // 수수료


        /// <summary>
        /// Fixed labels, filled from localization keys in Awake.
        /// </summary>
        [SerializeField]
        protected Text _total_buyin_localize_text;
        [SerializeField]
        protected Text _prize_fee_localize_text;


        /// <summary>
        /// Updated by its toggle callback and sent as autho_buyin_yn.
        /// </summary>
        [SerializeField, Header("Authorized Register")]
        protected ToggleEffect2 _authorized_register;  // If turned on, only authorized players can register to game
        private bool _is_authorized_register_set = false;

        [Header("Starting Chip"), SerializeField]
        protected Slider _startingChipsSlider;
        [SerializeField]
        protected Text _startingChipsText;
        /// <summary>
        /// Current starting stack. The slider sets it from _startingChipList, and a loaded template
        /// copies its stored value here directly. It is sent as start_chip.
        /// </summary>
        private int _startingChip;
        /// <summary>
        /// Lookup table for the starting-chip slider, built in Awake. The slider value is an index
        /// into it.
        /// </summary>
        private int[] _startingChipList;

        /// <summary>
        /// Re-entry section. CheckExpandReentry writes _re_entry_limit_text, which shows either the
        /// count or the unlimited label.
        /// </summary>
        [Header("Re-Entry"), SerializeField]
        protected Text _re_entry_limit_text;                  // 버튼 손으로 누르는 동안 increment, decrement
        [SerializeField]
        protected ToggleEffect2 _reentry_on_toggle;
        [SerializeField]
        protected Button _reentry_minus_button;
        [SerializeField]
        protected Button _reentry_plus_button;
        [SerializeField]
        protected ToggleEffect2 _reentry_diffenrent_buyin_off_toggle;

        /// <summary>
        /// Whether re-entry is enabled. While false, no re-entry costs are collected for create or
        /// save.
        /// </summary>
        private bool _re_entry_on = false;
        /// <summary>
        /// Allowed re-entry count. It is 0 when re-entry is off, and otherwise a value from
        /// _re_entry_list, where 0xff means unlimited. It also sets how many cost rows are shown,
        /// checked and sent.
        /// </summary>
        private int _re_entry_set = 0;
        /// <summary>
        /// Whether each re-entry has its own buy-in and fee. While freeroll is set it is forced on.
        /// </summary>
        private bool _re_entry_different_on = false;

        /// <summary>
        /// CheckExpandReentry sets this section's height to 158, 390, or 390 plus 262 per shown
        /// cost row. The same change is applied to the scroll content.
        /// </summary>
        [SerializeField]
        protected RectTransform _reentry_resize_rect;

        /// <summary>
        /// Objects shown whenever re-entry is on, whatever the pricing mode.
        /// </summary>
        [SerializeField]
        protected GameObject[] _re_entry_on_obj;    //토글스위치에 따라 높이가 늘어나는 객체 리스트
        /// <summary>
        /// One object per re-entry cost row. CheckExpandReentry shows index i only while i is less
        /// than _re_entry_set, and shows only index 0 for unlimited.
        /// </summary>
        [SerializeField]
        protected GameObject[] _re_entry_different_obj;

        // New Reentery Settings
        [SerializeField]
        protected InputField[] _reentry_total_buy_in_list_inputfield;
        /// <summary>
        /// These per-row arrays are all indexed by the same re-entry row index as
        /// _reentry_buy_in_set_value and _reentry_fee_set_value. The row handlers receive that
        /// index as their argument.
        /// </summary>
        [SerializeField]
        protected GameObject[] _reentry_total_buy_in_list_textfield;
        [SerializeField]
        protected Text[] _reentry_total_buy_in_list_text;
        [SerializeField]
        protected Text[] _reentry_buy_in_list_text;
        [SerializeField]
        protected InputField[] _reentry_fee_list_inputfield;
        [SerializeField]
        protected GameObject[] _reentry_fee_list_textfield;
        [SerializeField]
        protected Text[] _reentry_fee_list_text;

        [SerializeField, Header("Re-Entry Localize")]
        protected Text _reentry_localize_text;
        [SerializeField]
        protected Text _reentry_limit_localize_text;
        [SerializeField]
        protected Text _reentry_different_buyin_localize_text;
        /// <summary>
        /// Header for the first cost row. CheckExpandReentry switches it between a plain label and
        /// an ordinal one.
        /// </summary>
        [SerializeField]
        protected Text _reentry_first_buyin_localize_text;
        /// <summary>
        /// Labels for cost rows from the second onward. Awake fills them with ordinals starting at
        /// 2.
        /// </summary>
        [SerializeField]
        protected Text[] _reentry_list_buyin_localize_text;
        [SerializeField]
        protected Text[] _reentry_list_prize_fee_localize_text;


        /// <summary>
        /// Bounty section. _bounty_off_obj and _bounty_on_obj are shown one at a time according to
        /// _isBounty.
        /// </summary>
        [Header("Bounty"), SerializeField]
        protected GameObject _bounty_off_obj;
        [SerializeField]
        protected GameObject _bounty_on_obj;
        [SerializeField]
        protected Text _bountyAmountText;
        /// <summary>
        /// Slider over indexes of _bountyAmounts. OnBountyAmountSlider maps its value to
        /// _bountyAmount.
        /// </summary>
        [SerializeField]
        protected Slider _bountyAmountSlider;
        [SerializeField]
        protected ToggleEffect2[] _bounty_toggles;   // 바운티 토글 버튼  0: off, 1 : On
        /// <summary>
        /// Index 0 matches Progressive and index 1 matches ko, both in OnClickBounty and in
        /// UpdateViewFullDisplay.
        /// </summary>
        [SerializeField]
        protected Toggle[] _bounty_type_toggles;
        /// <summary>
        /// While false, the created game or saved template gets None2 and PotSplitRatio.none,
        /// whatever _bountyType and _bountyAmount hold.
        /// </summary>
        private bool _isBounty = false;
        [Header("Blind Structure"), SerializeField]
        protected Text _blind_structure_text;
        [SerializeField]
        protected Text _blind_level_up_text;
        [SerializeField]
        protected Text _blind_starting_chips_text;
        /// <summary>
        /// Four speed buttons. Their index is _blind_button_index, and indexes 0 to 3 map to slow,
        /// standard, turbo and hyper_turbo in that order.
        /// </summary>
        [SerializeField]
        protected Toggle[] _blind_buttons;
        [SerializeField]
        protected GameObject _blind_structure_guide_button;//블라인드 정보

        /// <summary>
        /// Slider over indexes of _blindUpMinuteList.
        /// </summary>
        [SerializeField]
        protected Slider _blindUpSlider;
        [SerializeField]
        protected Text _blindUpText;

        /// <summary>
        /// Built in Awake with 19 entries. OnBlindUpSliderChanged indexes it with the slider value.
        /// </summary>
        private int[] _blindUpMinuteList;
        /// <summary>
        /// Blind level duration in minutes, sent as the byte field blind_interval. The list tops
        /// out at 40, which is within byte range.
        /// </summary>
        private int _blindUpMinute;

        /////Blind Setting/////

        private CountryGroup _bountyType = CountryGroup.Progressive;
        /// <summary>
        /// The default of 1/3 is entry 1 of _bountyAmounts, so it matches slider index 1.
        /// </summary>
        private PotSplitRatio _bountyAmount = PotSplitRatio.amt_1_divide_3;

        /// <summary>
        /// The order matters: the bounty slider value indexes this array, and template loading
        /// searches it to put the slider back.
        /// </summary>
        private PotSplitRatio[] _bountyAmounts = { PotSplitRatio.amt_1_divide_4, PotSplitRatio.amt_1_divide_3 /* 1/3 */, PotSplitRatio.amt_1_divide_2, PotSplitRatio.amt_2_divide_3 };

        /// <summary>
        /// The chosen speed. It is sent as blind_speed and is also used to find the last blind
        /// level for multi-day games.
        /// </summary>
        private AnimationSpeed _blind_up_speed_set = AnimationSpeed.standard;         // 블라이드 스피드
        /// <summary>
        /// Starts at 1 to match the standard speed default above. OnClickBlindStructure and
        /// template loading keep the index and the speed in step.
        /// </summary>
        private int _blind_button_index = 1;   // Blind Up 선택 버튼

        [Header("Late Registeration"), SerializeField]
        protected Slider _late_registration_slider;
        [SerializeField]
        protected Text _late_registration_text;     // 늦게 participation 할 수 있는 시간 (0이면 re-entry는 0이다.)

        /// <summary>
        /// Late registration in minutes: the slider step times _late_registration_range, or the
        /// value stored in a loaded template. Zero blocks re-entry.
        /// </summary>
        private int _late_registration_set = 0;

        /// <summary>
        /// Equals the slider maximum of 12 steps times the 10-minute range.
        /// </summary>
        private const int _late_registration_maximum = 120; //최대 시간 2시

        /// <summary>
        /// Minutes per slider step. It is used both to turn steps into minutes and to turn stored
        /// minutes back into steps.
        /// </summary>
        private const int _late_registration_range = 10;

        /// <summary>
        /// Payout section. It is hidden while a satellite game is set.
        /// </summary>
        [SerializeField, Header("Payout Structure")]
        private GameObject _payout_structureObj;
        [SerializeField]
        protected Toggle[] _payout_structure_buttons;
        [SerializeField]
        protected GameObject _payout_structure_guide_button;
        /// <summary>
        /// Sent as payout_ty. GetPayOut passes it on to the multi-day panel.
        /// </summary>
        private ClubSngRate _payout_type_set = ClubSngRate.percent_15;          // Payout Structure 지급 비율
        /// <summary>
        /// Index 2 matches the percent_15 default. The four buttons map to percent_10, percent_12,
        /// percent_15 and percent_20.
        /// </summary>
        private int _payout_structure_index = 2;    // Payout Structure 선택 인덱스


        /// <summary>
        /// Guarantee section. Both toggles route to OnGuaranteeToggle. The on and off objects are
        /// swapped by ResizeGuaranteeSection, which also adjusts the content height.
        /// </summary>
        [Header("Guarantee Prize"), SerializeField]
        protected ToggleEffect2 _guarantee_off_toggle;
        [SerializeField]
        protected ToggleEffect2 _guarantee_on_toggle;
        [SerializeField]
        protected GameObject _guarantee_off_obj;
        [SerializeField]
        protected GameObject _guarantee_on_obj;
        [SerializeField]
        protected InputField _guarantee_input_field;
        [SerializeField]
        protected GameObject _guarantee_text_field;
        [SerializeField]
        protected Text _guarantee_text;
        /// <summary>
        /// Last accepted texts for the value-changed filters. When an edit breaks a rule, the field
        /// is set back to this text. The two re-entry fallbacks are shared by every row, since one
        /// field each serves all indexes.
        /// </summary>
        protected string totalbuyIn_before_value_tmp = "0";
        protected string fee_before_value_tmp = "0";
        protected string guarantee_before_value_tmp = "0";
        protected string reentry_totalbuyIn_before_value_tmp = "0";
        protected string reentry_fee_before_value_tmp = "0";
        /// <summary>
        /// Guarantee amount in chips. A zero amount while the section is open blocks both create
        /// and save.
        /// </summary>
        private long _guarantee_prize_set = 0;          // 보장 상금


        /// <summary>
        /// Break time toggle. Its callback also forwards the value to the multi-day panel.
        /// </summary>
        [SerializeField, Header("Break Time")]
        protected ToggleEffect2 _break_time_handle;
        private bool _is_break_time_set = false;



        [SerializeField, Header("Start/Reg Time")]
        protected Text _start_time_text;                     // 버튼 form 으로 표현한다. title_time_edit
        /// <summary>
        /// Start time, shown through FormatUnixDateMinute. 0 means not chosen yet and shows the
        /// select-time label. Template loading clears it.
        /// </summary>
        private long _start_time_set = 0;
        [SerializeField]
        protected Text _reg_time_text;                         // reg title_time_edit
        /// <summary>
        /// Registration start, with the same rule that 0 means unset.
        /// </summary>
        private long _reg_time_set = 0;

        // Satelite Game

        [SerializeField, Header("Satellite Game")]
        protected GameObject _satellite_game_off_obj;
        [SerializeField]
        protected GameObject _satellite_game_on_obj;
        [SerializeField]
        protected ToggleEffect2[] _satellite_game_toggles; // 0 = off, 1 = on.
        /// <summary>
        /// List item that shows the target game once one has been received.
        /// </summary>
        [SerializeField]
        private Lobby_Club_Game_List_Item _satellite_game_target;

        /// <summary>
        /// Satellite state. OnSatelliteTargetReceived fills the target fields below.
        /// _satelliteTourNo is sent as satellite_next_tour_no, and the buy-in, start time and
        /// bounty are checked at creation.
        /// </summary>
        private bool _is_satellite_game_set = false;
        private int _satelliteTourNo = 0;
        /// <summary>
        /// The target's buyin plus its BigBlind. It is compared with twice this game's buy-in.
        /// </summary>
        private long _satelliteBuyIn = 0;
        private long _satelliteStartTime = 0;
        /// <summary>
        /// Stays None2 until a target arrives. The half buy-in rule applies only while it is None2.
        /// </summary>
        private CountryGroup _satelliteBounty = CountryGroup.None2;

        /// <summary>
        /// Chat restriction toggle. Its callback tracks the value, which is sent as
        /// restrict_chat_yn.
        /// </summary>
        [Header("ChatRestriction"), SerializeField]
        protected ToggleEffect2 _chatRestrictionToggle;
        private bool _isChatRestriction = false;

        /// <summary>
        /// Subscription to the club model's messenger. Awake creates it, disposing any earlier one
        /// first, and OnDestroy disposes it.
        /// </summary>
        private MessageSubscriber _clubSubscriber;


        /// <summary>
        /// Table type passed to the blind structure popup. It is set from outside through SetSI_NO.
        /// </summary>
        protected TableTypeId si_no = TableTypeId.none;


        /// <summary>
        /// Multi-day section. While the public flag is set, satellite games and template saves are
        /// refused and the multi-day panel's own checks run at creation.
        /// </summary>
        [Header("MultiDay Game")]
        public bool _isMultiDayGameSet = false;
        [SerializeField]
        protected GameObject _multiDayGameOffObj;
        [SerializeField]
        protected GameObject _multiDayGameOnObj;
        [SerializeField]
        protected ToggleEffect2[] _multiDayGameToggles;
        /// <summary>
        /// Receives the max blind level, payout, break time and blind interval as they change, and
        /// can fill or veto the create option.
        /// </summary>
        [SerializeField]
        private LobbyCreateGameMultiDayUI _multiDayUI;
        [SerializeField]
        private GameObject _startTimeGo;
        [SerializeField]
        private GameObject _registrationTimeGo;

        /// <summary>
        /// LimitDescription applies the same length and line limits but skips the whitespace rule.
        /// </summary>
        public void EndDescription(string description)
        {
            // Keeps at most 200 characters and 5 lines, and whitespace-only text becomes empty.
            _descriptionInputField.text = StringExtensions.EmptyIfWhiteSpace(StringExtensions.TakeLeadingLines(StringExtensions.Truncate(description, 200), 5));
        }
        /// <summary>
        /// The stored name is the one that create and template save check for a length of 2 to 40
        /// characters.
        /// </summary>
        public void OnEndEditTableName()
        {
            // Strips zero-width spaces from both ends before the name is stored and
            // length-checked.
            base._table_name_set = _table_name_input_field.text.Trim('\u200B');
        }
        /// <summary>
        /// These defaults match users[0] and users[19], the initial positions of the two slider
        /// handles.
        /// </summary>
        private int _min_players_set = 5;           // 참가자 최소수
        private int _max_players_set = 1000;        // 참가자 최대수
        /// <summary>
        /// Twenty-nine player counts, at indexes 0 to 28, which is the range given to the players
        /// slider.
        /// </summary>
        private readonly int[] users = { 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000 };

        /// <summary>
        /// Split of the main total. ResetTableDefaults replaces these values with BettingLimitTable
        /// values on first setup.
        /// </summary>
        private long _buy_in_set_value = 9000;      // buy in값
        private long _fee_set_value = 1000;         // 수수료값

        /// <summary>
        /// Index into _re_entry_list. The starting value of 2 selects a count of 3.
        /// </summary>
        private int _re_entry_list_pin = 2;   // 1, 2, 3, 4, 5, 무제한, 값중 하나를 가진다. 

        /// <summary>
        /// 0xff marks unlimited re-entries. It still fits the byte field sent to the server.
        /// </summary>
        private readonly int[] _re_entry_list = { 1, 2, 3, 4, 5, 0xff };    // 리엔트리 가능한 개수 리스트 0xff : 무제한

        /// <summary>
        /// Values that each re-entry row returns to when ReEntry_Initialize or
        /// ReEntry_SetDifferent_Init_Index resets it.
        /// </summary>
        private long _init_reentry_buy_in_set_value = 9000;      // buy in값
        private long _init_reentry_fee_set_value = 1000;         // 수수료값

        /// <summary>
        /// Five rows, one per possible limited re-entry. An unlimited count uses only row 0.
        /// </summary>
        private readonly long[] _reentry_buy_in_set_value = { 9000, 9000, 9000, 9000, 9000 };      // 리엔트리 각 단계의 buy in값
        private readonly long[] _reentry_fee_set_value = { 1000, 1000, 1000, 1000, 1000 };         // 리엔트리 각 단계의 수수료값


        /// <summary>
        /// Turning freeroll on forces per-re-entry buy-ins on. The toggle for that option stays
        /// locked for as long as freeroll is set.
        /// </summary>
        protected bool Is_freeroll_set
        {
            get { return _is_freeroll_set; }
            set
            {
                _is_freeroll_set = value;
                if (value)
                {
                    _re_entry_different_on = true;
                    _reentry_diffenrent_buyin_off_toggle.SetSelect(true);
                }
                // Turning freeroll off unlocks the toggle but leaves _re_entry_different_on as it
                // was.
                _reentry_diffenrent_buyin_off_toggle.interactive = !value;
            }
        }

        /// <summary>
        /// Resets every re-entry cost row to the initial buy-in and fee, with input fields hidden
        /// and display texts shown with formatted values. A null array counts as empty, and null
        /// elements are skipped. Any exception silently stops the remaining work.
        /// </summary>
        public void ReEntry_Initialize()
        {
            try
            {
                int _buy_In_Input_Length = _reentry_total_buy_in_list_inputfield != null ? _reentry_total_buy_in_list_inputfield.Length : 0;
                for (int i = 0; i < _buy_In_Input_Length; i++)
                {
                    InputField _buy_In_Input = _reentry_total_buy_in_list_inputfield[i];
                    if (null == _buy_In_Input)
                        continue;

                    _buy_In_Input.gameObject.SetActive(false);
                }

                int _fee_Input_Length = _reentry_fee_list_inputfield != null ? _reentry_fee_list_inputfield.Length : 0;
                for (int i = 0; i < _fee_Input_Length; i++)
                {
                    InputField _fee_Input = _reentry_fee_list_inputfield[i];
                    if (null == _fee_Input)
                        continue;

                    _fee_Input.gameObject.SetActive(false);
                }

                // The values are reset before the texts, so the stored amounts and the displayed
                // text match.
                var _init_Setting_Origin_Value_Length = this._reentry_buy_in_set_value.Length;
                for (int i = 0; i < _init_Setting_Origin_Value_Length; i++)
                {
                    _reentry_buy_in_set_value[i] = _init_reentry_buy_in_set_value;
                }

                var _init_Setting_Fee_Origin_Value_Length = this._reentry_fee_set_value.Length;
                for (int i = 0; i < _init_Setting_Fee_Origin_Value_Length; i++)
                {
                    _reentry_fee_set_value[i] = _init_reentry_fee_set_value;
                }

                // Formatted once and reused for every row, since all rows get the same values.
                string _total = NumberFormatting.FormatClubChip(_club_no, _init_reentry_buy_in_set_value + _init_reentry_fee_set_value, ScalingMode.Auto);
                string _buy_In = NumberFormatting.FormatClubChip(_club_no, _init_reentry_buy_in_set_value, ScalingMode.Auto);
                string _fee = NumberFormatting.FormatClubChip(_club_no, _init_reentry_fee_set_value, ScalingMode.Auto);


                int _reentry_total_buy_in_list_textfield_Length = _reentry_total_buy_in_list_textfield != null ? _reentry_total_buy_in_list_textfield.Length : 0;
                for (int i = 0; i < _reentry_total_buy_in_list_textfield_Length; i++)
                {
                    GameObject _t_reentry_total_buy_in_list_textfield = _reentry_total_buy_in_list_textfield[i];
                    if (null == _t_reentry_total_buy_in_list_textfield)
                        continue;

                    _t_reentry_total_buy_in_list_textfield.SetActive(true);
                }

                int _reentry_total_buy_in_list_text_Length = _reentry_total_buy_in_list_text != null ? _reentry_total_buy_in_list_text.Length : 0;
                for (int i = 0; i < _reentry_total_buy_in_list_text_Length; i++)
                {
                    Text _t_reentry_total_buy_in_list_text = _reentry_total_buy_in_list_text[i];
                    if (null == _t_reentry_total_buy_in_list_text)
                        continue;

                    _t_reentry_total_buy_in_list_text.gameObject.SetActive(true);
                    _t_reentry_total_buy_in_list_text.text = _total;
                }

                int _reentry_buy_in_list_text_Length = _reentry_buy_in_list_text != null ? _reentry_buy_in_list_text.Length : 0;
                for (int i = 0; i < _reentry_buy_in_list_text_Length; i++)
                {
                    Text _t_reentry_buy_in_list_text = _reentry_buy_in_list_text[i];
                    if (null == _t_reentry_buy_in_list_text)
                        continue;

                    _t_reentry_buy_in_list_text.gameObject.SetActive(true);
                    _t_reentry_buy_in_list_text.text = _buy_In;
                }

                int _reentry_fee_list_textfield_Length = _reentry_fee_list_textfield != null ? _reentry_fee_list_textfield.Length : 0;
                for (int i = 0; i < _reentry_fee_list_textfield_Length; i++)
                {
                    GameObject _t_reentry_fee_list_textfield = _reentry_fee_list_textfield[i];
                    if (null == _t_reentry_fee_list_textfield)
                        continue;

                    _t_reentry_fee_list_textfield.SetActive(true);
                }

                int _reentry_fee_list_text_Length = _reentry_fee_list_text != null ? _reentry_fee_list_text.Length : 0;
                for (int i = 0; i < _reentry_fee_list_text_Length; i++)
                {
                    Text _t_reentry_fee_list_text = _reentry_fee_list_text[i];
                    if (null == _t_reentry_fee_list_text)
                        continue;

                    _t_reentry_fee_list_text.gameObject.SetActive(true);
                    _t_reentry_fee_list_text.text = _fee;
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets one row the way ReEntry_Initialize resets all of them. The value arrays are
        /// length-checked. An index past the UI arrays throws, and the empty catch ends the method
        /// at that point.
        /// </summary>
        public void ReEntry_SetDifferent_Init_Index(int _index)
        {
            try
            {
                if (null != _reentry_total_buy_in_list_inputfield[_index])
                    _reentry_total_buy_in_list_inputfield[_index].gameObject.SetActive(false);

                if (null != _reentry_fee_list_inputfield[_index])
                    _reentry_fee_list_inputfield[_index].gameObject.SetActive(false);


                if (_reentry_buy_in_set_value.Length > _index)
                    _reentry_buy_in_set_value[_index] = _init_reentry_buy_in_set_value;

                if (_reentry_fee_set_value.Length > _index)
                    _reentry_fee_set_value[_index] = _init_reentry_fee_set_value;

                string _total = NumberFormatting.FormatClubChip(_club_no, _init_reentry_buy_in_set_value + _init_reentry_fee_set_value, ScalingMode.Auto);
                string _buy_In = NumberFormatting.FormatClubChip(_club_no, _init_reentry_buy_in_set_value, ScalingMode.Auto);
                string _fee = NumberFormatting.FormatClubChip(_club_no, _init_reentry_fee_set_value, ScalingMode.Auto);

                if (null != _reentry_total_buy_in_list_textfield[_index])
                    _reentry_total_buy_in_list_textfield[_index].SetActive(true);

                if (null != _reentry_total_buy_in_list_text[_index])
                {
                    _reentry_total_buy_in_list_text[_index].gameObject.SetActive(true);
                    _reentry_total_buy_in_list_text[_index].text = _total;
                }

                if (null != _reentry_buy_in_list_text[_index])
                {
                    _reentry_buy_in_list_text[_index].gameObject.SetActive(true);
                    _reentry_buy_in_list_text[_index].text = _buy_In;
                }

                if (null != _reentry_fee_list_textfield[_index])
                    _reentry_fee_list_textfield[_index].SetActive(true);

                if (null != _reentry_fee_list_text[_index])
                {
                    _reentry_fee_list_text[_index].gameObject.SetActive(true);
                    _reentry_fee_list_text[_index].text = _fee;
                }

            }
            catch { }

        }

        /// <summary>
        /// Opens the total buy-in for editing. The display text is parsed back to chips and
        /// reformatted without a currency symbol, so the field starts with a plain number.
        /// </summary>
        public void OnClickTotalBuyinInput()
        {
            // While the field is already open, what the user has typed is kept.
            if (_total_buy_in_inputfield.gameObject.activeSelf)
                return;

            _total_buy_in_textfield.SetActive(false);

            // An empty display starts the field at 0.
            if (string.IsNullOrEmpty(_total_buy_in_text.text))
            {
                _total_buy_in_inputfield.text = "0";
            }
            else
            {
                long _total_chip = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _total_chip);
                // Group separators are removed so the input field holds plain digits.
                buffer = buffer.Replace(",", "");
                _total_buy_in_inputfield.text = buffer;
            }

            _total_buy_in_inputfield.gameObject.SetActive(true);
            _total_buy_in_inputfield.ActivateInputField();
        }

        /// <summary>
        /// Commits a typed re-entry fee. Both input fields of the row close. The total is read from
        /// the row's display text, so only the split between buy-in and fee changes.
        /// </summary>
        public void OnEndEdit_Reentry_Fee(int _index)
        {
            _reentry_total_buy_in_list_inputfield[_index].gameObject.SetActive(false);
            _reentry_total_buy_in_list_textfield[_index].SetActive(true);
            _reentry_total_buy_in_list_text[_index].gameObject.SetActive(true);

            _reentry_fee_list_inputfield[_index].gameObject.SetActive(false);
            _reentry_fee_list_textfield[_index].SetActive(true);
            _reentry_fee_list_text[_index].gameObject.SetActive(true);

            long _fee_Input_value = NumberFormatting.ParseChipAmount(_reentry_fee_list_inputfield[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            long _Total_value = NumberFormatting.ParseChipAmount(_reentry_total_buy_in_list_text[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // The fee is held between 1 and half the total, and is 0 only when the total is 0. For
            // example, a total of 10000 with 7000 typed gives a fee of 5000 and a buy-in of 5000,
            // and typing 0 gives a fee of 1.
            _reentry_fee_set_value[_index] = (_Total_value == 0) ? 0 : (Math.Max(Math.Min(_Total_value / 2, _fee_Input_value), 1));
            // The buy-in is whatever remains, so the buy-in and fee always add back to the total
            // that is shown.
            _reentry_buy_in_set_value[_index] = _Total_value - _reentry_fee_set_value[_index];

            // Every text of the row is rewritten from the stored pair, so the input and the
            // display agree.
            _reentry_total_buy_in_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[_index] + _reentry_fee_set_value[_index], ScalingMode.Auto);
            _reentry_total_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[_index] + _reentry_fee_set_value[_index], ScalingMode.Auto);
            _reentry_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[_index], ScalingMode.Auto);
            _reentry_fee_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[_index], ScalingMode.Auto);
            _reentry_fee_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[_index], ScalingMode.Auto);
        }

        /// <summary>
        /// Selects a blind speed by button index. A repeated click returns before any work. An
        /// index outside 0 to 3 is stored but leaves the speed unchanged.
        /// </summary>
        public void OnClickBlindStructure(int _index)
        {
            if (_blind_button_index == _index)
                return;

            _blind_button_index = _index;

            if (_index == 0)
            {
                _blind_up_speed_set = AnimationSpeed.slow;
            }
            else if (_index == 1)
            {
                _blind_up_speed_set = AnimationSpeed.standard;
            }
            else if (_index == 2)
            {
                _blind_up_speed_set = AnimationSpeed.turbo;
            }
            else if (_index == 3)
            {
                _blind_up_speed_set = AnimationSpeed.hyper_turbo;
            }
            // The multi-day panel receives the last blind level for the new speed, or 80 when no
            // blind pair matches.
            _multiDayUI.SetMaxBlindLv(GetMaxBlindLv());
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Check function of _satellite_game_toggles[0], set in Awake. It refuses with a warning
        /// while multi-day or bounty is on.
        /// </summary>
        private bool CanEnableSatellite(bool value)
        {
            if (_isMultiDayGameSet)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_set_error_2"),
                                                        MessageBoxKind.Warning, -1L);
                return false;
            }

            if (_isBounty)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_set_error_3"),
                                                            MessageBoxKind.Warning, -1L);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Callback of the re-entry toggle, also called directly when late registration drops to
        /// zero. When turning on is allowed, the method syncs the toggle, resets the count and pin
        /// to the default of 3, and rebuilds the section.
        /// </summary>
        public void OnToggleClickReentry(bool on)
        {
            // Re-entry needs a late registration window. With none, turning it on is refused and
            // the toggle goes back to its previous state.
            if (0 == _late_registration_set)
            {
                if (on)
                {
                    _reentry_on_toggle.SetSelect(_re_entry_on);
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_create_error_reentry"), MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            // The toggle is set only when it differs, which covers direct calls where the toggle
            // was not clicked.
            if (_reentry_on_toggle.IsSelected() != on)
                _reentry_on_toggle.SetSelect(on);

            _re_entry_on = on;
            // A count of 3 matches _re_entry_list[2], the pin value set just below, so the count
            // and the pin agree.
            _re_entry_set = _re_entry_on ? 3 : 0;   // set to its default value

            // Turning on also clears per-row pricing. Turning off leaves the pin and the per-row
            // flag as they were.
            if (_re_entry_on)
            {
                _re_entry_list_pin = 2;
                _re_entry_different_on = false;
            }



            // Freeroll overrides the reset above, so per-row pricing stays on even with re-entry
            // off.
            if (_is_freeroll_set) // Freeroll
            {
                _re_entry_different_on = true;
            }

            // The toggle is set to match even when the value did not change.
            _reentry_diffenrent_buyin_off_toggle.SetSelect(_re_entry_different_on);

            CheckExpandReentry();   // 높이변경
        }

        /// <summary>
        /// Stores both picked times and redraws the labels. Both values are stored as given.
        /// </summary>
        public void TimePickerConfirm(long start_time_ticks, long reg_time_ticks)
        {
            _start_time_set = start_time_ticks;
            _reg_time_set = reg_time_ticks;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Check function for the re-entry toggle, with the same late-registration rule as
        /// OnToggleClickReentry.
        /// </summary>
        private bool CanEnableReentry(bool isOn)
        {
            if (_late_registration_set == 0 && isOn)
            {
                _reentry_on_toggle.SetSelect(_re_entry_on);
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_create_error_reentry"),
                                                            MessageBoxKind.Warning, -1L);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Only a create-game response is handled. Any other packet type is ignored.
        /// </summary>
        public override void ResDataInfo(pk_encoder packet)
        {
            ClubPackets3.P_Club_Mtt_Create_Game_RES packet_res = packet as ClubPackets3.P_Club_Mtt_Create_Game_RES;
            if (packet_res != null)
                HandleCreateGameResult(packet_res);
        }



        /// <summary>
        /// Filters each edit of the total buy-in. The text is first normalized by the
        /// StringExtensions2 helpers. Empty text is allowed so the user can clear the field, while
        /// more than two decimals or a value over the cap reverts to the last accepted text.
        /// </summary>
        public void OnValueChanged_TotalBuyIn()
        {
            _total_buy_in_inputfield.text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_total_buy_in_inputfield.text));

            // SetTextWithoutNotify clears the field without raising another value-changed event.
            if (string.IsNullOrEmpty(_total_buy_in_inputfield.text))
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(string.Empty);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }
            else if (2 < StringExtensions2.GetDecimalPlaces(_total_buy_in_inputfield.text))
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(totalbuyIn_before_value_tmp);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }


            // The total buy-in is capped at 10,000,000 in the club's currency.
            long _max_Chip = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
            long _value = NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            if (_max_Chip < _value)
            {
                _total_buy_in_inputfield.SetTextWithoutNotify(totalbuyIn_before_value_tmp);
                _total_buy_in_inputfield.ActivateInputField();
                return;
            }


            // Only a text that passed every check becomes the new fallback.
            totalbuyIn_before_value_tmp = _total_buy_in_inputfield.text;
        }

        /// <summary>
        /// Per-row fee filter. It follows the same steps as OnValueChanged_Fee and uses the row's
        /// total display text as the total.
        /// </summary>
        public void OnValueChanged_Reentry_Fee(int _index)
        {
            _reentry_fee_list_inputfield[_index].text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_reentry_fee_list_inputfield[_index].text));

            if (string.IsNullOrEmpty(_reentry_fee_list_inputfield[_index].text))
            {
                _reentry_fee_list_inputfield[_index].text = "";
                _reentry_fee_list_inputfield[_index].ActivateInputField();
                return;
            }
            else if (2 < StringExtensions2.GetDecimalPlaces(_reentry_fee_list_inputfield[_index].text))
            {
                _reentry_fee_list_inputfield[_index].text = reentry_fee_before_value_tmp;
                _reentry_fee_list_inputfield[_index].ActivateInputField();
                return;
            }


            long fee = NumberFormatting.ParseChipAmount(_reentry_fee_list_inputfield[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // The total comes from the display text, which holds the row's last committed total.
            long buyInFee = NumberFormatting.ParseChipAmount(_reentry_total_buy_in_list_text[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // When the fee exceeds the total, the amount checked against the cap is the fee
            // through ApplyPercent with 900. Otherwise it is the buy-in that would remain.
            long val = (buyInFee < fee) ? NumberFormatting.ApplyPercent(fee, 900) : buyInFee - fee;

            long _max_Chip = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            if (_max_Chip < val)
            {
                _reentry_fee_list_inputfield[_index].text = reentry_fee_before_value_tmp;
                _reentry_fee_list_inputfield[_index].ActivateInputField();
                return;
            }

            reentry_fee_before_value_tmp = _reentry_fee_list_inputfield[_index].text;
        }

        /// <summary>
        /// Opens or closes the guarantee section to match the freeroll state. On: the section
        /// opens, the current input is committed as the amount, and both toggles are locked. Off:
        /// the section closes, the amount is set to 0, and both toggles are unlocked.
        /// </summary>
        private void ApplyFreerollGuarantee(bool on)
        {
            if (on)
            {
                ResizeGuaranteeSection(true);
                _guarantee_on_toggle.SetSelect(true);
                // Commits whatever is in the guarantee input, so _guarantee_prize_set reflects it.
                OnEndEditGuaranteePrize();
                _guarantee_on_toggle.SetInteractiveToggle(false);
                _guarantee_off_toggle.SetInteractiveToggle(false);
            }
            else
            {
                ResizeGuaranteeSection(false);
                _guarantee_off_toggle.SetSelect(false);
                _guarantee_prize_set = 0;
                UpdateViewFullDisplay();

                _guarantee_on_toggle.SetInteractiveToggle(true);
                _guarantee_off_toggle.SetInteractiveToggle(true);
            }
        }

        /// <summary>
        /// Shows the on or off layout and updates the flag. When turning on, it fills the multi-day
        /// panel with the current last blind level and payout.
        /// </summary>
        public void OnToggleClickMultiDay(bool on)
        {
            if (on)
            {
                _multiDayGameToggles[0].SetSelect(false);
            }
            else
            {
                _multiDayGameToggles[1].SetSelect(true);
            }
            SetObjectActive(_multiDayGameOffObj, !on);
            SetObjectActive(_multiDayGameOnObj, on);

            _isMultiDayGameSet = on;
            if (on)
            {
                _multiDayUI.InitData(GetMaxBlindLv(), GetPayOut());
            }
            // A multi-day game hides the single start and registration times.
            _startTimeGo.SetActive(!on);
            _registrationTimeGo.SetActive(!on);
        }
        /// <summary>
        /// Chooses the game variant. A repeated index returns early. Otherwise the max seat count
        /// resets to the variant maximum from BettingLimitTable.
        /// </summary>
        public void OnClickGameVariableButton(int _index)
        {
            if (_game_variant_idx == _index)
                return;

            _game_variant_idx = _index;

            _max_seat_set = BettingLimitTable.GetMaxPlayersByVariant(ResolveGameType(), GetTableVariant());

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Commits a typed re-entry total for one row and closes both inputs of the row. Empty text
        /// stores zero for both the buy-in and the fee.
        /// </summary>
        public void OnEndEdit_Reentry(int _index)
        {
            _reentry_total_buy_in_list_inputfield[_index].gameObject.SetActive(false);
            _reentry_total_buy_in_list_textfield[_index].SetActive(true);
            _reentry_total_buy_in_list_text[_index].gameObject.SetActive(true);

            _reentry_fee_list_inputfield[_index].gameObject.SetActive(false);
            _reentry_fee_list_textfield[_index].SetActive(true);
            _reentry_fee_list_text[_index].gameObject.SetActive(true);

            // Zero row totals are caught at create or save, which require a positive buy-in in
            // each shown row while per-row pricing is on.
            if (string.IsNullOrEmpty(_reentry_total_buy_in_list_inputfield[_index].text))
            {
                _reentry_buy_in_set_value[_index] = 0;
                _reentry_fee_set_value[_index] = 0;

                _reentry_total_buy_in_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _reentry_total_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _reentry_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _reentry_fee_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _reentry_fee_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
            }
            else
            {
                // The total is parsed in the club's currency before the floor and split below.
                long _total = NumberFormatting.ParseChipAmount(_reentry_total_buy_in_list_inputfield[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                // Any total from 1 to 9 is raised to 10, the same floor the main buy-in uses.
                if (_total > 0 && _total < 10)
                    _total = 10;

                // The re-entry buy-in comes from the total through ApplyPercent with 90, and the
                // fee takes the remainder.
                _reentry_buy_in_set_value[_index] = NumberFormatting.ApplyPercent(_total, 90);
                _reentry_fee_set_value[_index] = _total - _reentry_buy_in_set_value[_index];

                _reentry_total_buy_in_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, _total, ScalingMode.Auto);
                _reentry_total_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _total, ScalingMode.Auto);
                _reentry_buy_in_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[_index], ScalingMode.Auto);
                _reentry_fee_list_inputfield[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[_index], ScalingMode.Auto);
                _reentry_fee_list_text[_index].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[_index], ScalingMode.Auto);
            }
            // Redraws the main section. The re-entry row texts were already written above.
            UpdateViewFullDisplay();
        }


        /// <summary>
        /// Swaps the guarantee on and off layouts and changes the scroll content height by the
        /// difference in their sizes. For example, an on layout 300 high and an off layout 100 high
        /// add 200 when shown and remove 200 when hidden.
        /// </summary>
        protected void ResizeGuaranteeSection(bool show)
        {
            // Returning early when nothing changes keeps the content height from being adjusted
            // twice.
            if (show == _guarantee_on_obj.activeSelf)
                return;

            var t_on = _guarantee_on_obj.GetComponent<RectTransform>().sizeDelta.y;
            var t_off = _guarantee_off_obj.GetComponent<RectTransform>().sizeDelta.y;

            // The content height changes by the difference between the on and off layouts, and
            // that difference is subtracted when hiding.
            float diff = t_on - t_off;
            if (!show)
                diff *= (-1);

            _guarantee_off_obj.SetActive(!show);
            _guarantee_on_obj.SetActive(show);
            // Only the height changes. The width is kept.
            _content_rt.sizeDelta = new Vector2(_content_rt.sizeDelta.x, _content_rt.sizeDelta.y + diff);
        }

        /// <summary>
        /// Callback for the authorized register toggle.
        /// </summary>
        private void OnAuthorizedRegisterChanged(bool isOn)
        {
            _is_authorized_register_set = isOn;
        }

        /// <summary>
        /// Index 0 picks Progressive, and any other index picks ko.
        /// </summary>
        public void OnClickBounty(int _index)
        {
            _bountyType = _index == 0 ? CountryGroup.Progressive : CountryGroup.ko;

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Filters each edit of the main fee. The total comes from the total display text, and the
        /// fee is checked against the chip cap in the same way as a re-entry fee.
        /// </summary>
        public void OnValueChanged_Fee()
        {
            _fee_inputfield.text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_fee_inputfield.text));

            if (string.IsNullOrEmpty(_fee_inputfield.text))
            {
                _fee_inputfield.text = "";
                _fee_inputfield.ActivateInputField();
                return;
            }
            else if (2 < StringExtensions2.GetDecimalPlaces(_fee_inputfield.text))
            {
                _fee_inputfield.text = fee_before_value_tmp;
                _fee_inputfield.ActivateInputField();
                return;
            }


            long fee = NumberFormatting.ParseChipAmount(_fee_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // The display text holds the last committed total, since the total input is closed
            // while the fee is edited.
            long buyInFee = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // Same cap check as for re-entry fees: an oversized fee is measured through
            // ApplyPercent with 900, and a normal one by the remaining buy-in.
            long val = (buyInFee < fee) ? NumberFormatting.ApplyPercent(fee, 900) : buyInFee - fee;

            long _max_Chip = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            if (_max_Chip < val)
            {
                _fee_inputfield.text = fee_before_value_tmp;
                _fee_inputfield.ActivateInputField();
                return;
            }

            fee_before_value_tmp = _fee_inputfield.text;
        }

        /// <summary>
        /// Fills the multi-day panel when it opens and whenever the payout changes.
        /// </summary>
        private int GetPayOut()
        {
            switch (_payout_type_set)
            {
                case ClubSngRate.percent_10:
                case ClubSngRate.percent_12:
                case ClubSngRate.percent_15:
                case ClubSngRate.percent_20:
                    // The four supported payout types are passed on as their numeric values. Any
                    // other type gives 0.
                    return (int)_payout_type_set;
                default:
                    return 0;
            }
        }
        public void OnClickPayoutStructureDetail()
        {
            // Opens the payout popup for the currently chosen payout type.
            Singleton2<PopupManager3>.Instance.ShowTournamentPayouts(_payout_structure_guide_button, TournamentPayOutMTTPopup.TYPE.creator, _payout_type_set, true);
        }

        /// <summary>
        /// Enables or disables the plus and minus buttons at the ends of their ranges. Seats stop
        /// at 2 and at the variant's side maximum. Re-entry stops at the first list entry and at
        /// 0xff. For example, pin 0 (a count of 1) disables minus, and pin 5 (unlimited) disables
        /// plus.
        /// </summary>
        public void ButtonInteractive()
        {
            int span = BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant());

            _max_seat_minus_button.interactable = _max_seat_set <= 2 ? false : true;
            _max_seat_plus_button.interactable = _max_seat_set >= span ? false : true;

            _reentry_minus_button.interactable = (_re_entry_list.First() < _re_entry_list[_re_entry_list_pin]) ? true : false;
            _reentry_plus_button.interactable = (_re_entry_list.Last() > _re_entry_list[_re_entry_list_pin]) ? true : false;
        }

        /// <summary>
        /// Plays Pressed on the chosen union tab and Normal on the others, then records the choice.
        /// Nothing happens while the union tab object is hidden, and both InitialSetting and
        /// TempleteLoadDisplay hide it.
        /// </summary>
        public void OnClickUnionGameToggle(int index)
        {
            if (_union_select_tab_obj.activeSelf == false)
                return;

            for (int i = 0; i < _create_union_toggle.Length; i++)
            {
                if (i == index)
                    _create_union_toggle[i].Play("Pressed");
                else
                    _create_union_toggle[i].Play("Normal");
            }

            // The animation states are set before this check, so a repeated click still refreshes
            // the visuals.
            if (_union_toggle_click_index == index)
                return;


            _union_toggle_click_index = index;

            // Index 0 is a union game, and any other index is a club-only game.
            if (index == 0)
                _is_union_game = true;      // 소속클럽(연맹)
            else
                _is_union_game = false;     // 클럽 개별
        }

        /// <summary>
        /// Commits a typed main fee. Both inputs close, and the total is read from the total
        /// display text, so only the split changes.
        /// </summary>
        public void OnEndEdit_Fee()
        {
            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);

            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);

            long _fee_Input_value = NumberFormatting.ParseChipAmount(_fee_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            long _Total_value = NumberFormatting.ParseChipAmount(_total_buy_in_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            // Same rule as for re-entry fees: the fee is held between 1 and half the total, and is
            // 0 only for a zero total. For example, a total of 100 with a typed fee of 80 stores a
            // fee of 50.
            _fee_set_value = (_Total_value == 0) ? 0 : (Math.Max(Math.Min(_Total_value / 2, _fee_Input_value), 1));
            // Deriving the buy-in as a remainder keeps buy-in plus fee equal to the total.
            _buy_in_set_value = _Total_value - _fee_set_value;

            // Every main buy-in text is rewritten from the stored pair.
            _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
            _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            _fee_text.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
        }


        /// <summary>
        /// Opens the guarantee amount for editing. The field starts from the display text as a
        /// plain number.
        /// </summary>
        public void OnClickGuaranteePrizeInput()
        {
            if (_guarantee_input_field.gameObject.activeSelf)
                return;

            _guarantee_text_field.SetActive(false);

            if (string.IsNullOrEmpty(_guarantee_text.text))
            {
                _guarantee_input_field.text = "0";
            }
            else
            {
                long _total_chip = NumberFormatting.ParseChipAmount(_guarantee_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _total_chip);
                buffer = buffer.Replace(",", "");
                _guarantee_input_field.text = buffer;
            }

            _guarantee_input_field.gameObject.SetActive(true);
            _guarantee_input_field.ActivateInputField();
        }

        /// <summary>
        /// Handles the ClubGameInfo message from the club subscription. A message with no game is
        /// ignored. Otherwise the target's tour number, buy-in, start time and bounty type are
        /// stored and the target item is shown.
        /// </summary>
        private void OnSatelliteTargetReceived(ClubModels.ClubGameInfo message)
        {
            if (message.Game == null)
                return;

            var game = message.Game;
            _satelliteTourNo = message.Game.tour_no;
            // The buy-in is stored as buyin plus BigBlind from the target game.
            _satelliteBuyIn = game.buyin + game.BigBlind;
            _satelliteStartTime = game.start_time;
            _satelliteBounty = game.bounty_ty;

            _satellite_game_target.gameObject.SetActive(true);
            _satellite_game_target.SetDisp(_club_no, game);
        }

        /// <summary>
        /// Commits the guarantee amount. Empty text stores 0. Any other text is parsed in the
        /// club's currency, and the display is reformatted.
        /// </summary>
        public void OnEndEditGuaranteePrize()
        {
            _guarantee_input_field.gameObject.SetActive(false);
            _guarantee_text_field.SetActive(true);

            if (string.IsNullOrEmpty(_guarantee_input_field.text))
            {
                _guarantee_prize_set = 0;
                _guarantee_input_field.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _guarantee_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
            }
            else
            {
                _guarantee_prize_set = NumberFormatting.ParseChipAmount(_guarantee_input_field.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                _guarantee_text.text = NumberFormatting.FormatClubChip(_club_no, _guarantee_prize_set, ScalingMode.Auto);
            }

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Predicate for GetMaxBlindLv. It matches the blind pair whose speed is the chosen speed.
        /// </summary>
        private bool IsSelectedBlindSpeed(ClubPackets.P_Blind_Pair pair)
        {
            return pair.speed == _blind_up_speed_set;
        }

        /// <summary>
        /// Registered as the long-touch callback of the seat minus button. It lowers the seat count
        /// by one and stops at 2.
        /// </summary>
        public void OnClickTableSizeMinus()
        {
            --_max_seat_set;
            if (_max_seat_set <= 2) _max_seat_set = 2;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Commits a typed total buy-in. A bounty game rejects an empty or zero total. The total is
        /// then split into buy-in and fee, and the freeroll flag and the sections that depend on it
        /// are updated from the resulting buy-in.
        /// </summary>
        public void OnEndEdit_TotalBuyIn()
        {
            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);

            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);


            // A bounty game needs a nonzero buy-in. An empty or zero entry is replaced with 100
            // after the warning, so the parsing below never sees zero.
            if (_isBounty && (string.IsNullOrEmpty(_total_buy_in_inputfield.text) || 0 == NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text,
                                 ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no))))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_freeroll_bounty_error"),
                                                                        MessageBoxKind.Warning, -1L);
                _total_buy_in_inputfield.text = "100";
            }

            // Empty text sets both amounts to zero, which makes the game a freeroll below.
            if (string.IsNullOrEmpty(_total_buy_in_inputfield.text))
            {
                _buy_in_set_value = 0;
                _fee_set_value = 0;
                _total_buy_in_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
                _fee_text.text = NumberFormatting.FormatClubChip(_club_no, 0, ScalingMode.Auto);
            }
            else
            {
                long _total = NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                // Any total from 1 to 9 is raised to 10 so the split below can still leave a
                // buy-in and a fee. A total of 0 stays 0 and so marks a freeroll.
                if (_total > 0 && _total < 10)
                    _total = 10;

                // The buy-in comes from the total through ApplyPercent with 90. The fee is the
                // remainder, so no chip is lost in the split.
                _buy_in_set_value = NumberFormatting.ApplyPercent(_total, 90);
                _fee_set_value = _total - _buy_in_set_value;

                // Only the buy-in and fee texts are written here. UpdateViewFullDisplay at the end
                // rewrites the total.
                _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
                _fee_inputfield.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);
            }

            // A buy-in of zero or less marks the game as a freeroll. Setting the property also
            // forces the different-buy-in option on and locks its toggle.
            Is_freeroll_set = _buy_in_set_value <= 0 ? true : false;

            if (Is_freeroll_set) // Freeroll
            {
                // A freeroll forces per-re-entry buy-ins on before FreerollSetting locks the
                // guarantee section on.
                OnToggleClickDifferent(true);
                FreerollSetting();
            }
            else
            {
                // Passing false means the init skip does not apply, so the guarantee section is
                // closed, its amount set to 0 and both toggles unlocked.
                FreerollSetting(false);
            }


            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Opens the candidate game popup for satellite targets, with the current target tour
        /// number. Nothing happens while the club number is 0.
        /// </summary>
        public void OnClickShowSatelliteTarget()
        {
            if (_club_no == 0)
                return;

            Singleton2<PopupManager3>.Instance.ShowCandidateGame(_club_no, _satelliteTourNo, CandidateGamePopupModel.PanelKind.Satellite);
        }

        /// <summary>
        /// Opens the main fee for editing. The field starts from the fee display text as a plain
        /// number.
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
                long _total_chip = NumberFormatting.ParseChipAmount(_fee_text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _total_chip);
                buffer = buffer.Replace(",", "");
                _fee_inputfield.text = buffer;
            }

            _fee_inputfield.gameObject.SetActive(true);
            _fee_inputfield.ActivateInputField();
        }

        /// <summary>
        /// Break time callback. The value is also passed to the multi-day panel.
        /// </summary>
        public void OnClickBreakTime(bool on)
        {
            _is_break_time_set = on;
            _multiDayUI.IsBreakTime = on;
        }

        /// <summary>
        /// Stores the time-bank start seconds and refreshes the time-bank display, but only while
        /// its on section is showing.
        /// </summary>
        protected override void ApplyTimeBankStartSecs(int tick)
        {
            _time_bank_start_secs = tick;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        /// <summary>
        /// Registered as the long-touch callback of the seat plus button. It stops at the variant's
        /// side maximum.
        /// </summary>
        public void OnClickTableSizePlus()
        {
            ++_max_seat_set;
            int span = BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant());
            if (_max_seat_set >= span) _max_seat_set = span;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Rewrites every label and selection from the fields. Because most handlers end here, it
        /// also closes the main buy-in, fee and guarantee input fields, which ends any open edit of
        /// them. It finishes by updating the plus and minus buttons.
        /// </summary>
        public override void UpdateViewFullDisplay()
        {
            // Reapplies the union toggle visuals. The call returns early when the union tab is
            // hidden.
            OnClickUnionGameToggle(_is_union_game ? 0 : 1);
            _table_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tablesize_max"), _max_seat_set);
            _min_max_players_text.text = string.Format("{0} ~ {1}", NumberFormatting.FormatGrouped(_min_players_set), NumberFormatting.FormatGrouped(_max_players_set));

            // Each of the five action-time buttons has two text labels, at indexes i*2 and i*2+1.
            for (int i = 0; i < 5; i++)
            {
                // The five buttons show the first five entries of action_time_secs.
                string actionLabel = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), action_time_secs[i]);
                _action_time_buttons_text[i * 2].text = actionLabel;
                _action_time_buttons_text[i * 2 + 1].text = actionLabel;
            }

            // The variant buttons are marked only while the variant section is visible.
            if (_game_variant_obj.activeSelf)
                _game_variant_buttons[_game_variant_idx].SetIsOnWithoutNotify(true);

            _action_time_buttons[_action_time_select_index].SetIsOnWithoutNotify(true);

            _total_buy_in_inputfield.gameObject.SetActive(false);
            _total_buy_in_textfield.SetActive(true);
            _fee_inputfield.gameObject.SetActive(false);
            _fee_textfield.SetActive(true);

            // An empty or non-positive total shows zero for the total, buy-in and fee, whatever
            // the stored values are.
            bool noBuyIn = string.IsNullOrEmpty(_total_buy_in_inputfield.text) ||
                           NumberFormatting.ParseChipAmount(_total_buy_in_inputfield.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no)) <= 0;
            // For example, a total text of 0 shows 0 for the total, buy-in and fee, even if the
            // fields still hold an earlier split.
            long shownBuyIn = noBuyIn ? 0 : _buy_in_set_value;
            long shownFee = noBuyIn ? 0 : _fee_set_value;

            string totalLabel = NumberFormatting.FormatClubChip(_club_no, noBuyIn ? 0 : _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            _total_buy_in_inputfield.text = totalLabel;
            _total_buy_in_text.text = totalLabel;
            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, shownBuyIn, ScalingMode.Auto);
            string feeLabel = NumberFormatting.FormatClubChip(_club_no, shownFee, ScalingMode.Auto);
            _fee_inputfield.text = feeLabel;
            _fee_text.text = feeLabel;

            _startingChipsText.text = NumberFormatting.FormatGrouped(_startingChip);
            // Selections are set without notify, so a redraw does not call the click handlers
            // again.
            _blind_buttons[_blind_button_index].SetIsOnWithoutNotify(true);
            _bounty_type_toggles[_bountyType == CountryGroup.ko ? 1 : 0].SetIsOnWithoutNotify(true);

            if (_blind_up_speed_set == AnimationSpeed.slow)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_slow");
            else if (_blind_up_speed_set == AnimationSpeed.standard)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_standard");
            else if (_blind_up_speed_set == AnimationSpeed.turbo)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_turbo");
            else if (_blind_up_speed_set == AnimationSpeed.hyper_turbo)
                _blind_structure_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_blind_type_hyperturbo");

            // The level duration text uses the parent popup's blind interval for the chosen speed.
            _blind_level_up_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_blind_levelup_min"),
                                                      TimeHelpers.FormatMinutesOnly(_parent_popup.GetBlindInterval(_blind_up_speed_set)));
            _blind_starting_chips_text.text = NumberFormatting.FormatGrouped(_startingChip);

            if (_late_registration_set == 0)
                _late_registration_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_off");
            else
                _late_registration_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_late_registration_time"), _late_registration_set);

            _payout_structure_buttons[_payout_structure_index].SetIsOnWithoutNotify(true);

            _guarantee_input_field.gameObject.SetActive(false);
            _guarantee_text_field.SetActive(true);

            // Each time shows the select-time label until a value other than 0 is set.
            _start_time_text.text = _start_time_set == 0
                ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_time_select_time")
                : TimeHelpers.FormatUnixDateMinute(_start_time_set);
            _reg_time_text.text = _reg_time_set == 0
                ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_time_select_time")
                : TimeHelpers.FormatUnixDateMinute(_reg_time_set);

            // Only the four ratios in _bountyAmounts produce a label. Any other value leaves the
            // text empty.
            string bountyRatio = null;
            switch (_bountyAmount)
            {
                case PotSplitRatio.amt_1_divide_4:
                    bountyRatio = "1/4";
                    break;
                case PotSplitRatio.amt_1_divide_3:
                    bountyRatio = "1/3";
                    break;
                case PotSplitRatio.amt_1_divide_2:
                    bountyRatio = "1/2";
                    break;
                case PotSplitRatio.amt_2_divide_3:
                    bountyRatio = "2/3";
                    break;
            }
            _bountyAmountText.text = bountyRatio == null
                ? string.Empty
                : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_bounty_buyin"), bountyRatio);

            // Shows the minutes chosen on the blind interval slider.
            _blindUpText.text = NumberFormatting.FormatGrouped(_blindUpMinute) + " " + Singleton2<LocalizationManager>.Instance.Translate("label_minutes");
            ButtonInteractive();
        }

        private void OnStartingChipSliderChanged(float value)
        {
            // Adding 0.001 before truncating keeps a slider value that lands just under a whole
            // step, such as 4.9999, from rounding down to the previous index.
            _startingChip = _startingChipList[(int)(value + 0.001f)];
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Check function for the multi-day toggle. It refuses with a warning while a satellite
        /// game is set.
        /// </summary>
        private bool CanEnableMultiDay(bool value)
        {
            if (_is_satellite_game_set)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_set_error_1"),
                                                        MessageBoxKind.Warning, -1L);
                return false;
            }
            return true;
        }

        /// <summary>
        /// First-setup defaults, called from InitialSetting after the base reset. The buy-in, fee
        /// and starting stack come from BettingLimitTable for the resolved game type and the MTT
        /// variant, and the blind interval comes from its default limit.
        /// </summary>
        protected override void ResetTableDefaults()
        {
            base.ResetTableDefaults();
            _isPinToTheTopSet = false;
            _min_players_set = 5;
            _max_players_set = 1000;
            _buy_in_set_value = BettingLimitTable.GetChipCapLarge(ResolveGameType(), GetTableVariant());
            _fee_set_value = BettingLimitTable.GetChipCapSmall(ResolveGameType(), GetTableVariant());
            _is_authorized_register_set = false;
            _startingChip = BettingLimitTable.GetChipCapMedium(ResolveGameType(), GetTableVariant());
            _blindUpMinute = BettingLimitTable.GetDefaultLimit();
            _re_entry_set = 0;
            _blind_up_speed_set = AnimationSpeed.standard;
            _late_registration_set = 0;
            _payout_type_set = ClubSngRate.percent_15;
            _guarantee_prize_set = 0;
            _is_break_time_set = false;
            _start_time_set = 0;
            _reg_time_set = 0;
            _isChatRestriction = false;
        }

        /// <summary>
        /// Validates the form and sends a create request. The checks run in order: name length,
        /// description, guarantee, re-entry without late registration, per-row re-entry amounts or
        /// bounty with freeroll, password, fee without buy-in, then the satellite rules. Each
        /// failure warns, closes the wait popup and returns.
        /// </summary>
        public void OnClickCreateGame()
        {
            try
            {
                // The wait popup is shown first, so every early return has to close it.
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickCreateGame");

                // The name must be 2 to 40 characters long.
                if (base._table_name_set.Length < 2 || base._table_name_set.Length > 40)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_name_check"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // Only a description that is switched on must hold text other than whitespace.
                if (_isDescription && string.IsNullOrWhiteSpace(_descriptionInputField.text))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_description_error"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // An open guarantee section with a zero amount is rejected.
                if (_guarantee_on_obj.activeSelf && _guarantee_prize_set == 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200769"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // Re-entry needs late registration even if the toggle state was set another way,
                // for example by a loaded template.
                if (0 < _re_entry_set && _late_registration_set == 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_create_error_reentry"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // The bounty-with-freeroll check is the else branch, so it runs only when per-row
                // re-entry pricing is not in use. CanEnableBounty keeps bounty from being turned
                // on while per-row pricing is on.
                if (_re_entry_on && _re_entry_different_on)
                {
                    int _reetry_Set_Count = _re_entry_set;
                    // An unlimited count uses one cost entry, so only the first row is checked and
                    // sent.
                    if (_reetry_Set_Count >= 0xff)
                        _reetry_Set_Count = 1;

                    bool _zero_Bool = false;
                    // Every visible re-entry row needs a buy-in greater than zero.
                    for (int i = 0; i < _reetry_Set_Count; i++)
                    {
                        if (_reentry_buy_in_set_value[i] <= 0)
                            _zero_Bool = true;
                    }

                    if (_zero_Bool)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_reentry_amount"),
                                                                        MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }
                else if (_isBounty && _is_freeroll_set)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_freeroll_bounty_error"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // The password is checked only for a private game.
                if (_is_private_game_set)
                {
                    if (String.IsNullOrEmpty(_private_game_input_field.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"),
                                                                        MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }

                    // The password must be 4 to 8 characters long.
                    if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"),
                                                                        MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                // A fee with no buy-in is rejected.
                if (0 >= _buy_in_set_value && 0 < _fee_set_value)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200767"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // Example of the buy-in rule: a target buy-in of 10000 allows up to 5000 here,
                // while 6000 doubles to 12000 and is rejected. The rule applies only while the
                // target bounty is None2.
                if (_is_satellite_game_set)
                {
                    // 위성게임은 목표 게임 바이인의 절반까지만 허용
                    if (_satelliteBounty == CountryGroup.None2 && _buy_in_set_value * 2 > _satelliteBuyIn)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_buyin_error"),
                                                                        MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }

                    // Only on the live site, the satellite must start at least 600 start-time
                    // units before its target.
                    if (AppEnvironment.IsLiveSite() && _start_time_set + 600 > _satelliteStartTime)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_set_error_4"),
                                                                        MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                // Fields are copied from the panel state. The byte casts keep the lower 8 bits of
                // each value.
                ClubPackets._s_club_mtt_option _option = new ClubPackets._s_club_mtt_option();
                _option.club_no = _club_no;
                _option.is_union_game = _is_union_game;
                // The parent popup turns the variant index and the hi-lo flag into the table type
                // number.
                _option.SiNumber = _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled());
                _option.name = base._table_name_set;
                _option.pin_of_top = _isPinToTheTopSet;
                // The seat count and the other byte fields are truncated to a byte. The counts
                // used here stay within byte range.
                _option.table_max_seat = (byte)_max_seat_set;
                _option.min_players = _min_players_set;
                _option.max_players = _max_players_set;
                _option.action_time = base._action_time_sec_set;
                // The buy-in and fee are sent separately, and their sum is the displayed total.
                _option.buyin_cost.buyin = _buy_in_set_value;
                _option.buyin_cost.fee = _fee_set_value;
                _option.start_chip = _startingChip;
                _option.blind_speed = _blind_up_speed_set;
                _option.payout_ty = _payout_type_set;
                _option.guaranteed = _guarantee_prize_set;
                _option.autho_buyin_yn = _is_authorized_register_set;
                // Late registration goes out in minutes, as an int.
                _option.lr_minute = _late_registration_set;
                _option.break_time_yn = _is_break_time_set;
                _option.re_entry_cnt = (byte)_re_entry_set;      //리엔트리
                _option.start_dt = _start_time_set;
                _option.reg_start_dt = _reg_time_set;
                // Blind interval entries run from 2 to 40 minutes, within byte range.
                _option.blind_interval = (byte)_blindUpMinute;

                if (_is_private_game_set)
                    _option.private_pwd = _private_game_input_field.text;
                else
                    _option.private_pwd = "";

                // Sent as true only when re-entry is on as well as per-row pricing.
                _option.re_entry_diff_buyin_yn = _re_entry_on && _re_entry_different_on;

                // Built whenever re-entry is on, but attached below only when per-row pricing is
                // on.
                List<PokerPackets2.P_MTT_Buyin_Cost> re_entry_cost_list = new List<PokerPackets2.P_MTT_Buyin_Cost>();

                if (_re_entry_on)
                {
                    int _reetry_Set_Count = _re_entry_set;
                    // An unlimited count sends a single re-entry cost, matching the single row
                    // shown for it.
                    if (_reetry_Set_Count >= 0xff)
                        _reetry_Set_Count = 1;

                    // Limited counts run from 1 to 5, matching the five stored rows.
                    for (int i = 0; i < _reetry_Set_Count; i++)
                    {
                        PokerPackets2.P_MTT_Buyin_Cost temp_Buyin_Cost = new PokerPackets2.P_MTT_Buyin_Cost();
                        temp_Buyin_Cost.buyin = _reentry_buy_in_set_value[i];
                        temp_Buyin_Cost.fee = _reentry_fee_set_value[i];
                        re_entry_cost_list.Add(temp_Buyin_Cost);
                    }
                }

                // The cost list is attached only when per-re-entry buy-ins are on. Otherwise the
                // field on the option is left untouched.
                if (_re_entry_different_on)
                    _option.re_entry_cost_list = re_entry_cost_list;

                // A time bank of 0 is sent when the time bank section is hidden.
                _option.time_bank_time = (byte)((_time_bank_on_obj.activeSelf) ? _time_bank_start_secs : 0);
                _option.time_bank_add_hand = (byte)_time_bank_after_hands;
                _option.time_bank_add_time = (byte)_time_bank_after_add_secs;

                // A description that is off sends an empty memo.
                _option.memo = (_isDescription) ? _descriptionInputField.text : string.Empty;

                // Without bounty, None2 and PotSplitRatio.none are sent whatever the bounty
                // controls show.
                if (_isBounty)
                {
                    _option.bount_ty = _bountyType;
                    _option.bounty_amt_ty = _bountyAmount;
                }
                else
                {
                    _option.bount_ty = CountryGroup.None2;
                    _option.bounty_amt_ty = PotSplitRatio.none;
                }

                // The target tour number is sent only for a satellite game.
                if (_is_satellite_game_set)
                    _option.satellite_next_tour_no = _satelliteTourNo;

                if (_isMultiDayGameSet)
                {
                    // The multi-day panel can veto the send. The wait popup is closed here because
                    // nothing else would close it.
                    if (!_multiDayUI.CheckOption(_option))
                    {
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                    // Once the check passes, the multi-day panel writes its own settings into the
                    // option.
                    _multiDayUI.SetOption(_option);
                }

                // Chat restriction is set after the multi-day panel has written its settings.
                _option.restrict_chat_yn = _isChatRestriction;

                // The wait popup stays open after sending. Any exception before the send closes it
                // in the catch below.
                NetworkHub.Sender.CreateClubMttGame(_option);
            }
            catch (Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// Slider callback for late registration.
        /// </summary>
        public void OnLateRegistrationSlider()
        {
            // The cast binds to the slider value before the multiply, so each slider step is 10
            // minutes. The slider maximum of 12 gives 120 minutes.
            _late_registration_set = (int)_late_registration_slider.value * _late_registration_range;
            UpdateViewFullDisplay();

            // Setting late registration to zero forces re-entry off, because re-entry is not
            // allowed without it.
            if (0 >= _late_registration_set)
                OnToggleClickReentry(false);
        }

        /// <summary>
        /// Long-touch callback of the re-entry plus button. It steps the pin up, shows the new
        /// count and resizes the section. Rows that become visible keep their stored values.
        /// </summary>
        public void OnClickReentryCountPlus()
        {
            _re_entry_list_pin++;

            // The count stops at the last entry, 0xff, which stands for unlimited.
            if (_re_entry_list_pin >= _re_entry_list.Length - 1)
                _re_entry_list_pin = _re_entry_list.Length - 1;

            _re_entry_set = _re_entry_list[_re_entry_list_pin];

            CheckExpandReentry();
        }

        /// <summary>
        /// Long-touch callback of the re-entry minus button. It steps the pin down and resizes the
        /// section. For example, going from 4 re-entries to 3 resets the row at index 3, and going
        /// from unlimited to 5 asks for index 5, which the reset method absorbs.
        /// </summary>
        public void OnClickReentryCountMinus()
        {
            _re_entry_list_pin--;
            // The count stops at the first entry, which allows one re-entry.
            if (_re_entry_list_pin <= 0)
            {
                _re_entry_list_pin = 0;
            }

            _re_entry_set = _re_entry_list[_re_entry_list_pin];

            CheckExpandReentry();

            // The pin index plus one is the first re-entry row that is now hidden. That row is
            // reset to the initial values so a stale amount is not kept. The method swallows an
            // index past the end of the arrays.
            ReEntry_SetDifferent_Init_Index(_re_entry_list_pin + 1);
        }

        /// <summary>
        /// Returns the last blind level for the chosen speed from the blind list. First throws when
        /// nothing matches.
        /// </summary>
        private int GetMaxBlindLv()
        {
            try
            {
                // When no blind pair matches the chosen speed, the method falls back to level 80.
                return _blindList.First(IsSelectedBlindSpeed).last_blind_level;
            }
            catch
            {
                return 80;
            }
        }

        /// <summary>
        /// Validates the form and saves it as a template. The checks match OnClickCreateGame except
        /// the satellite buy-in and start rules, and satellite or multi-day forms are refused
        /// outright. The template holds no start or registration time.
        /// </summary>
        public void OnClickSaveTemplete()
        {
            try
            {
                // As in create, the wait popup is shown first, and every early return and the
                // catch close it.
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickSaveTemplete");

                if (base._table_name_set.Length < 2 || base._table_name_set.Length > 40)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_name_check"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_isDescription && string.IsNullOrWhiteSpace(_descriptionInputField.text))
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_description_error"),
                                                                    MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_guarantee_on_obj.activeSelf && _guarantee_prize_set == 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200769"),
                                                                            MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (0 < _re_entry_set && _late_registration_set == 0)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_create_error_reentry"),
                                                                            MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_re_entry_on && _re_entry_different_on)
                {
                    int _reetry_Set_Count = _re_entry_set;
                    if (_reetry_Set_Count >= 0xff)
                        _reetry_Set_Count = 1;

                    bool _zero_Bool = false;
                    for (int i = 0; i < _reetry_Set_Count; i++)
                    {
                        if (_reentry_buy_in_set_value[i] <= 0)
                            _zero_Bool = true;
                    }

                    if (_zero_Bool)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_reentry_amount"),
                                                                                MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }
                else if (_isBounty && _is_freeroll_set)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_freeroll_bounty_error"),
                                                                            MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if (_is_private_game_set)
                {
                    if (String.IsNullOrEmpty(_private_game_input_field.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"),
                                                                                MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }

                    if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"),
                                                                                MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                if (0 >= _buy_in_set_value && 0 < _fee_set_value)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200767"),
                                                                            MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }


                // Templates cannot store satellite or multi-day settings.
                if (_is_satellite_game_set || _isMultiDayGameSet)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_template_cannnot_save"),
                                                                            MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }


                // Filled from the same fields as the create option, minus club, table type, times
                // and satellite data.
                ClubPackets._s_club_mtt_templ _template = new ClubPackets._s_club_mtt_templ();

                // Template number 0 asks for a new template. Otherwise the loaded template number
                // is reused so that template is overwritten.
                if (_is_templete_create)
                    _template.template_no = 0;
                else
                    _template.template_no = _parent_popup._mtt_templete_pk.temp.template_no;

                _template.is_union_game = _is_union_game;
                _template.name = base._table_name_set;
                _template.pin_of_top = _isPinToTheTopSet;
                _template.table_max_seat = (byte)_max_seat_set;
                _template.min_players = _min_players_set;
                _template.max_players = _max_players_set;
                _template.action_time = base._action_time_sec_set;
                _template.buyin_cost.buyin = _buy_in_set_value;
                _template.buyin_cost.fee = _fee_set_value;
                _template.start_chip = _startingChip;
                _template.blind_speed = _blind_up_speed_set;
                _template.payout_ty = _payout_type_set;
                _template.guaranteed = _guarantee_prize_set;
                _template.autho_buyin_yn = _is_authorized_register_set;
                _template.lr_minute = _late_registration_set;
                _template.break_time_yn = _is_break_time_set;
                _template.re_entry_cnt = (byte)_re_entry_set;      //리엔트리
                // Blind interval entries are within byte range, as in create.
                _template.blind_interval = (byte)_blindUpMinute;

                if (_is_private_game_set)
                {
                    _template.private_pwd = _private_game_input_field.text;
                }
                else
                {
                    _template.private_pwd = "";
                }

                // True only when re-entry and per-row pricing are both on.
                _template.re_entry_diff_buyin_yn = _re_entry_on && _re_entry_different_on;

                List<PokerPackets2.P_MTT_Buyin_Cost> re_entry_cost_list = new List<PokerPackets2.P_MTT_Buyin_Cost>();

                // An unlimited count again saves a single row, and a limited count saves one row
                // per re-entry.
                if (_re_entry_on)
                {
                    int _reetry_Set_Count = _re_entry_set;
                    if (_reetry_Set_Count >= 0xff)
                        _reetry_Set_Count = 1;

                    for (int i = 0; i < _reetry_Set_Count; i++)
                    {
                        PokerPackets2.P_MTT_Buyin_Cost temp_Buyin_Cost = new PokerPackets2.P_MTT_Buyin_Cost();
                        temp_Buyin_Cost.buyin = _reentry_buy_in_set_value[i];
                        temp_Buyin_Cost.fee = _reentry_fee_set_value[i];
                        re_entry_cost_list.Add(temp_Buyin_Cost);
                    }
                }

                // The cost list is attached only while per-row pricing is on.
                if (_re_entry_different_on)
                {
                    _template.re_entry_cost_list = re_entry_cost_list;
                }

                // A time bank of 0 is saved while the time bank section is hidden, which template
                // loading reads back as off.
                _template.time_bank_time = (byte)((_time_bank_on_obj.activeSelf) ? _time_bank_start_secs : 0);
                _template.time_bank_add_hand = (byte)_time_bank_after_hands;
                _template.time_bank_add_time = (byte)_time_bank_after_add_secs;

                _template.memo = (_isDescription) ? _descriptionInputField.text : string.Empty;

                if (_isBounty)
                {
                    _template.bount_ty = _bountyType;
                    _template.bounty_amt_ty = _bountyAmount;
                }
                else
                {
                    _template.bount_ty = CountryGroup.None2;
                    _template.bounty_amt_ty = PotSplitRatio.none;
                }

                _template.restrict_chat_yn = _isChatRestriction;

                // The table type number and the create flag are sent alongside the template.
                NetworkHub.Sender.SaveClubMttTemplate(_club_no, _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled()), _is_templete_create, _template);
            }
            catch (Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// Rebuilds the re-entry section from _re_entry_set, _re_entry_on and
        /// _re_entry_different_on: the limit text, the first-row header, which rows show, and the
        /// section height. It then grows or shrinks the scroll content by the same height change
        /// and redraws.
        /// </summary>
        public void CheckExpandReentry()
        {
            // The old height is kept so the content can be changed by the difference.
            float oldY = _reentry_resize_rect.sizeDelta.y;

            // A count of 0xff shows the unlimited label. Any other count is formatted into the
            // times label.
            if (_re_entry_set >= 0xff)
            {
                _re_entry_limit_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
            }
            else
            {
                _re_entry_limit_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_rebuy_times"), _re_entry_set);
            }


            // With one row, or unlimited with its single row, the header needs no ordinal.
            if (1 == _re_entry_set || 0xff <= _re_entry_set)
            {
                _reentry_first_buyin_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_set_reentry_buyin1");
            }
            else
            {
                _reentry_first_buyin_localize_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_set_reentry_buyin2"), string.Concat(1, NumberFormatting.GetOrdinalSuffixForInt(1)));
            }

            // Freeroll and non-freeroll forms choose rows and heights from the same three cases:
            // per-row pricing on, re-entry on without per-row pricing, and re-entry off.
            if (Is_freeroll_set)
            {
                if (_re_entry_on && _re_entry_different_on)
                {
                    // With per-row pricing on, the rows shown follow the count. For example, 5
                    // re-entries give a height of 390 + 1310 = 1700.
                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(true);
                    }

                    if (_re_entry_set >= 0xff)
                    {
                        for (int i = 0; i < _re_entry_different_obj.Length; i++)
                        {
                            if (0 == i)
                                _re_entry_different_obj[i].SetActive(true);
                            else
                                _re_entry_different_obj[i].SetActive(false);
                        }
                        // Unlimited re-entry shows one cost row. 652 is the base height of 390
                        // plus 262 for that row.
                        _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 652);
                    }
                    else
                    {
                        for (int i = 0; i < _re_entry_different_obj.Length; i++)
                        {
                            if (i < _re_entry_set)
                            {
                                _re_entry_different_obj[i].SetActive(true);
                            }
                            else
                            {
                                _re_entry_different_obj[i].SetActive(false);
                            }
                        }

                        // The height grows by 262 per visible row. For example, 3 re-entries give
                        // 390 + 786 = 1176.
                        _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 390 + 262 * _re_entry_set);
                    }
                }
                else if (_re_entry_on && !_re_entry_different_on)
                {
                    // Re-entry on with one shared price uses the base height of 390 and shows no
                    // cost rows.
                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(true);
                    }

                    for (int i = 0; i < _re_entry_different_obj.Length; i++)
                    {
                        _re_entry_different_obj[i].SetActive(false);
                    }

                    _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 390);
                }
                else
                {
                    // Re-entry off hides every row and the on objects.
                    for (int i = 0; i < _re_entry_different_obj.Length; i++)
                    {
                        _re_entry_different_obj[i].SetActive(false);
                    }

                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(false);
                    }

                    // 158 is the collapsed height when re-entry is off.
                    _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 158);
                }
            }
            else
            {
                // Same three cases as in the freeroll branch above.
                if (_re_entry_on && _re_entry_different_on)
                {
                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(true);
                    }

                    if (_re_entry_set >= 0xff)
                    {
                        for (int i = 0; i < _re_entry_different_obj.Length; i++)
                        {
                            if (0 == i)
                                _re_entry_different_obj[i].SetActive(true);
                            else
                                _re_entry_different_obj[i].SetActive(false);
                        }
                        _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 652);
                    }
                    else
                    {
                        for (int i = 0; i < _re_entry_different_obj.Length; i++)
                        {
                            if (i < _re_entry_set)
                            {
                                _re_entry_different_obj[i].SetActive(true);
                            }
                            else
                            {
                                _re_entry_different_obj[i].SetActive(false);
                            }
                        }

                        _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 390 + 262 * _re_entry_set);
                    }
                }
                else if (_re_entry_on && !_re_entry_different_on)
                {
                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(true);
                    }

                    for (int i = 0; i < _re_entry_different_obj.Length; i++)
                    {
                        _re_entry_different_obj[i].SetActive(false);
                    }

                    _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 390);
                }
                else
                {
                    for (int i = 0; i < _re_entry_different_obj.Length; i++)
                    {
                        _re_entry_different_obj[i].SetActive(false);
                    }

                    for (int i = 0; i < _re_entry_on_obj.Length; i++)
                    {
                        _re_entry_on_obj[i].SetActive(false);
                    }

                    _reentry_resize_rect.sizeDelta = new Vector2(_reentry_resize_rect.sizeDelta.x, 158);
                }
            }

            // The new height has just been set by whichever case ran.
            float newY = _reentry_resize_rect.sizeDelta.y;

            float diffY = newY - oldY;

            // The scroll content grows or shrinks by the same amount as this section, so the
            // content below keeps its position.
            _content_rt.sizeDelta = new Vector2(_content_rt.sizeDelta.x, _content_rt.sizeDelta.y + diffY);

            // Redraws, which also refreshes the plus and minus buttons for the new pin.
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Callback of the per-row pricing toggle. It is also called with true when a freeroll
        /// total is committed.
        /// </summary>
        public void OnToggleClickDifferent(bool on)
        {
            // While freeroll is set, per-re-entry buy-ins cannot be switched off. Only turning
            // them on is accepted.
            if (Is_freeroll_set && !on) return;

            // Turning off leaves the row values in place. They are not sent while the flag is off.
            _re_entry_different_on = on;

            //댜른 바이인 값을 설정하세요. 선택시 초기 세팅을 한다.
            if (_re_entry_different_on)
            {
                // Each time the option is turned on, every re-entry row starts again from the
                // initial buy-in and fee.
                ReEntry_Initialize();
            }

            CheckExpandReentry();   // 높이변경
        }

        /// <summary>
        /// Check function of the per-row pricing toggle. It refuses with a warning while bounty is
        /// on.
        /// </summary>
        private bool CanEnableDifferentBuyIn(bool isOn)
        {
            if (_isBounty && isOn)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_reentry_bounty_error"),
                                                                                MessageBoxKind.Warning, -1L);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a slider index to a player count. The index must lie in 0 to 28.
        /// </summary>
        protected int GetPlayerCountAt(int index)
        {
            return users[index];
        }

        /// <summary>
        /// Returns the index of the last matching entry, or 0 when the value is not in the list.
        /// </summary>
        public int GetPlayerSliderIdx(int val)
        {
            // For example, 100 returns index 10, and 150, which is not in the list, returns 0.
            int result = 0;
            for (int i = 0; i < users.Length; ++i)
            {
                if (users[i] == val)
                    result = i;
            }
            return result;
        }

        /// <summary>
        /// Callback shared by both guarantee toggles. During freeroll it only warns, since the
        /// section is locked open then. The activeSelf checks make a repeated click do nothing.
        /// </summary>
        private void OnGuaranteeToggle(bool on)
        {
            if (Is_freeroll_set)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_create_mtt_freeroll_gtd"),
                                                                                MessageBoxKind.Warning, -1L);
                return;
            }

            if (on)
            {
                // The section is already open, so there is nothing to change.
                if (_guarantee_on_obj.activeSelf == true)
                    return;

                ResizeGuaranteeSection(true);
                _guarantee_on_toggle.SetSelect(true);
                OnEndEditGuaranteePrize();
            }
            else
            {
                // The section is already closed, so there is nothing to change.
                if (_guarantee_off_obj.activeSelf == true)
                    return;

                ResizeGuaranteeSection(false);
                _guarantee_off_toggle.SetSelect(false);
                _guarantee_prize_set = 0;
                UpdateViewFullDisplay();
            }
        }

        /// <summary>
        /// Warns when a re-entry count exists without late registration, then redraws. It changes
        /// no value.
        /// </summary>
        public void OnCompleteReEntry()
        {
            if (0 < _re_entry_set && _late_registration_set == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_create_error_reentry"),
                                                                        MessageBoxKind.Warning, -1L);
            }
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Filters each edit of a row's re-entry total with the same rules as the main total: empty
        /// text allowed, at most two decimals, and a cap of 10,000,000.
        /// </summary>
        public void OnValueChanged_Reentry(int _index)
        {
            _reentry_total_buy_in_list_inputfield[_index].text = StringExtensions2.NormalizeZeroAmount(StringExtensions2.ToDecimalPrefix(_reentry_total_buy_in_list_inputfield[_index].text));

            if (string.IsNullOrEmpty(_reentry_total_buy_in_list_inputfield[_index].text))
            {
                _reentry_total_buy_in_list_inputfield[_index].text = "";
                _reentry_total_buy_in_list_inputfield[_index].ActivateInputField();
                return;
            }
            else if (2 < StringExtensions2.GetDecimalPlaces(_reentry_total_buy_in_list_inputfield[_index].text))
            {
                _reentry_total_buy_in_list_inputfield[_index].text = reentry_totalbuyIn_before_value_tmp;
                _reentry_total_buy_in_list_inputfield[_index].ActivateInputField();
                return;
            }


            // The cap is parsed in the club's currency, like the typed value below.
            long _max_Chip = NumberFormatting.ParseChipAmount("10,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            long _value = NumberFormatting.ParseChipAmount(_reentry_total_buy_in_list_inputfield[_index].text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

            if (_max_Chip < _value)
            {
                _reentry_total_buy_in_list_inputfield[_index].text = reentry_totalbuyIn_before_value_tmp;
                _reentry_total_buy_in_list_inputfield[_index].ActivateInputField();
                return;
            }

            reentry_totalbuyIn_before_value_tmp = _reentry_total_buy_in_list_inputfield[_index].text;
        }

        /// <summary>
        /// Opens the blind structure popup for the chosen speed and for the table type set through
        /// SetSI_NO.
        /// </summary>
        public void OnClickBlindStructureDetail()
        {
            Singleton2<PopupManager3>.Instance.ShowMttBlindsPopup(_blind_structure_guide_button, _club_no, _blind_up_speed_set, true, si_no);
        }
        private void OnChatRestrictionChanged(bool on)
        {
            _isChatRestriction = on;
        }

        /// <summary>
        /// Stores the club number and the union permission without touching the view.
        /// </summary>
        public void InitData(int club_no, bool is_can_create_union_game)
        {
            _club_no = club_no;
            _is_can_create_union_game = is_can_create_union_game;
        }

        /// <summary>
        /// Syncs both satellite toggles to the same state, swaps the on and off objects and hides
        /// the payout section while on. Turning off keeps the stored target fields.
        /// </summary>
        public void OnToggleClickSatelliteGame(bool on)
        {
            if (on)
            {
                _satellite_game_toggles[0].SetSelect(true);
                _satellite_game_toggles[1].SetSelect(true);
            }
            else
            {
                _satellite_game_toggles[0].SetSelect(false);
                _satellite_game_toggles[1].SetSelect(false);
            }

            SetObjectActive(_satellite_game_off_obj, !on);
            SetObjectActive(_satellite_game_on_obj, on);
            // A satellite game hides the payout structure section.
            SetObjectActive(_payout_structureObj, !on);

            // The flag is set last, after the layout has changed.
            _is_satellite_game_set = on;
        }

        /// <summary>
        /// Applies the freeroll state to the guarantee section. With init true, a non-freeroll form
        /// keeps its guarantee section as it is. With init false, the section is closed and the
        /// amount set to 0.
        /// </summary>
        public void FreerollSetting(bool init = false)
        {
            if (Is_freeroll_set)
            {
                ApplyFreerollGuarantee(true);
            }
            else
            {
                if (!init)
                    ApplyFreerollGuarantee(false);
            }
        }

        /// <summary>
        /// Shows or hides the description input and stores the flag.
        /// </summary>
        public void OnToggleClickDescription(bool on)
        {
            if (on)
            {
                _descriptionToggles[0].SetSelect(false);
            }
            else
            {
                _descriptionToggles[1].SetSelect(true);
                // Turning off clears the text, so turning it on again starts empty.
                _descriptionInputField.text = string.Empty;
            }

            SetObjectActive(_descriptionOnObj, on);
            SetObjectActive(_descriptionOffObj, !on);
            _isDescription = on;
        }

        /// <summary>
        /// Opens a row's total for editing. A missing control or an already open field stops it.
        /// </summary>
        public void OnClickReentryInput(int _index)
        {
            InputField __buy_In_Input = _reentry_total_buy_in_list_inputfield[_index];
            GameObject __buy_In_Textfield = _reentry_total_buy_in_list_textfield[_index];
            Text __buy_In_Text = _reentry_total_buy_in_list_text[_index];

            if (null == __buy_In_Input || null == __buy_In_Textfield || null == __buy_In_Text || __buy_In_Input.gameObject.activeSelf)
                return;

            // The display object is hidden before the input is filled and shown.
            __buy_In_Textfield.SetActive(false);

            if (string.IsNullOrEmpty(__buy_In_Text.text))
            {
                __buy_In_Input.text = "0";
            }
            else
            {
                long _total_chip = NumberFormatting.ParseChipAmount(__buy_In_Text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _total_chip);
                buffer = buffer.Replace(",", "");
                __buy_In_Input.text = buffer;
            }

            __buy_In_Input.gameObject.SetActive(true);
            __buy_In_Input.ActivateInputField();
        }

        /// <summary>
        /// Guarantee filter, which uses its own character filter rather than the StringExtensions2
        /// helpers. For example, 12.345 has three decimals and reverts to the last accepted text.
        /// </summary>
        public void OnValueChangedGuaranteePrize()
        {
            // Drops every character except digits, '.' and '|'. At most two decimals are allowed
            // and the cap is 100,000,000.
            _guarantee_input_field.text = Regex.Replace(_guarantee_input_field.text, "[^0-9|.]", "");

            if (string.IsNullOrEmpty(_guarantee_input_field.text))
            {
                _guarantee_input_field.text = "";
                _guarantee_input_field.ActivateInputField();
                return;
            }
            else
            {
                // Only the digits after the first '.' are counted.
                int _index = _guarantee_input_field.text.IndexOf(".");

                if (-1 != _index)
                {
                    string _value = _guarantee_input_field.text.Substring(_index + 1);
                    if (2 < _value.Length)
                    {
                        _guarantee_input_field.text = guarantee_before_value_tmp;
                        _guarantee_input_field.ActivateInputField();
                        return;
                    }
                }


                // The cap and the typed value are both parsed in the club's currency before they
                // are compared.
                long _max_Chip = NumberFormatting.ParseChipAmount("100,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                long _value_Chip = NumberFormatting.ParseChipAmount(_guarantee_input_field.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));

                if (_max_Chip < _value_Chip)
                {
                    _guarantee_input_field.text = guarantee_before_value_tmp;
                    _guarantee_input_field.ActivateInputField();
                    return;
                }


                // Only a text that passed both checks becomes the new fallback.
                guarantee_before_value_tmp = _guarantee_input_field.text;
            }
        }

        /// <summary>
        /// First-time setup. Later calls only redraw. It sets the club, marks the form as a new
        /// template, decides the union mode, loads defaults and long-touch callbacks, initializes
        /// the sliders, and applies toggle states through their handlers before a full redraw.
        /// </summary>
        public void InitialSetting(int club_no, bool is_can_create_union_game)
        {
            if (_init)
            {
                UpdateViewFullDisplay();
                return;
            }

            // Set first, so any later call takes the redraw-only path.
            _init = true;
            _club_no = club_no;
            // A fresh form saves as a new template, with template number 0.
            _is_templete_create = true;
            _is_can_create_union_game = is_can_create_union_game;

            //======================================================

            _union_select_tab_obj.SetActive(false);
            // With the union tab hidden, the content's top offset is set to 0.
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0);

            // This is a union game only when the club belongs to a union and union games are
            // allowed.
            _is_union_game = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) <= 0 || !_is_can_create_union_game ? false : true;     // 클럽 소속 size 1보다 작다면 연맹에 소속되지 않은 클럽
            // Defaults are loaded before the sliders below are placed on them.
            ResetTableDefaults();
            // Registers the long-touch callbacks for the seat and re-entry count buttons.
            ButtonLongTouchCallbackReg();

            _template_teb_hide_obj.SetActive(true);
            _template_teb_show_obj.SetActive(false);

            // The players slider reports index changes to OnChangePlayersValue.
            _players_slider.callback_change_value = OnChangePlayersValue;
            _players_slider.callback_end_drag = OnEndDrag;
            // The slider indexes the users array 0 to 28. Indexes 0 and 19 are the defaults of 5
            // and 1000 players.
            _players_slider.InitSetting(0, 28, 0, 19, true);
            // The sliders are positioned from the defaults set by ResetTableDefaults.
            _blindUpSlider.value = GeneralExtensions.IndexOf(_blindUpMinuteList, _blindUpMinute);
            _startingChipsSlider.value = GeneralExtensions.IndexOf(_startingChipList, _startingChip);
            _late_registration_slider.maxValue = 12f;   // 최대 2시간

            // The variant and hi-lo sections open only for an Omaha4 parent game.
            if (GameVariant2.Omaha4 == GetParentGameType())
            {
                SetObjectActive(_game_variant_obj, true);
            }

            // A new form starts with the time bank on.
            SetObjectActive(_time_bank_off_obj, false);
            SetObjectActive(_time_bank_on_obj, true);
            SetObjectActive(_high_low_obj, GameVariant2.Omaha4 == GetParentGameType());
            if (_high_low_obj.activeSelf)
            {
                _high_low.SetSelect(false);
            }



            // The password starts empty, and the private layout follows the current flag.
            _private_game_input_field.text = "";
            OnToggleClickprotectedGame(_is_private_game_set);
            // If the variant index is already 0, the call returns before resetting the max seat
            // count.
            OnClickGameVariableButton(0);

            // The description starts off with empty text.
            _isDescription = false; // 디스크립션
            _descriptionInputField.text = string.Empty;
            OnToggleClickDescription(false);

            // Applies the current bounty flag, then Progressive as the type and the slider's
            // ratio.
            OnToggleClickBounty(_isBounty);
            OnClickBounty(0);
            OnBountyAmountSlider();
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Selects a payout type by button index. A repeated click returns early. The multi-day
        /// panel receives the new payout.
        /// </summary>
        public void OnClickPayoutStructure(int _index)
        {
            if (_payout_structure_index == _index)
                return;

            _payout_structure_index = _index;

            if (_index == 0)
            {
                _payout_type_set = ClubSngRate.percent_10;
            }
            else if (_index == 1)
            {
                _payout_type_set = ClubSngRate.percent_12;
            }
            else if (_index == 2)
            {
                _payout_type_set = ClubSngRate.percent_15;
            }
            else if (_index == 3)
            {
                _payout_type_set = ClubSngRate.percent_20;
            }
            _multiDayUI.SetPayOut(GetPayOut());
            UpdateViewFullDisplay();
        }
        /// <summary>
        /// Wires toggle callbacks and check functions, sets fixed labels, builds both slider lookup
        /// tables and subscribes to club game info.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // Plain setting toggles report straight into their fields through these callbacks.
            _pinToTheTop.SetSelectChangeCallback(OnPinToTheTopChanged);
            _authorized_register.SetSelectChangeCallback(OnAuthorizedRegisterChanged);
            _reentry_on_toggle.SetSelectChangeCallback(OnToggleClickReentry);
            _reentry_diffenrent_buyin_off_toggle.SetSelectChangeCallback(OnToggleClickDifferent);

            _guarantee_off_toggle.SetSelectChangeCallback(OnGuaranteeToggle);
            _guarantee_on_toggle.SetSelectChangeCallback(OnGuaranteeToggle);
            _chatRestrictionToggle.SetSelectChangeCallback(OnChatRestrictionChanged);

            // Fixed labels for the buy-in and re-entry sections.
            _total_buyin_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_total_buyin");
            _prize_fee_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_set_prize_fee");
            _reentry_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_data_reentry");
            _reentry_limit_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_set_reentry_limit");
            _reentry_different_buyin_localize_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_set_different_buyin");

            // Every cost row shares the same fee label.
            for (int i = 0; i < _reentry_list_prize_fee_localize_text.Length; i++)
            {
                _reentry_list_prize_fee_localize_text[i].text = Singleton2<LocalizationManager>.Instance.Translate("label_set_prize_fee");
            }

            // Row labels start at the second re-entry, because the first row uses
            // _reentry_first_buyin_localize_text.
            for (int i = 0; i < _reentry_list_buyin_localize_text.Length; i++)
            {
                _reentry_list_buyin_localize_text[i].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_set_reentry_buyin2"), string.Concat(i + 2, NumberFormatting.GetOrdinalSuffixForInt(i + 2)));
            }

            _break_time_handle.SetSelectChangeCallback(OnClickBreakTime);

            // Each check function warns and returns false when the change conflicts with another
            // setting.
            _reentry_on_toggle.SetCheckFunc(CanEnableReentry);

            _bounty_toggles[0].SetCheckFunc(CanEnableBounty);  //Is_bounty
            _reentry_diffenrent_buyin_off_toggle.SetCheckFunc(CanEnableDifferentBuyIn);
            _satellite_game_toggles[0].SetCheckFunc(CanEnableSatellite);
            _multiDayGameToggles[0].SetCheckFunc(CanEnableMultiDay);
            foreach (GameObject go in _re_entry_on_obj)
            {
                go.SetActive(true);
                go.SetActive(false);
            }

            // Entries 0 to 29 hold 1000 to 30000 in steps of 1000. Entries 30 to 43 hold 35000 to
            // 100000 in steps of 5000.
            _startingChipList = new int[44];
            for (int i = 0; i < _startingChipList.Length; ++i)
            {
                if (i < 30)
                    _startingChipList[i] = 1000 * (i + 1);
                else
                    _startingChipList[i] = 30000 + 5000 * (i - 29);
            }
            // The slider value is mapped through _startingChipList in OnStartingChipSliderChanged.
            _startingChipsSlider.onValueChanged.AddListener(OnStartingChipSliderChanged);


            // Entries 0 to 13 hold 2 to 15 minutes. Entries 14 to 18 hold 20 to 40 minutes in
            // steps of 5.
            _blindUpMinuteList = new int[19];
            for (int i = 0; i < _blindUpMinuteList.Length; ++i)
            {
                if (i < 14)
                    _blindUpMinuteList[i] = i + 2;
                else
                    _blindUpMinuteList[i] = 20 + (i - 14) * 5;
            }
            // The slider value is mapped through _blindUpMinuteList in OnBlindUpSliderChanged.
            _blindUpSlider.onValueChanged.AddListener(OnBlindUpSliderChanged);


            // Club model for the current _club_no. Its messenger delivers the ClubGameInfo used
            // for satellite targets.
            ClubViewModel clubViewModel = ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(_club_no);
            // Any earlier subscription is disposed before a new one replaces it.
            if (_clubSubscriber != null) _clubSubscriber.Dispose();
            _clubSubscriber = new MessageSubscriber(clubViewModel.Messenger as Messenger);
            _clubSubscriber.Subscribe<ClubModels.ClubGameInfo>(OnSatelliteTargetReceived);
        }

        /// <summary>
        /// Ends the club subscription together with the panel.
        /// </summary>
        private void OnDestroy()
        {
            if (_clubSubscriber != null) _clubSubscriber.Dispose();
        }

        /// <summary>
        /// Long-touch callbacks for the seat and re-entry count buttons. Each button needs a
        /// Lobby_Create_Game_Button_Event component.
        /// </summary>
        public void ButtonLongTouchCallbackReg()
        {
            _max_seat_minus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickTableSizeMinus);
            _max_seat_plus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickTableSizePlus);
            _reentry_minus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickReentryCountMinus);
            _reentry_plus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickReentryCountPlus);
        }

        /// <summary>
        /// A success result needs no action here. For a satellite game, two specific error codes
        /// turn the satellite setting off, and every other error returns without a change.
        /// </summary>
        private void HandleCreateGameResult(ClubPackets3.P_Club_Mtt_Create_Game_RES packet_res)
        {
            int err_cd = (int)packet_res.err_cd;

            if (0 != err_cd)
            {
                if (_is_satellite_game_set)
                {
                    //위성게임이면 토글을 다시 꺼준다.
                    switch (err_cd)
                    {
                        // For these two error codes on a satellite game, the satellite toggle is
                        // switched back off.
                        case -200790:
                        case -200778:
                            OnToggleClickSatelliteGame(false);
                            break;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Fills the form from the template held by the parent popup and marks the form as an edit
        /// of that template. Values are copied into fields, toggles and sliders, then the dependent
        /// sections are rebuilt and the view redrawn.
        /// </summary>
        public void TempleteLoadDisplay(int club_no)
        {
            _club_no = club_no;
            ButtonLongTouchCallbackReg();

            // An edit keeps the loaded template's number when saved.
            _is_templete_create = false;
            _template_teb_hide_obj.SetActive(false);
            _template_teb_show_obj.SetActive(true);

            _union_select_tab_obj.SetActive(false);
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0);


            // Same union rule as InitialSetting.
            _is_union_game = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) <= 0 || !_is_can_create_union_game ? false : true;     // 클럽 소속 size 1보다 작다면 연맹에 소속되지 않은 클럽


            _table_name_set = _parent_popup._mtt_templete_pk.temp.name;

            // The Omaha variant index follows the template's table type: OM4 types give 0, OM5
            // types give 1, and any other type gives 2.
            if (PokerGameExtensions.IsOmahaVariant(GetParentGameType()))
            {
                SetObjectActive(_game_variant_obj, true);

                if (_parent_popup._mtt_templete_pk.SiNo == TableTypeId.OM4_MTT || _parent_popup._mtt_templete_pk.SiNo == TableTypeId.OM4HL_MTT)
                    _game_variant_idx = 0;
                else if (_parent_popup._mtt_templete_pk.SiNo == TableTypeId.OM5_MTT || _parent_popup._mtt_templete_pk.SiNo == TableTypeId.OM5HL_MTT)
                    _game_variant_idx = 1;
                else
                    _game_variant_idx = 2;
            }
            // The name is shown in the input and also stored in _table_name_set above.
            _table_name_input_field.text = _parent_popup._mtt_templete_pk.temp.name;

            _isPinToTheTopSet = _parent_popup._mtt_templete_pk.temp.pin_of_top;
            _pinToTheTop.SetSelect(_isPinToTheTopSet);

            _max_seat_set = _parent_popup._mtt_templete_pk.temp.table_max_seat;
            // The last matching action time wins. With no match, the previous index stays.
            for (int i = 0; i < action_time_secs.Length; i++)
            {
                if (action_time_secs[i] == _parent_popup._mtt_templete_pk.temp.action_time)
                {
                    _action_time_select_index = i;
                }
            }
            _action_time_sec_set = _parent_popup._mtt_templete_pk.temp.action_time;

            _buy_in_set_value = _parent_popup._mtt_templete_pk.temp.buyin_cost.buyin;
            _fee_set_value = _parent_popup._mtt_templete_pk.temp.buyin_cost.fee;

            _total_buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value + _fee_set_value, ScalingMode.Auto);
            // The input field gets a plain number without separators, like the OnClick*Input
            // handlers produce.
            string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _buy_in_set_value + _fee_set_value);
            buffer = buffer.Replace(",", "");
            _total_buy_in_inputfield.text = buffer;

            _buy_in_text.text = NumberFormatting.FormatClubChip(_club_no, _buy_in_set_value, ScalingMode.Auto);
            _fee_text.text = NumberFormatting.FormatClubChip(_club_no, _fee_set_value, ScalingMode.Auto);

            buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _fee_set_value);
            buffer = buffer.Replace(",", "");
            _fee_inputfield.text = buffer;

            // Set through the property so the per-row pricing toggle locks for a freeroll
            // template.
            Is_freeroll_set = _buy_in_set_value <= 0 ? true : false;

            _is_authorized_register_set = _parent_popup._mtt_templete_pk.temp.autho_buyin_yn;
            _authorized_register.SetSelect(_is_authorized_register_set);

            // Any stored count above 0 turns re-entry on. The pin is not derived from the count.
            _re_entry_on = (_parent_popup._mtt_templete_pk.temp.re_entry_cnt > 0) ? true : false;
            _re_entry_different_on = _parent_popup._mtt_templete_pk.temp.re_entry_diff_buyin_yn;
            _re_entry_set = _parent_popup._mtt_templete_pk.temp.re_entry_cnt;
            _reentry_on_toggle.SetSelect(_re_entry_on);
            // Toggles are set to match the stored re-entry flags.
            _reentry_diffenrent_buyin_off_toggle.SetSelect(_re_entry_different_on);

            // Copies the template's re-entry costs into the fixed arrays. These arrays hold five
            // rows.
            for (int i = 0; i < _parent_popup._mtt_templete_pk.temp.re_entry_cost_list.Count; i++)
            {
                _reentry_buy_in_set_value[i] = _parent_popup._mtt_templete_pk.temp.re_entry_cost_list[i].buyin;
                _reentry_fee_set_value[i] = _parent_popup._mtt_templete_pk.temp.re_entry_cost_list[i].fee;

                _reentry_total_buy_in_list_inputfield[i].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[i] + _reentry_fee_set_value[i], ScalingMode.Auto);
                _reentry_total_buy_in_list_text[i].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[i] + _reentry_fee_set_value[i], ScalingMode.Auto);
                _reentry_buy_in_list_text[i].text = NumberFormatting.FormatClubChip(_club_no, _reentry_buy_in_set_value[i], ScalingMode.Auto);


                _reentry_fee_list_inputfield[i].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[i], ScalingMode.Auto);
                _reentry_fee_list_text[i].text = NumberFormatting.FormatClubChip(_club_no, _reentry_fee_set_value[i], ScalingMode.Auto);
            }

            // The blind button index follows the stored speed. An unknown speed keeps the previous
            // index.
            _blind_up_speed_set = _parent_popup._mtt_templete_pk.temp.blind_speed;
            if (_parent_popup._mtt_templete_pk.temp.blind_speed == AnimationSpeed.slow)
            {
                _blind_button_index = 0;
            }
            else if (_parent_popup._mtt_templete_pk.temp.blind_speed == AnimationSpeed.standard)
            {
                _blind_button_index = 1;
            }
            else if (_parent_popup._mtt_templete_pk.temp.blind_speed == AnimationSpeed.turbo)
            {
                _blind_button_index = 2;
            }
            else if (_parent_popup._mtt_templete_pk.temp.blind_speed == AnimationSpeed.hyper_turbo)
            {
                _blind_button_index = 3;
            }

            // The payout button index follows the stored type. An unknown type keeps the previous
            // index.
            _payout_type_set = _parent_popup._mtt_templete_pk.temp.payout_ty;
            if (_payout_type_set == ClubSngRate.percent_10)
            {
                _payout_structure_index = 0;
            }
            else if (_payout_type_set == ClubSngRate.percent_12)
            {
                _payout_structure_index = 1;
            }
            else if (_payout_type_set == ClubSngRate.percent_15)
            {
                _payout_structure_index = 2;
            }
            else if (_payout_type_set == ClubSngRate.percent_20)
            {
                _payout_structure_index = 3;
            }

            // A nonzero guarantee opens the section and shows the amount.
            _guarantee_prize_set = _parent_popup._mtt_templete_pk.temp.guaranteed;
            ResizeGuaranteeSection((_guarantee_prize_set == 0) ? false : true);
            if (_guarantee_prize_set != 0)
            {
                _guarantee_input_field.text = NumberFormatting.FormatClubChip(_club_no, _guarantee_prize_set, ScalingMode.Auto);
                _guarantee_text.text = NumberFormatting.FormatClubChip(_club_no, _guarantee_prize_set, ScalingMode.Auto);
            }

            _min_players_set = _parent_popup._mtt_templete_pk.temp.min_players;
            _max_players_set = _parent_popup._mtt_templete_pk.temp.max_players;
            _players_slider.callback_change_value = OnChangePlayersValue;
            _players_slider.callback_end_drag = OnEndDrag;

            // Counts that are not in users map to index 0.
            int idx1 = GetPlayerSliderIdx(_min_players_set);
            int idx2 = GetPlayerSliderIdx(_max_players_set);
            _players_slider.InitSetting(0, 28, idx1, idx2, true);

            _startingChip = _parent_popup._mtt_templete_pk.temp.start_chip;
            // The slider is placed at the index of the stored starting stack.
            _startingChipsSlider.value = GeneralExtensions.IndexOf(_startingChipList, _startingChip);

            _blindUpMinute = _parent_popup._mtt_templete_pk.temp.blind_interval;
            _blindUpSlider.value = GeneralExtensions.IndexOf(_blindUpMinuteList, _blindUpMinute);

            // Late registration keeps the stored minutes exactly, while the slider shows the
            // nearest lower step.
            _late_registration_set = _parent_popup._mtt_templete_pk.temp.lr_minute;
            _late_registration_slider.maxValue = 12;
            // Stored minutes go back to a slider step. For example, 60 minutes becomes step 6, and
            // minutes that are not a multiple of 10 are truncated.
            _late_registration_slider.value = _parent_popup._mtt_templete_pk.temp.lr_minute / _late_registration_range;

            _is_break_time_set = _parent_popup._mtt_templete_pk.temp.break_time_yn;
            _break_time_handle.SetSelect(_is_break_time_set);

            // Start and registration times are not part of the template and must be picked again.
            _start_time_set = 0;
            _reg_time_set = 0;

            // A stored time bank other than 0 turns the time bank on.
            bool _time_Bank_Bool = 0 == _parent_popup._mtt_templete_pk.temp.time_bank_time ? false : true;
            // When the template has no time bank, all three time-bank settings fall back to 30.
            _time_bank_start_secs = (!_time_Bank_Bool) ? 30 : _parent_popup._mtt_templete_pk.temp.time_bank_time;
            _time_bank_after_hands = (!_time_Bank_Bool) ? 30 : _parent_popup._mtt_templete_pk.temp.time_bank_add_hand;
            _time_bank_after_add_secs = (!_time_Bank_Bool) ? 30 : _parent_popup._mtt_templete_pk.temp.time_bank_add_time;

            SetObjectActive(_time_bank_off_obj, !_time_Bank_Bool);
            SetObjectActive(_time_bank_on_obj, _time_Bank_Bool);

            // Whichever time-bank section is shown gets its display initialized.
            if (_time_Bank_Bool)
            {
                _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            }
            else
            {
                _time_bank_off_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            }

            // The re-entry layout is built after all the re-entry fields are set.
            CheckExpandReentry();

            // Passing true leaves the guarantee section as the template set it when the game is
            // not a freeroll.
            FreerollSetting(true);

            // Hi-lo shows only for Omaha table types, selected when the stored type is a hi-lo
            // table.
            SetObjectActive(_high_low_obj, PokerGameExtensions.IsOmahaTable(_parent_popup._mtt_templete_pk.SiNo));
            if (_high_low_obj.activeSelf)
            {
                _high_low.SetSelect(PokerGameExtensions.IsHiLoTable(_parent_popup._mtt_templete_pk.SiNo));
            }

            // A stored password that is not empty marks the game private.
            _is_private_game_set = !String.IsNullOrEmpty(_parent_popup._mtt_templete_pk.temp.private_pwd);

            if (_is_private_game_set)
            {
                _private_game_input_field.text = _parent_popup._mtt_templete_pk.temp.private_pwd;
            }
            else
            {
                _private_game_input_field.text = "";
            }


            // Progressive and ko restore the bounty settings, and None2 resets them to defaults.
            // Any other value leaves them unchanged.
            switch (_parent_popup._mtt_templete_pk.temp.bount_ty)
            {
                case CountryGroup.Progressive:
                case CountryGroup.ko:
                    _isBounty = true;
                    _bountyType = _parent_popup._mtt_templete_pk.temp.bount_ty;
                    _bountyAmount = _parent_popup._mtt_templete_pk.temp.bounty_amt_ty;
                    break;
                case CountryGroup.None2:
                    _isBounty = false;
                    _bountyType = CountryGroup.Progressive;
                    _bountyAmount = PotSplitRatio.amt_1_divide_3;
                    break;
            }

            OnToggleClickprotectedGame(_is_private_game_set);

            // The bounty toggle pair is set as OnToggleClickBounty sets it for off. The shown
            // section follows _isBounty.
            _bounty_toggles[0].SetSelect(false);
            _bounty_toggles[1].SetSelect(true);

            SetObjectActive(_bounty_off_obj, !_isBounty);
            SetObjectActive(_bounty_on_obj, _isBounty);

            // A memo that is not only whitespace turns the description on.
            _isDescription = !string.IsNullOrWhiteSpace(_parent_popup._mtt_templete_pk.temp.memo);
            _descriptionInputField.text = _parent_popup._mtt_templete_pk.temp.memo;
            _descriptionToggles[0].SetSelect(false);
            _descriptionToggles[1].SetSelect(true);
            // The satellite flag itself is not changed here.
            _satellite_game_toggles[0].SetSelect(false);
            _satellite_game_toggles[1].SetSelect(true);

            SetObjectActive(_descriptionOnObj, _isDescription);
            SetObjectActive(_descriptionOffObj, !_isDescription);

            // Moves the bounty slider to the stored ratio. A ratio not in the list leaves the
            // slider where it was.
            for (int i = 0, length = _bountyAmounts.Length; i < length; ++i)
            {
                if (_bountyAmounts[i] == _bountyAmount)
                {
                    _bountyAmountSlider.value = i;
                    break;
                }
            }
            _isChatRestriction = _parent_popup._mtt_templete_pk.temp.restrict_chat_yn;
            _chatRestrictionToggle.SetSelect(_isChatRestriction);
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Shows the bounty on or off layout and stores the flag. The bounty type and ratio stay as
        /// they are.
        /// </summary>
        public void OnToggleClickBounty(bool on)
        {
            if (on)
            {
                _bounty_toggles[0].SetSelect(false);
            }
            else
            {
                _bounty_toggles[1].SetSelect(true);
            }

            SetObjectActive(_bounty_off_obj, !on);
            SetObjectActive(_bounty_on_obj, on);

            _isBounty = on;
        }

        /// <summary>
        /// Players slider callback. The float indexes are truncated into users.
        /// </summary>
        public void OnChangePlayersValue(float min, float max)
        {
            _min_players_set = GetPlayerCountAt((int)min);
            _max_players_set = GetPlayerCountAt((int)max);
            _min_max_players_text.text = string.Format("{0} ~ {1}", NumberFormatting.FormatGrouped(_min_players_set), NumberFormatting.FormatGrouped(_max_players_set));
        }

        /// <summary>
        /// Stores the seconds added per time-bank step and refreshes the display while the on
        /// section shows.
        /// </summary>
        protected override void ApplyTimeBankAfterAddSecs(int tick)
        {
            _time_bank_after_add_secs = tick;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        /// <summary>
        /// Check function of _bounty_toggles[0]. It refuses while freeroll, per-row re-entry
        /// pricing or a satellite game is set, each with its own warning.
        /// </summary>
        private bool CanEnableBounty(bool value)
        {
            if (_is_freeroll_set)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_freeroll_bounty_error"),
                                                        MessageBoxKind.Warning, -1L);
                return false;
            }

            if (_re_entry_on && _re_entry_different_on)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_reentry_bounty_error"),
                                                        MessageBoxKind.Warning, -1L);
                return false;
            }

            if (_is_satellite_game_set)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_sat_set_error_1"),
                                                        MessageBoxKind.Warning, -1L);
                return false;
            }

            return true;
        }

        /// <summary>
        /// End-drag callback of the players slider. It returns the value unchanged.
        /// </summary>
        public float OnEndDrag(float val)
        {
            return val;
        }

        /// <summary>
        /// Opens the time picker with the current times. The last argument is 0 here and 1 for
        /// registration.
        /// </summary>
        public void OnClickDropdownStartTime()
        {
            long start_time_ticks = _start_time_set;
            long registration_time_ticks = _reg_time_set;
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.create_mtt,0,0,0,start_time_ticks,registration_time_ticks,0);
        }

        /// <summary>
        /// Opens a row's fee for editing. The field starts from its display text as a plain number.
        /// </summary>
        public void OnClickReentryFeeInput(int _index)
        {
            InputField __fee_Input = _reentry_fee_list_inputfield[_index];
            GameObject __fee_Textfield = _reentry_fee_list_textfield[_index];
            Text __fee_Text = _reentry_fee_list_text[_index];

            if (null == __fee_Input || null == __fee_Textfield || null == __fee_Text || __fee_Input.gameObject.activeSelf)
                return;

            __fee_Textfield.SetActive(false);

            if (string.IsNullOrEmpty(__fee_Text.text))
            {
                __fee_Input.text = "0";
            }
            else
            {
                long _total_chip = NumberFormatting.ParseChipAmount(__fee_Text.text, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_club_no));
                string buffer = NumberFormatting.FormatClubChip(ItemKind.club_chip, CurrencyCode.none, _total_chip);
                buffer = buffer.Replace(",", "");
                __fee_Input.text = buffer;
            }

            __fee_Input.gameObject.SetActive(true);
            __fee_Input.ActivateInputField();
        }

        /// <summary>
        /// Shows the password input while on and stores the flag.
        /// </summary>
        public void OnToggleClickprotectedGame(bool on)
        {
            if (on)
            {
                _private_game_toggles[0].SetSelect(false);
            }
            else
            {
                _private_game_toggles[1].SetSelect(true);
            }

            SetObjectActive(_private_game_off_obj, !on);
            SetObjectActive(_private_game_on_obj, on);
            _is_private_game_set = on;
        }

        private void OnPinToTheTopChanged(bool isOn)
        {
            _isPinToTheTopSet = isOn;
        }

        /// <summary>
        /// Stores the table type used by the blind structure popup.
        /// </summary>
        public void SetSI_NO(TableTypeId _si_no)
        {
            si_no = _si_no;
        }

        public void LimitDescription(string description)
        {
            _descriptionInputField.text = StringExtensions.TakeLeadingLines(StringExtensions.Truncate(description, 200), 5);
        }

        /// <summary>
        /// Blind interval slider callback. The chosen minutes are also passed to the multi-day
        /// panel.
        /// </summary>
        private void OnBlindUpSliderChanged(float value)
        {
            // Adding 0.001 keeps a value just under a whole step from truncating to the previous
            // entry of _blindUpMinuteList.
            _blindUpMinute = _blindUpMinuteList[(int)(value + 0.001f)];
            _multiDayUI.BlindIntervalMinute = _blindUpMinute;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Bounty ratio slider callback. The value is truncated to an index into _bountyAmounts.
        /// </summary>
        public void OnBountyAmountSlider()
        {
            _bountyAmount = _bountyAmounts[(int)_bountyAmountSlider.value];
            UpdateViewFullDisplay();
        }

        public void OnClickDropdownRegTime()
        {
            long start_time_ticks = _start_time_set;
            long registration_time_ticks = _reg_time_set;
            Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.create_mtt,0,0,0,start_time_ticks,registration_time_ticks,1);
        }

        /// <summary>
        /// Stores the hands count for time-bank additions and refreshes the display while the on
        /// section shows.
        /// </summary>
        protected override void ApplyTimeBankAfterHands(int tick)
        {
            _time_bank_after_hands = tick;
            if (!_time_bank_on_obj.activeSelf)
                return;

            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        /// <summary>
        /// Tells the base class and the BettingLimitTable lookups that this panel creates an MTT.
        /// </summary>
        protected override GameSessionKind GetTableVariant()
        {
            return GameSessionKind.mtt_game;
        }
    }
}
