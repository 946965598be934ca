/*
 * Drives a Unity panel where a user sets up a club ring-game table and then either sends a
 * create-table request or saves a table template through NetworkHub.Sender. The settings cover
 * blinds, ante, buy-in, fee, rathole, call time, bomb pot, restrictions and timing. One of two
 * async entry points fills the panel first. InitialSettingAsync applies defaults on first open,
 * and TempleteLoadDisplayAsync loads a stored template; both fetch the blind structure and pick
 * small or button blinds by parent game type. Each control handler changes fields and then calls
 * UpdateViewFullDisplay, which redraws every label and enables the +/- buttons from those fields.
 * Check functions registered in Awake keep incompatible options apart, such as double board, bomb
 * pot, jackpot, insurance, run it twice, straddle and hi-lo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using tortenia;
using System.Linq;
using UnityEngine.Events;
using Cysharp.Threading.Tasks;
using System.Globalization;

namespace RALVEREL
{
    public class Lobby_Create_Game_New_Table_NLH_Panel : Lobby_Create_Game_New_Table_Panel_Base
    { 
        /// <summary>
        /// Holds the rathole setting as a slider step. Step 0 is off, 1–12 are whole hours, and 13
        /// (IndexMax) means unlimited, which is sent as int.MaxValue minutes. Because the class is
        /// serializable, its text and slider can be assigned in the Unity Inspector.
        /// </summary>
        [System.Serializable]
        private class Rathole
        {
            /// <summary>
            /// The step that stands for unlimited. It matches the maxValue of 13 that
            /// ResetToDefault puts on the slider.
            /// </summary>
            private const int IndexMax = 13;
            private const int IndexDefault = 6;
            /// <summary>
            /// Each slider step is one hour, so minutes = step * 60.
            /// </summary>
            private const int MinutePerIndex = 60;
           
            [SerializeField] private Text _timeText;
            [SerializeField] protected Slider _timeSlider;

            /// <summary>
            /// Starts at 6 hours, the same value ResetToDefault writes to the slider.
            /// </summary>
            private int _ratholeIndex = IndexDefault;

            public Slider Slider => _timeSlider;

            /// <summary>
            /// Returns the hour count for the label, or int.MaxValue at the unlimited step.
            /// ToString handles steps 0 and 13 before calling this, so only steps 1–12 reach the
            /// hours format.
            /// </summary>
            public int GetDisplayIndex()
            {
                if (_ratholeIndex == IndexMax)
                    return int.MaxValue;
                return (_ratholeIndex);
            }

            /// <summary>
            /// Maps stored minutes back to a step, dropping partial hours. It lands on 13 only when
            /// minutes is exactly int.MaxValue. Example: 150 minutes gives 150/60 = 2, so the
            /// slider shows 2 hours and a later save sends 120; 2000 minutes clamps to 12.
            /// </summary>
            public void SetIndexFromMinutes(int minutes)
            {               
                _ratholeIndex = (minutes == int.MaxValue) ? IndexMax : Mathf.Clamp(minutes / MinutePerIndex, 0, 12);
                _timeSlider.value = _ratholeIndex;
                _timeText.text = ToString();
            }

            /// <summary>
            /// Restores 6 hours and also sets the slider's maxValue to 13. A fresh panel needs this
            /// before the slider is used, which InitialSettingAsync does.
            /// </summary>
            public void ResetToDefault()
            {
                _ratholeIndex = IndexDefault;
                _timeSlider.maxValue = 13f;
                _timeSlider.value = 6f;
                _timeText.text = ToString();
            }

            /// <summary>
            /// Reads the slider after a drag. The cast drops any fraction and the clamp keeps the
            /// step within 0–13.
            /// </summary>
            public void SyncIndexFromSlider()
            {
                _ratholeIndex = Mathf.Clamp((int)_timeSlider.value, 0, IndexMax);
                _timeText.text = ToString();
            }

            /// <summary>
            /// Converts the step into the minutes sent in both the create and template requests.
            /// Step 0 gives 0, step 4 gives 240, and step 13 gives int.MaxValue.
            /// </summary>
            public int GetRatholeMinutes()
            {
                if (_ratholeIndex == IndexMax)
                    return int.MaxValue;
                return (_ratholeIndex) * MinutePerIndex;
            }

            /// <summary>
            /// Builds the label from localization keys: the off text for step 0, the unlimited text
            /// for step 13, and otherwise the hours format filled with the step number.
            /// </summary>
            public override string ToString()
            {
                if (_ratholeIndex == 0)
                    return Singleton2<LocalizationManager>.Instance.Translate("toggle_off");

                if (_ratholeIndex == IndexMax)
                    return Singleton2<LocalizationManager>.Instance.Translate("label_rebuy_unlimit");

                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hours"), GetDisplayIndex());
            }
        }

        /// <summary>
        /// No Turn No Show toggle. OnNtnsChanged mirrors its state into _isNtns, which both
        /// requests send as noTurn_noShow_yn.
        /// </summary>
        [SerializeField] [Header("No Turn No Show")] protected ToggleEffect2 _ntnsToggle;
        private bool _isNtns = false;

        /// <summary>
        /// Container of the jackpot toggle. It is shown only while IsBbjAvailable holds, and
        /// IsBbjOn reports off whenever it is hidden.
        /// </summary>
        [SerializeField] [Header("BBJ")] protected GameObject _bbjObj;
        [SerializeField] protected ToggleEffect2 _bbjToggle;
        private bool _isBBJ = false;
        
        [Header("Blinds")]
        [SerializeField] protected Text _blinds_sb_bb_label_text;
        [SerializeField] protected Text _blinds_sb_bb_text;
        [SerializeField] protected Toggle[] _blind_buttons;
        [SerializeField] protected Slider _blind_slider;

        /// <summary>
        /// Blind amounts in chips, read from _sbRange. Outside Six Plus the big blind is twice the
        /// small blind; in Six Plus _bb_set stays 0.
        /// </summary>
        public int _sb_set = 0, _bb_set = 0;
        /// <summary>
        /// The chosen blind group, which indexes the outer array of _sbRange and selects a
        /// _blind_buttons toggle.
        /// </summary>
        private int _blind_select_index = 0;
        /// <summary>
        /// The blind slider position, which indexes the inner array of the chosen group.
        /// </summary>
        private int _blind_slide_select_index = 0;
        /// <summary>
        /// Blind table from the loaded blind structure. Each row is a group and each entry is a
        /// small-blind amount, or a button-blind amount under Six Plus.
        /// </summary>
        private int[][] _sbRange;

        [Header("Ante")]
        public int _ante_set = 0;
        [SerializeField] protected Text _ante_now_select_text;
        [SerializeField] protected Button _ante_minus_button;
        [SerializeField] protected Button _ante_plus_button;
        [SerializeField] protected GameObject _ante_obj;

        /// <summary>
        /// Ante sizes in tenths of a big blind, so 15 means 1.5 BB. This list is used only while
        /// blind group 0 is chosen at slider position 0 or 1.
        /// </summary>
        private int[] _ante_short = new int[] { 0, 5, 10, 15, 20 };
        /// <summary>
        /// The finer ante list used for every other blind choice, in the same tenths-of-big-blind
        /// unit.
        /// </summary>
        private int[] _ante_long = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20 };

        [SerializeField] [Header("Straddle")]
        public GameObject _straddle_obj;
        [SerializeField]
        private ToggleEffect2 _straddleToggle;

        [SerializeField] [Header("Buy-In")]
        protected Text _buy_in_text;
        [SerializeField] protected TwinSliderEx _buy_in_slider;
        /// <summary>
        /// Buy-in limits as multiples of the big blind, or of the button blind under Six Plus. The
        /// buy-in slider rounds them to steps of 10.
        /// </summary>
        public int _min_buy_in_set = 20, _max_buy_in_set = 100;
        /// <summary>
        /// Bounds of the buy-in twin slider, passed to InitSetting in both init paths.
        /// </summary>
        private int _min_buy_in = 10, _max_buy_in = 300;

        /// <summary>
        /// Buy-in authorization toggle. OnBuyInAuthorizationChanged keeps the flag below in step
        /// with it, and the flag is sent as autho_buyin_yn.
        /// </summary>
        [Header("Buy-In Authorization")] [SerializeField]
        protected ToggleEffect2 _buy_in_authorization;
        public bool _is_buy_in_authorization_set = false;


        [SerializeField] [Header("Fee")] protected Text _fee_rake_now_select_text;
        [SerializeField] protected Text _cap_rake_now_select_text;
        /// <summary>
        /// Default fee. It is an entry of _fee_rake_list, so the fee dropdown can preselect it by
        /// IndexOf.
        /// </summary>
        private int _fee_rake_set = 300;
        /// <summary>
        /// The 21 fee choices, from 0 to 1000 in steps of 50, that the fee dropdown offers and
        /// OnSelectFeeRake maps back by index.
        /// </summary>
        private readonly int[] _fee_rake_list = new int[] { 0, 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 550, 600, 650, 700, 750, 800, 850, 900, 950, 1000 };

        /// <summary>
        /// Fee cap in chip units, where 0 means no cap.
        /// </summary>
        private int _fee_rake_cap_set = 0;
        /// <summary>
        /// Step of the cap dropdown. RoundToRakeStep also uses it as its rounding step.
        /// </summary>
        private const int _range_cap_rake = 10;
        /// <summary>
        /// Highest cap, which gives 1000/10 + 1 = 101 choices from 0 to 1000.
        /// </summary>
        private const int _range_cap_max = 1000;

        /// <summary>
        /// Call-time settings held in a helper object. Its IsOn flag and triggers are copied into
        /// both request packets.
        /// </summary>
        [Header("CallTime")]
        [SerializeField] 
        private Club.CreateTable.CallTime _callTime;

        /// <summary>
        /// Rathole helper, serialized so its slider and text can be wired in the Inspector.
        /// </summary>
        [SerializeField] [Header("Rathole")]
        private Rathole _rathole;

        [Header("All In Insurance")]
        [SerializeField] protected GameObject _all_in_insurance_obj;
        [SerializeField] protected ToggleEffect2 _all_in_insurance;

        /// <summary>
        /// Bomb-pot settings helper. Its type, ante multiple and cycle are copied into both request
        /// packets, and its double-board flag takes part in the conflict checks.
        /// </summary>
        [Header("BombPot")]
        [SerializeField] 
        private Club.CreateTable.BombPot _bombPot;

        [Header("DoubleBoard")]
        [SerializeField] protected GameObject _double_board_obj;
        [SerializeField] protected ToggleEffect2 _double_board;

        [Header("RIT")]
        [SerializeField] protected ToggleEffect2 _run_it_multi_time;

        [SerializeField] [Header("Auto Start")]
        protected Text _auto_start_now_select_text;
        [SerializeField] protected Button _auto_start_minus_button;
        [SerializeField] protected Button _auto_start_plus_button;
        /// <summary>
        /// Auto-start threshold in players, ranging from 2 to _max_seat_set. The value
        /// _max_seat_set + 1 means off and is sent as 0.
        /// </summary>
        public int _auto_start_player_count_set = 2;


        [SerializeField] [Header("Auto Extension")]
        protected Text _auto_extention_now_select_text;
        [SerializeField] protected Button _auto_extention_minus_button;
        [SerializeField] protected Button _auto_extention_plus_button;
        /// <summary>
        /// Number of automatic extensions, which the +/- handlers keep between 0 and 12.
        /// </summary>
        public int _auto_extention_count_set = 0;

        [SerializeField] [Header("VVIP")]
        protected Text _vpip_now_select_text;
        [SerializeField] protected Text _hands_now_select_text;
        /// <summary>
        /// Static, so the VPIP choices are shared by every instance of this panel. They keep their
        /// values between openings until ResetTableDefaults or a template load changes them.
        /// </summary>
        public static ushort _vpip_per_set = 0;
        public static byte _vpip_hand_set = 10;

        /// <summary>
        /// Step of the VPIP dropdown. With a maximum of 7000, the list has 7000/500 + 1 = 15
        /// entries starting at 0.
        /// </summary>
        private const ushort _range_vpip_per = 500;
        private const ushort _vpip_per_max = 7000;
        private const byte _vpip_hand_bias = 10;
        /// <summary>
        /// Number of hand-count choices. With _vpip_hand_weight of 10, the list is 10*i + 10 for i
        /// = 0..8, giving 10, 20, … 90.
        /// </summary>
        private const byte _vpip_hand_count = 9;
        private const byte _vpip_hand_weight = 10;

        [SerializeField] [Header("Anonymous")]
        protected ToggleEffect2 _anonymous_table;
        [SerializeField] protected GameObject _anonymous_obj;
        public bool _is_anonymous_set = false;

        [SerializeField] [Header("Game Restriction")]
        protected Toggle[] _restrictions;
        /// <summary>
        /// Restriction flags in the same order as the indexes OnClickGameRestriction and
        /// UpdateViewFullDisplay use: 0 IP, 1 GPS, 2 device, 3 chat.
        /// </summary>
        public bool _is_restrict_ip_set = false;
        public bool _is_restrict_gps_set = false;
        public bool _is_restrict_device_set = false;
        public bool _is_restrict_chatting_set = false;


        [SerializeField] [Header("Game Length (Time)")]
        protected Text _game_length_text;
        /// <summary>
        /// Game length in minutes. The default 720 sits on slider step 12.
        /// </summary>
        public int _game_length_time_min = 720;
        /// <summary>
        /// Each game-length slider step is one hour, so the slider maximum is 1440/60 = 24.
        /// </summary>
        private const int _game_time_range = 60;
        private int _game_time_max = 1440;
        [SerializeField] protected Slider _game_length_slider;

        /// <summary>
        /// Handles the union/club selector, where index 0 marks a union game and any other index a
        /// club-only game. It returns at once while the selector tab is hidden. It plays the
        /// Pressed or Normal animation on every toggle before checking for a repeat click, so the
        /// visuals refresh even when the choice is unchanged. UpdateViewFullDisplay calls it with 0
        /// or 1 to redraw from _is_union_game.
        /// </summary>
        public void OnClickUnionGameToggle(int togglesIndex)
        {
            if (_union_select_tab_obj.activeSelf == false)
                return;

            for (int i = 0; i < _create_union_toggle.Length; i++)
            {
                if (i == togglesIndex)
                    _create_union_toggle[i].Play("Pressed");
                else
                    _create_union_toggle[i].Play("Normal");
            }

            if (_union_toggle_click_index == togglesIndex)
                return;
            _union_toggle_click_index = togglesIndex;

            if (togglesIndex == 0)
            {
                _is_union_game = true;
            }
            else
            {
                _is_union_game = false;
            }
        }

        /// <summary>
        /// Stores the time-bank starting seconds and redraws the time-bank view only while it is
        /// showing. The value is kept either way for the request.
        /// </summary>
        protected override void ApplyTimeBankStartSecs(int seconds)
        {
            _time_bank_start_secs = seconds;
            if (_time_bank_on_obj.activeSelf == false)
                return;
            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        private bool IsRunItTwiceOn()
        {
            return _run_it_multi_time.IsSelected();
        }

        /// <summary>
        /// Switches call time on or off. It moves the toggle selection, shows the matching on or
        /// off area, stores the flag and resets the profit slider to zero. Because of that reset,
        /// template call-time values must be applied after this call, as TempleteLoadDisplayAsync
        /// does.
        /// </summary>
        public void OnToggleClickCallTime(bool isOn)
        {
            if (isOn)
            {
                this._callTime.Toggles[0].SetSelect(false);
            }
            else
            {
                this._callTime.Toggles[1].SetSelect(true);
            }

            SetObjectActive(this._callTime.OffObj, !isOn);
            SetObjectActive(this._callTime.OnObj, isOn);

            this._callTime.IsOn = isOn;
            this._callTime.ResetProfitSliderZero();
        }

        /// <summary>
        /// Lowers the extension count by one, with a floor of 0.
        /// </summary>
        public void OnClickAutoExtensionMinus()
        {
            _auto_extention_count_set--;
            if (_auto_extention_count_set <= 0)
                _auto_extention_count_set = 0;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Insurance counts as on only when its row is visible. A toggle left selected while the
        /// row is hidden for a variant that is not hold'em-like is therefore sent as false.
        /// </summary>
        private bool IsInsuranceOn()
        {
            return _all_in_insurance_obj.activeSelf && _all_in_insurance.IsSelected();
        }

        /// <summary>
        /// Raises the ante index by one, stopping at the last entry of the active list (index 4 in
        /// the short list, 12 in the long one). It is refused with a warning while bomb pot is on.
        /// Both Awake and ButtonLongTouchCallbackReg register this handler.
        /// </summary>
        private void OnClickAntePlus()
        {
            if(this.IsBombPotOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_1"), MessageBoxKind.Warning, -1L);
                return;
            }
            _ante_set++;
            if (_ante_set >= GetAnteListCnt() - 1)
                _ante_set = GetAnteListCnt() - 1;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Builds the hand-count list 10…90 and opens a filter popup. The popup preselects the
        /// current value, or the first entry when the value is not in the list. The chosen index is
        /// mapped back through the same array into SetVpipHands.
        /// </summary>
        public void OnClickDropdownVPIPHands()
        {
            var vpipHands = IndexArrayBuilder.BuildArrayWithSelector<byte>(_vpip_hand_count, i => (byte)(_vpip_hand_weight * i + _vpip_hand_weight));

            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_create_game_hands"),
                data = vpipHands.Select(x => new FilterInfo.Data
                {
                    field = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_career_hands"), x)
                }).ToArray()
            }, 
            GeneralExtensions.NonNegativeOr(GeneralExtensions.FindIndex(vpipHands, x => x == _vpip_hand_set), 0), i => SetVpipHands(vpipHands[i]), ThemeMode.Dark);
        }

        /// <summary>
        /// Check function for the jackpot toggle. Switching off always passes. Switching on is
        /// refused while either double board is on, or when the club model reports its jackpot
        /// unused. When bomb pot is off, this check also clears the bomb pot's double-board toggle.
        /// </summary>
        private bool CheckBbjToggle(bool isOn) //BBJ
        {
            if (false == isOn)
            {
                return true;
            }

            if (IsDoubleBoardOn() || IsBombPotDoubleBoardOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200571"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (false == IsBombPotOn())
            {
                _bombPot.DoubleBoardToggle.SetSelect(false);
            }
            
            if (false == this._clubService.GetClubModel(_club_no).Jackpot.UseJackpot)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200579"), MessageBoxKind.Warning, -1L);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the table name (2–20 characters) and, for a private game, a 4–8 character
        /// password. It then copies every panel field into a template packet and sends it. The
        /// network-wait popup is hidden on each validation exit and on any exception. After a
        /// successful send it is left showing.
        /// </summary>
        public void OnClickSaveTemplete()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, nameof(OnClickSaveTemplete));
                if (_table_name_set.Length < 2 || _table_name_set.Length > 20)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_table_name_check"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                if(_is_private_game_set)
                {
                    if (string.IsNullOrEmpty(_private_game_input_field.text))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                    if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                ClubPackets._s_club_rg_templ option = new ClubPackets._s_club_rg_templ();
                // A new template is sent with number 0; editing reuses the number of the loaded
                // template.
                if (_is_templete_create)
                {
                    option.template_no = 0; //create
                }
                else
                {
                    option.template_no = _parent_popup._ring_templete_pk.temp.template_no;
                }
                option.is_union_game = _is_union_game;
                option.name = _table_name_set;
                option.sb = _sb_set;
                // Six Plus has no big blind, so 0 is sent and the ante field below carries chips
                // directly.
                if (GetParentGameType() == GameVariant2.SixPlusHo)
                    option.bb = 0;
                else
                    option.bb = _bb_set;

                if (GetParentGameType() == GameVariant2.SixPlusHo)
                    option.ante = _ante_set;
                else
                {
                    // Converts the ante index into chips as list value × big blind / 10. Example:
                    // index 3 in the long list has value 3, so with a big blind of 200 the ante is
                    // 3*200/10 = 60.
                    var ante = Convert.ToInt32(GetAnteValue(_ante_set));
                    option.ante = (ante * _bb_set) / 10;
                }
                option.noTurn_noShow_yn = _isNtns;
                option.jackpot_yn = IsBbjOn();
                option.min_buyin_multiply = _min_buy_in_set;
                option.max_buyin_multiply = _max_buy_in_set;
                option.max_players = _max_seat_set;
                option.rake_bps = _fee_rake_set;
                option.rake_cap = _fee_rake_cap_set;
                option.ratholing_time = _rathole.GetRatholeMinutes();
                option.call_time_yn = _callTime.IsOn;
                option.call_time_profit_trigger = _callTime.ProfitTrigger;
                option.call_time_release_trigger_ty_hand = _callTime.IsReleaseWithHand;
                option.call_time_release_trigger_value = _callTime.ReleaseTrigger;
                option.bomb_pot_ty = _bombPot.BombPotType;
                option.bomb_pot_ante_multiple_of_bb = _bombPot.Ante;
                option.bomb_pot_invoke_ty_hand = _bombPot.IsCycleWithHand;
                option.bomb_pot_invoke_value = _bombPot.Cycle;
                // An auto-start count of seats + 1 means off and is sent as 0. For example, with 9
                // seats a count of 10 sends 0.
                option.auto_start_player_cnt = (byte)(_auto_start_player_count_set >= _max_seat_set + 1 ? 0 : _auto_start_player_count_set);
                option.autho_buyin_yn = _is_buy_in_authorization_set;
                option.double_board_yn = IsDoubleBoardOn();
                option.rit_yn = IsRunItTwiceOn();
                option.insurance_yn = IsInsuranceOn();
                option.restrict_gps_yn = _is_restrict_gps_set;
                option.restrict_ip_yn = _is_restrict_ip_set;
                option.restrict_device_yn = _is_restrict_device_set;
                option.restrict_chat_yn = _is_restrict_chatting_set;
                option.action_time = _action_time_sec_set;
                option.game_length_minute = _game_length_time_min;
                option.anonymous_yn = _is_anonymous_set;
                option.restrict_vpip_bps = _vpip_per_set;
                option.restrict_vpip_hand = _vpip_hand_set;
                if (_is_private_game_set)
                {
                    option.private_pwd = _private_game_input_field.text;
                }
                else
                {
                    option.private_pwd = "";
                }                
                option.auto_extention_cnt = (byte)(_auto_extention_count_set);
                // The time bank is sent as 0 when its on-area is hidden. The byte casts keep only
                // the low 8 bits of larger values.
                option.time_bank_time = (byte)(_time_bank_on_obj.activeSelf ? _time_bank_start_secs : 0);
                option.time_bank_add_hand = (byte)(_time_bank_after_hands);
                option.time_bank_add_time = (byte)(_time_bank_after_add_secs);                
                option.straddle_yn = _straddleToggle.IsSelected();

                // The parent popup works out the slot number from the variant index and the hi-lo
                // state.
                NetworkHub.Sender.SaveClubRingTemplate(_club_no, _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled()), _is_templete_create, option);
            }
            catch (System.Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        public void OnClickAnonymousTable(bool isOn)
        {
            _is_anonymous_set = isOn;
        }

        /// <summary>
        /// Blind slider handler. It reads the slider position rather than the argument and looks up
        /// the small blind in the chosen group. Six Plus copies that amount into the ante with no
        /// big blind. Other games double it for the big blind and reset the ante index to 0, which
        /// keeps the index valid if the ante list changes length. Example: entry 50 gives sb 50 and
        /// bb 100.
        /// </summary>
        private void OnBlindSliderChanged(float value)
        {
            _blind_slide_select_index = (int)_blind_slider.value;
            _sb_set = this._sbRange[_blind_select_index][_blind_slide_select_index];
            if (GetParentGameType() == GameVariant2.SixPlusHo)
            {
                _ante_set = _sb_set;
                _bb_set = 0;
            }
            else
            {
                _ante_set = 0;
                _bb_set = this._sbRange[_blind_select_index][_blind_slide_select_index] * 2;
            }
            UpdateViewFullDisplay();
        }

        private bool IsStraddleOn()
        {
            return _straddleToggle.IsSelected();
        }

        /// <summary>
        /// Hands the slider change to the rathole helper, which updates its step and label.
        /// </summary>
        public void OnSlideChangeRathole()
        {
            _rathole.SyncIndexFromSlider();
        }

        /// <summary>
        /// Raises auto start by one, up to seats + 1, which displays and sends as off.
        /// </summary>
        public void OnClickAutoStartPlus()
        {
            _auto_start_player_count_set++;
            if (_auto_start_player_count_set >= _max_seat_set + 1)
                _auto_start_player_count_set = _max_seat_set + 1;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Applies the same on/off pattern as call time, for bomb pot. ResetToDefaults clears the
        /// bomb-pot settings, so template values must be applied after this call.
        /// </summary>
        public void OnToggleClickBombPot(bool isOn)
        {
            if (isOn)
            {
                this._bombPot.Toggles[0].SetSelect(false);
            }
            else
            {
                this._bombPot.Toggles[1].SetSelect(true);
            }
            SetObjectActive(this._bombPot.OffObj, !isOn);
            SetObjectActive(this._bombPot.OnObj, isOn);

            this._bombPot.IsOn = isOn;
            this._bombPot.ResetToDefaults();
        }

        /// <summary>
        /// Stores the seconds added per time-bank refill and redraws the on-area only while it is
        /// showing.
        /// </summary>
        protected override void ApplyTimeBankAfterAddSecs(int seconds)
        {
            _time_bank_after_add_secs = seconds;
            if (_time_bank_on_obj.activeSelf == false)
                return;
            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        /// <summary>
        /// Stores the name with zero-width spaces (U+200B) trimmed from both ends, so they do not
        /// count toward the 2–20 length check.
        /// </summary>
        public void OnEndEditTableName()
        {
            _table_name_set = _table_name_input_field.text.Trim('\u200B');
        }

        /// <summary>
        /// Lowers max seats with a floor of 2 and puts auto start back to 2, so the threshold stays
        /// within the new seat range.
        /// </summary>
        public void OnClickTableSizeMinus()
        {
            _max_seat_set--;

            if (_max_seat_set <= 2)
                _max_seat_set = 2;
            _auto_start_player_count_set = 2;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Writes the shared static VPIP percent chosen in the dropdown and redraws.
        /// </summary>
        private void SetVpipPercent(ushort percent)
        {
            _vpip_per_set = percent;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Switches the variant tab and ignores repeat clicks. It reloads max seats for the
        /// resolved game type, resets auto start and re-evaluates insurance and jackpot visibility.
        /// Under an Omaha parent it turns NTNS on for indexes 1 and 2 and off for 0, and pushes
        /// that to the toggle.
        /// </summary>
        public void OnClickGameVariableButton(int index)
        {
            if (_game_variant_idx == index)
                return;

            _game_variant_idx = index;
            _max_seat_set = BettingLimitTable.GetMaxPlayersByVariant(ResolveGameType(), GetTableVariant());
            _auto_start_player_count_set = 2;

            this.SetObjectActive(_all_in_insurance_obj, PokerGameExtensions.IsHoldemLikeVariant(ResolveGameType()));
            this.SetObjectActive(this._bbjObj, this.IsBbjAvailable());

            if (PokerGameExtensions.IsOmahaVariant(GetParentGameType()))
            {
                switch (_game_variant_idx)
                {
                    case 1: _isNtns = true; break;
                    case 2: _isNtns = true; break;
                    default: _isNtns = false; break;
                }
                this._ntnsToggle.SetSelect(_isNtns);
            }

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Rounds to the nearest multiple of 10, with halves going up. Example: 25 has remainder 5,
        /// which is at least 5, so it gives 30; 24 gives 20; 40 returns unchanged. The buy-in
        /// slider callbacks use it on the buy-in multipliers.
        /// </summary>
        protected int RoundToRakeStep(int value)
        {
            var step = _range_cap_rake;

            if ((value % step) == 0)
                return value;

            var remainder = value - ((value / step) * step);
            return (step * 0.5f) <= remainder ? ((value / step) + 1) * step : (value / step) * step;
        }
        
        /// <summary>
        /// Run-it-twice check: switching on is refused while either double board is on, and
        /// switching off always passes.
        /// </summary>
        private bool CheckRunItTwiceToggle(bool isOn)
        {
            if (false == isOn)
            {
                return true;
            }
            else
            {
                if (IsDoubleBoardOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_1"), MessageBoxKind.Warning, -1L);
                    return false;
                }

                if (IsBombPotDoubleBoardOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_2"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }

            return true;
        }

        private void SetVpipHands(byte hands)
        {
            _vpip_hand_set = hands;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Double-board check: switching on is refused while jackpot, run it twice, hi-lo or
        /// insurance is on, or while the bomb pot's double board is on. Each case shows its own
        /// warning, and switching off always passes.
        /// </summary>
        private bool CheckDoubleBoardToggle(bool isOn)
        {
            if (false == isOn)
            {
                return true;
            }
            else
            {
                if (IsBbjOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200571"), MessageBoxKind.Warning, -1L);
                    return false;
                }
                if (IsRunItTwiceOn() || IsHiLoEnabled() || IsInsuranceOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_1"), MessageBoxKind.Warning, -1L);
                    return false;
                }
                if (IsBombPotDoubleBoardOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_2"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }
                

            return true;
        }

        /// <summary>
        /// Insurance check: switching on is refused while double board, bomb pot or the bomb pot's
        /// double board is on.
        /// </summary>
        private bool CheckInsuranceToggle(bool isOn)
        {
            if (false == isOn)
            {
                return true;
            }
            else
            {
                if (IsDoubleBoardOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_1"), MessageBoxKind.Warning, -1L);
                    return false;
                }
                if (IsBombPotOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_1"), MessageBoxKind.Warning, -1L);
                    return false;
                }
                if (IsBombPotDoubleBoardOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_2"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Opens the fee dropdown from _fee_rake_list, formatting each entry with FormatBps. It
        /// preselects the current fee, or index 0 if that fee is not listed.
        /// </summary>
        public void OnClickDropdownFee()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_create_game_fee"),
                data = this._fee_rake_list.Select(x => new FilterInfo.Data
                {
                    field = NumberFormatting.FormatBps((ushort)x)
                }).ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.IndexOf(_fee_rake_list, _fee_rake_set), 0), OnSelectFeeRake, ThemeMode.Dark);
        }

        /// <summary>
        /// Hi-lo check: switching on is refused while double board is on, and any change is refused
        /// while the bomb pot's double board is on.
        /// </summary>
        private bool CheckHighLowToggle(bool isOn)
        {
            if (isOn && IsDoubleBoardOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_1"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (IsBombPotDoubleBoardOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_2"), MessageBoxKind.Warning, -1L);
                return false;
            }
            return true;
        }

        private void SetFeeRakeCap(int cap)
        {
            _fee_rake_cap_set = cap;
            UpdateViewFullDisplay();
        }

        private bool IsDoubleBoardOn()
        {
            return _double_board.IsSelected();   
        }

        private bool IsBombPotOn()
        {
            return this._bombPot.IsOn;
        }

        /// <summary>
        /// Builds the 101 cap choices 0, 10, … 1000. Zero shows the no-cap text. Any other choice
        /// is formatted as a chip value, parsed back to a float with the invariant culture and
        /// placed into the label format. The choice maps back through the same array.
        /// </summary>
        public void OnClickDropdownCap()
        {
            var feeRakeCaps = IndexArrayBuilder.BuildArrayWithSelector<int>(_range_cap_max / _range_cap_rake + 1, i => _range_cap_rake * i);
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_create_game_cap"),
                data = feeRakeCaps.Select(x => new FilterInfo.Data
                {
                    field = x == 0 ? Singleton2<LocalizationManager>.Instance.Translate("label_nocap") : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ante_bb"), float.Parse(NumberFormatting.FormatChipValue(x, ItemKind.club_chip, CurrencyCode.none, ScalingMode.NotScaled), CultureInfo.InvariantCulture))
                }).ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.IndexOf(feeRakeCaps, _fee_rake_cap_set), 0), a => SetFeeRakeCap(feeRakeCaps[a]), ThemeMode.Dark);
        }

        public void OnClickCallTimeReleaseToggle(int selectIndex)
        {
            this._callTime.SelectReleaseToggle(selectIndex);
        }

        private void ChangeFeeRake(int feeRake)
        {
            _fee_rake_set = feeRake;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Gives each +/- button's Lobby_Create_Game_Button_Event component the handler it should
        /// call. Both init paths call this.
        /// </summary>
        public void ButtonLongTouchCallbackReg()
        {
            _max_seat_minus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickTableSizeMinus);
            _max_seat_plus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickTableSizePlus);
            _ante_minus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickAnteMinus);
            _ante_plus_button.GetComponent<Lobby_Create_Game_Button_Event>().SetCallback(OnClickAntePlus);
            _auto_start_minus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickAutoStartMinus);
            _auto_start_plus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickAutoStartPlus);
            _auto_extention_minus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickAutoExtensionMinus);
            _auto_extention_plus_button.GetComponent<Lobby_Create_Game_Button_Event>()
                .SetCallback(OnClickAutoExtensionPlus);
        }

        /// <summary>
        /// Raises the extension count by one, up to 12, the same limit ButtonInteractive uses.
        /// </summary>
        public void OnClickAutoExtensionPlus()
        {
            _auto_extention_count_set++;
            if (_auto_extention_count_set >= 12)
                _auto_extention_count_set = 12;
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Fills the panel from the template held in the parent popup. If loading the blind
        /// structure fails, it shows an error and closes the popup. Order matters here. Blind
        /// indexes are found before the ante index because GetAnteListCnt depends on them. The
        /// on/off helpers reset their own state, so template values are applied after those calls.
        /// </summary>
        public async UniTaskVoid TempleteLoadDisplayAsync()
        {
            ClubPermissions.BlindStructure get_game_set = await ClubPermissions.BlindStructure.StartLoadBlindStructureAsync(true, false);
            if (get_game_set == null)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1L);
                _parent_popup.OnClickClose();
                return;
            }

            ButtonLongTouchCallbackReg();
            _template_teb_hide_obj.SetActive(false);
            _template_teb_show_obj.SetActive(true);
            _is_templete_create = false;

            // Six Plus reads button blinds and other games read small blinds.
            _sbRange = this.GetParentGameType() == GameVariant2.SixPlusHo ? get_game_set.ButtonBlinds : get_game_set.SmallBlinds;

            _union_select_tab_obj.SetActive(false);
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0);
            // It is a union game only when the club has a union number above 0 and the
            // union-creation permission from InitData is set.
            _is_union_game = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) > 0 && _is_can_create_union_game;

            _table_name_set = _parent_popup._ring_templete_pk.temp.name;
            // Under an Omaha4 parent the variant index comes from the slot. OM4 and OM4HL give 0,
            // OM5 and OM5HL give 1, and any other slot gives 2.
            if (GameVariant2.Omaha4 == GetParentGameType())
            {
                this.SetObjectActive(_game_variant_obj, true);
                if (_parent_popup._ring_templete_pk.SlotNo == TableTypeId.OM4_RING || _parent_popup._ring_templete_pk.SlotNo == TableTypeId.OM4HL_RING)
                    _game_variant_idx = 0;
                else if (_parent_popup._ring_templete_pk.SlotNo == TableTypeId.OM5_RING || _parent_popup._ring_templete_pk.SlotNo == TableTypeId.OM5HL_RING)
                    _game_variant_idx = 1;
                else
                    _game_variant_idx = 2;
            }
            if (GameVariant2.SixPlusHo == GetParentGameType())
                SetObjectActive(_ante_obj, false);
            _table_name_input_field.text = _parent_popup._ring_templete_pk.temp.name;
            _max_seat_set = _parent_popup._ring_templete_pk.temp.max_players;
            _action_time_sec_set = _parent_popup._ring_templete_pk.temp.action_time;

            // Picks the action-time index whose seconds equal the template's. The last match wins,
            // and with no match the previous index stays.
            for (int i = 0; i < action_time_secs.Length; i++)
            {
                if (action_time_secs[i] == _parent_popup._ring_templete_pk.temp.action_time)
                {
                    _action_time_select_index = i;
                }
            }

            // Finds the group and position holding the template's small blind. With no break the
            // last match wins; with no match the blind fields and indexes keep their previous
            // values.
            for (int i = 0; i < _sbRange.Length; i++)
            {
                for (int j = 0; j < _sbRange[i].Length; j++)
                {
                    if (_sbRange[i][j] == _parent_popup._ring_templete_pk.temp.sb)
                    {
                        _sb_set = _parent_popup._ring_templete_pk.temp.sb;
                        _bb_set = _parent_popup._ring_templete_pk.temp.bb;
                        _blind_select_index = i;
                        _blind_slide_select_index = j;
                    }
                }
            }
            // Sets the slider range before its value, since a Unity Slider clamps its value to the
            // current maxValue.
            _blind_slider.maxValue = _sbRange[_blind_select_index].Length - 1;
            _blind_slider.value = _blind_slide_select_index;

            if (GameVariant2.SixPlusHo == GetParentGameType())
            {
                _ante_set = _parent_popup._ring_templete_pk.temp.ante;
            }
            else
            {
                // Reverses the ante conversion by finding the first index where value × bb / 10
                // equals the stored ante. Int64 keeps the product from overflowing. Example: bb
                // 100 and a stored ante of 50 match value 5, which is index 5 in the long list or
                // index 1 in the short one. With no match _ante_set keeps its previous value.
                for (int i = 0; i < GetAnteListCnt(); i++)
                {
                    if ((Convert.ToInt64(GetAnteValue(i)) * _bb_set) / 10 == _parent_popup._ring_templete_pk.temp.ante)
                    {
                        _ante_set = i;
                        break;
                    }
                }
            }

            _min_buy_in_set = _parent_popup._ring_templete_pk.temp.min_buyin_multiply;
            _max_buy_in_set = _parent_popup._ring_templete_pk.temp.max_buyin_multiply;

            // Hooks the rounding callbacks and initializes the twin slider over 10–300 with the
            // template multipliers.
            _buy_in_slider.callback_change_value = OnChangePlayersValue;
            _buy_in_slider.callback_end_drag = OnEndDrag;
            _buy_in_slider.InitSetting(_min_buy_in, _max_buy_in, _min_buy_in_set, _max_buy_in_set, true);

            _is_buy_in_authorization_set = _parent_popup._ring_templete_pk.temp.autho_buyin_yn;
            _buy_in_authorization.SetSelect(_is_buy_in_authorization_set);
            _fee_rake_set = _parent_popup._ring_templete_pk.temp.rake_bps;
            _fee_rake_cap_set = _parent_popup._ring_templete_pk.temp.rake_cap;

            _rathole.SetIndexFromMinutes(_parent_popup._ring_templete_pk.temp.ratholing_time);

            _all_in_insurance.SetSelect(_parent_popup._ring_templete_pk.temp.insurance_yn);
            // Restores the insurance selection first and then shows the row only for hold'em-like
            // slots, so IsInsuranceOn reflects the template once the row is visible.
            this.SetObjectActive(_all_in_insurance_obj, PokerGameExtensions.IsHoldemLikeTable(_parent_popup._ring_templete_pk.SlotNo));
            _double_board.SetSelect(_parent_popup._ring_templete_pk.temp.double_board_yn);
            _run_it_multi_time.SetSelect(_parent_popup._ring_templete_pk.temp.rit_yn);

            // A template auto-start of 0 means off and is mapped to seats + 1, the value the
            // display and requests treat as off.
            _auto_start_player_count_set = (byte)(_parent_popup._ring_templete_pk.temp.auto_start_player_cnt == 0 ? _max_seat_set + 1 : _parent_popup._ring_templete_pk.temp.auto_start_player_cnt);
            _auto_extention_count_set = _parent_popup._ring_templete_pk.temp.auto_extention_cnt;

            _vpip_per_set = _parent_popup._ring_templete_pk.temp.restrict_vpip_bps;
            _vpip_hand_set = _parent_popup._ring_templete_pk.temp.restrict_vpip_hand;
            _is_anonymous_set = _parent_popup._ring_templete_pk.temp.anonymous_yn;
            _anonymous_table.SetSelect(_is_anonymous_set);

            _is_restrict_ip_set = _parent_popup._ring_templete_pk.temp.restrict_ip_yn;
            _is_restrict_gps_set = _parent_popup._ring_templete_pk.temp.restrict_gps_yn;
            _is_restrict_device_set = _parent_popup._ring_templete_pk.temp.restrict_device_yn;
            _is_restrict_chatting_set = _parent_popup._ring_templete_pk.temp.restrict_chat_yn;

            _game_length_time_min = _parent_popup._ring_templete_pk.temp.game_length_minute;

            // Game-length slider: 24 steps, with the value truncated to whole hours. Example: 90
            // minutes puts the slider on step 1.
            _game_length_slider.maxValue = _game_time_max / _game_time_range;
            _game_length_slider.value = _game_length_time_min / _game_time_range;

            // A template time bank of 0 means off, and the three time-bank values then fall back
            // to 30 each.
            bool isTimeBankOn = (_parent_popup._ring_templete_pk.temp.time_bank_time == 0 ? false : true);
            _time_bank_start_secs = isTimeBankOn ? _parent_popup._ring_templete_pk.temp.time_bank_time : 30;
            _time_bank_after_hands = isTimeBankOn ? _parent_popup._ring_templete_pk.temp.time_bank_add_hand : 30;
            _time_bank_after_add_secs = isTimeBankOn ? _parent_popup._ring_templete_pk.temp.time_bank_add_time : 30;
            this.SetObjectActive(this._time_bank_off_obj, !isTimeBankOn);
            this.SetObjectActive(this._time_bank_on_obj, isTimeBankOn);
            if(isTimeBankOn)
                _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            else
                _time_bank_off_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().InitDisplay();
            // The hi-lo row is shown only for Omaha slots, and its selection comes from whether
            // the slot is a hi-lo table.
            SetObjectActive(_high_low_obj, PokerGameExtensions.IsOmahaTable(_parent_popup._ring_templete_pk.SlotNo));
            if(_high_low_obj.activeSelf)
                _high_low.SetSelect(PokerGameExtensions.IsHiLoTable(_parent_popup._ring_templete_pk.SlotNo));

            _is_private_game_set = !string.IsNullOrEmpty(_parent_popup._ring_templete_pk.temp.private_pwd);
            if (_is_private_game_set)
            {
                _private_game_input_field.text = _parent_popup._ring_templete_pk.temp.private_pwd;
            }
            else
            {
                _private_game_input_field.text = "";
            }

            // Resets the call-time toggles and state, then applies the template sliders after
            // OnToggleClickCallTime has zeroed the profit slider.
            this._callTime.Toggles[0].SetSelect(false);
            this._callTime.Toggles[1].SetSelect(true);
            this.OnToggleClickCallTime(_parent_popup._ring_templete_pk.temp.call_time_yn);
            this._callTime.ApplyTemplateSlider(_parent_popup._ring_templete_pk.temp);

            this._bombPot.Toggles[0].SetSelect(false);
            this._bombPot.Toggles[1].SetSelect(true);
            // Bomb pot is on when the template type is nonzero. ApplyTemplate runs after the reset
            // inside OnToggleClickBombPot.
            this.OnToggleClickBombPot(_parent_popup._ring_templete_pk.temp.bomb_pot_ty != 0);
            this._bombPot.ApplyTemplate(_parent_popup._ring_templete_pk.temp);

            // Six Plus hides both bomb-pot areas and double board here, after OnToggleClickBombPot
            // has just shown one of the bomb-pot areas.
            if (GameVariant2.SixPlusHo == GetParentGameType())
            {
                this.SetObjectActive(this._bombPot.OnObj, false);
                this.SetObjectActive(this._bombPot.OffObj, false);
                this.SetObjectActive(this._double_board_obj, false);
           }
            this.SetObjectActive(this._straddle_obj, false == (GameVariant2.SixPlusHo == GetParentGameType()));
            _straddleToggle.SetSelect(_parent_popup._ring_templete_pk.temp.straddle_yn);

            this.OnToggleClickPrivateGame(_is_private_game_set);
            // The anonymous row is hidden in both init paths.
            SetObjectActive(_anonymous_obj, false);

            _isNtns = _parent_popup._ring_templete_pk.temp.noTurn_noShow_yn;
            _ntnsToggle.SetSelect(_isNtns);

            _isBBJ = _parent_popup._ring_templete_pk.temp.jackpot_yn;
            _bbjToggle.SetSelect(_isBBJ);
            // Jackpot visibility is decided last, after hi-lo, double board and bomb pot are
            // restored, because IsBbjAvailable reads all three.
            this.SetObjectActive(this._bbjObj, this.IsBbjAvailable());
            
            UpdateViewFullDisplay();
        }

        public override void ResDataInfo(pk_encoder pkResPacket)
        {
        }

        /// <summary>
        /// Resets this panel's settings after the base reset. Blind and variant indexes are not
        /// changed here.
        /// </summary>
        protected override void ResetTableDefaults()
        {
            base.ResetTableDefaults();

            _isNtns = false;
            _isBBJ = false;
            _sb_set = 0;
            _bb_set = 0;
            _ante_set = 0;
            _min_buy_in_set = 20;
            _max_buy_in_set = 100;
            _is_buy_in_authorization_set = false;
            _fee_rake_set = 300;
            _fee_rake_cap_set = 0;
            _auto_start_player_count_set = 2;
            _auto_extention_count_set = 0;
            _vpip_per_set = 0;
            _vpip_hand_set = 10;
            _is_anonymous_set = false;
            _is_restrict_ip_set = false;
            _is_restrict_gps_set = false;
            _is_restrict_device_set = false;
            _is_restrict_chatting_set = false;
            _game_length_time_min = 720;
        }

        /// <summary>
        /// First-open setup with defaults, marked as template creation. Later calls only redraw
        /// because _init is set. If the blind structure fails to load, the popup closes without
        /// setting _init, so the next call tries again.
        /// </summary>
        public async UniTaskVoid InitialSettingAsync()
        {
            if(_init)
            {
                UpdateViewFullDisplay();
                return;
            }

            ClubPermissions.BlindStructure get_game_set = await ClubPermissions.BlindStructure.StartLoadBlindStructureAsync(true, false);
            if (get_game_set == null)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1L);
                _parent_popup.OnClickClose();
                return;
            }

            _init = true;
            _is_templete_create = true;
            _sbRange = GetParentGameType() == GameVariant2.SixPlusHo ? get_game_set.ButtonBlinds : get_game_set.SmallBlinds;

            _union_select_tab_obj.SetActive(false);
            _content_rect.offsetMax = new Vector2(_content_rect.offsetMax.x, 0);

            _is_union_game = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) > 0 && _is_can_create_union_game;
            
            ResetTableDefaults();
            ButtonLongTouchCallbackReg();

            _template_teb_hide_obj.SetActive(true);
            _template_teb_show_obj.SetActive(false);

            // Sets up the blind slider from the current indexes, which are 0 and 0 on the first
            // open, and derives the blinds the same way the blind handlers do.
            _blind_slider.maxValue = _sbRange[_blind_select_index].Length - 1;
            _sb_set = _sbRange[_blind_select_index][_blind_slide_select_index];
            if (GetParentGameType() == GameVariant2.SixPlusHo)
            {
                _ante_set = _sb_set;
                _bb_set = 0;
            }
            else
            {
                _bb_set = _sbRange[_blind_select_index][_blind_slide_select_index] * 2;
            }

            // Uses the same buy-in slider setup as the template path, here with the reset
            // multipliers of 20 and 100.
            _buy_in_slider.callback_change_value = OnChangePlayersValue;
            _buy_in_slider.callback_end_drag = OnEndDrag;
            _buy_in_slider.InitSetting(_min_buy_in, _max_buy_in, _min_buy_in_set, _max_buy_in_set, true);

            _game_length_slider.maxValue = _game_time_max / _game_time_range;
            _game_length_slider.value = _game_length_time_min / _game_time_range;

            this.SetObjectActive(this._bbjObj, this.IsBbjAvailable());
            if (GameVariant2.SixPlusHo == GetParentGameType())
                SetObjectActive(_ante_obj, false);            
            this.SetObjectActive(_straddle_obj, false == (GameVariant2.SixPlusHo == GetParentGameType()));
            SetObjectActive(_anonymous_obj, false);
            if (GameVariant2.Omaha4 == GetParentGameType())
                SetObjectActive(_game_variant_obj, true);
            
            SetObjectActive(_time_bank_off_obj, false);
            SetObjectActive(_time_bank_on_obj, true);

            // The hi-lo row is shown only under an Omaha4 parent and starts unselected.
            this.SetObjectActive(this._high_low_obj, GameVariant2.Omaha4 == GetParentGameType());
            if (_high_low_obj.activeSelf)
                _high_low.SetSelect(false);

            // Puts the rathole back to 6 hours and sets its slider range.
            _rathole.ResetToDefault();
            _private_game_input_field.text = "";
            this.OnToggleClickPrivateGame(_is_private_game_set);
            
            // Selects variant 0. If the index is already 0, the call returns at once without
            // reloading seats.
            OnClickGameVariableButton(0);
            UpdateViewFullDisplay();

            // Forces bomb pot and call time off and resets both helpers. Six Plus then hides the
            // areas those calls showed.
            this.OnToggleClickBombPot(false);
            this.OnToggleClickCallTime(false);
            this._bombPot.ResetToDefaults();
            this._callTime.ResetProfitSliderZero();
            if (GameVariant2.SixPlusHo == GetParentGameType())
            {
                this.SetObjectActive(this._bombPot.OnObj, false);
                this.SetObjectActive(this._bombPot.OffObj, false);
                this.SetObjectActive(this._double_board_obj, false);
            }
            // Sets the NTNS default by parent type: off for Holdem, Omaha4, Six Plus and Omaha4HL,
            // and on for the Omaha5 and Omaha6 types with or without HL. Other types keep the
            // current value. This overrides anything OnClickGameVariableButton set.
            switch (GetParentGameType())
            {
                case GameVariant2.Holdem:
                case GameVariant2.Omaha4:
                case GameVariant2.SixPlusHo:
                case GameVariant2.Omaha4HL:
                    _isNtns = false;
                    break;
                case GameVariant2.Omaha5:
                case GameVariant2.Omaha6:
                case GameVariant2.Omaha5HL:
                case GameVariant2.Omaha6HL:
                    _isNtns = true;
                    break;
            }
            _ntnsToggle.SetSelect(_isNtns);
        }

        /// <summary>
        /// Bomb-pot toggle check: it is refused with a warning while insurance, a nonzero ante or
        /// straddle is on. When switching on, it also clears the bomb pot's double-board toggle.
        /// </summary>
        private bool CheckBombPotToggle(bool isOn)
        {
            if (this.IsInsuranceOn() || this.HasAnte() || this.IsStraddleOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_1"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (isOn)
            {
                this._bombPot.DoubleBoardToggle.SetSelect(false);
            }

            return true;
        }

        /// <summary>
        /// Jackpot counts as on only when its row is visible, it is still available and its toggle
        /// is selected. Hiding it through hi-lo or double board drops it from requests without
        /// unselecting it.
        /// </summary>
        private bool IsBbjOn()
        {
            if (false == this._bbjObj.activeSelf || false == IsBbjAvailable())
                return false;

            return _bbjToggle.IsSelected();
        }

        public void OnSlideBombPotAnte()
        {
            this._bombPot.RefreshAnte();
        }

        /// <summary>
        /// Wires the toggle callbacks, the blind slider and the ante buttons. It then registers the
        /// check functions that keep incompatible options apart. Unity calls Awake when the object
        /// loads.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _ntnsToggle.SetSelectChangeCallback(OnNtnsChanged);
            _bbjToggle.SetSelectChangeCallback(OnBbjChanged);
            _buy_in_authorization.SetSelectChangeCallback(OnBuyInAuthorizationChanged);
            _anonymous_table.SetSelectChangeCallback(OnClickAnonymousTable);
            _high_low.SetSelectChangeCallback(OnClickHighLow);
            _blind_slider.onValueChanged.AddListener(OnBlindSliderChanged);
            _ante_minus_button.onClick.AddListener(OnClickAnteMinus);
            _ante_plus_button.onClick.AddListener(OnClickAntePlus);

            _bbjToggle.SetCheckFunc(CheckBbjToggle);
            _high_low.SetCheckFunc(CheckHighLowToggle);
            _run_it_multi_time.SetCheckFunc(CheckRunItTwiceToggle);
            _all_in_insurance.SetCheckFunc(CheckInsuranceToggle);
            _straddleToggle.SetCheckFunc(CheckStraddleToggle);
            _double_board.SetCheckFunc(CheckDoubleBoardToggle);
            _bombPot.Toggles[0].SetCheckFunc(CheckBombPotToggle);
            _bombPot.DoubleBoardToggle.SetCheckFunc(CheckBombPotDoubleBoardToggle);
        }

        /// <summary>
        /// Returns the length of the active ante list: the short list (5 entries) for blind group 0
        /// at slider position 0 or 1, and the long list (13) otherwise.
        /// </summary>
        public int GetAnteListCnt()
        {
            if (_blind_select_index == 0 && _blind_slide_select_index <= 1)
                return _ante_short.Length;
            return _ante_long.Length;
        }

        /// <summary>
        /// Jackpot is available only for a standard variant with hi-lo, double board and the bomb
        /// pot's double board all off.
        /// </summary>
        private bool IsBbjAvailable()
        {
            return PokerGameExtensions.IsStandardVariant(ResolveGameType()) && IsHiLoEnabled() == false && IsDoubleBoardOn() == false && IsBombPotDoubleBoardOn() == false;
        }

        public void OnSlideCallTimeProfit()
        {
            _callTime.OnProfitSliderChanged();
        }

        /// <summary>
        /// After a hi-lo change, re-evaluates the resolved game type for insurance visibility and
        /// the jackpot availability rules.
        /// </summary>
        public void OnClickHighLow(bool isOn)
        {
            SetObjectActive(_all_in_insurance_obj, PokerGameExtensions.IsHoldemLikeVariant(ResolveGameType()));
            SetObjectActive(this._bbjObj, this.IsBbjAvailable());
        }

        /// <summary>
        /// Blind group button. It ignores a toggle turning off and ignores repeat clicks. It moves
        /// the slider to position 0 and sets its new range, then derives blinds and ante as the
        /// slider handler does.
        /// </summary>
        public void OnClickBlindButton(int index)
        {
            if (false == _blind_buttons[index].isOn)
                return;

            if (_blind_select_index == index)
                return;

            _blind_select_index = index;
            _blind_slide_select_index = 0;
            _blind_slider.value = _blind_slide_select_index;
            _blind_slider.maxValue = this._sbRange[_blind_select_index].Length - 1;           
            
            _sb_set = this._sbRange[_blind_select_index][_blind_slide_select_index];

            if (GetParentGameType() == GameVariant2.SixPlusHo)
            {
                _ante_set = _sb_set;
                _bb_set = 0;
            }
            else
            {
                _ante_set = 0;
                _bb_set = this._sbRange[_blind_select_index][_blind_slide_select_index] * 2;
            }
            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Straddle check: switching on is refused while bomb pot is on.
        /// </summary>
        private bool CheckStraddleToggle(bool isOn)
        {
            if (false == isOn)
            {
                return true;
            }
            else
            {
                if (IsBombPotOn())
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_1"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enables each +/- button within its limits: seats 2 to the side maximum, ante index 0 to
        /// the list end, auto start 2 to seats + 1, and extensions 0 to 12.
        /// </summary>
        public void ButtonInteractive()
        {
            _max_seat_minus_button.interactable = (_max_seat_set > 2);
            _max_seat_plus_button.interactable = (_max_seat_set < BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant()));
            _ante_minus_button.interactable = (_ante_set > 0);
            _ante_plus_button.interactable = (_ante_set < GetAnteListCnt() - 1);

            _auto_start_minus_button.interactable = (_auto_start_player_count_set > 2);
            _auto_start_plus_button.interactable = (_auto_start_player_count_set < _max_seat_set + 1);

            _auto_extention_minus_button.interactable = (_auto_extention_count_set > 0);
            _auto_extention_plus_button.interactable = (_auto_extention_count_set < 12);
        }

        /// <summary>
        /// Switches private game on or off with the same toggle pattern. The create and save paths
        /// read the stored flag to decide whether to check the password.
        /// </summary>
        public void OnToggleClickPrivateGame(bool isOn)
        {
            if (isOn)
            {
                _private_game_toggles[0].SetSelect(false);
            }
            else
            {
                _private_game_toggles[1].SetSelect(true);
            }
            SetObjectActive(_private_game_off_obj, !isOn);
            SetObjectActive(_private_game_on_obj, isOn);

            _is_private_game_set = isOn;
        }

        /// <summary>
        /// End-drag callback of the buy-in slider, returning the value snapped to a multiple of 10.
        /// </summary>
        public float OnEndDrag(float value)
        {
            return RoundToRakeStep((int)value);
        }

        /// <summary>
        /// Lowers the ante index by one, with a floor of 0. It is refused while bomb pot is on.
        /// </summary>
        private void OnClickAnteMinus()
        {
            if (IsBombPotOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bp_error_1"), MessageBoxKind.Warning, -1L);
                return;
            }

            _ante_set--;
            if (_ante_set <= 0)
                _ante_set = 0;
            UpdateViewFullDisplay();
        }

        public void OnSlideCallTimeRelease()
        {
            _callTime.UpdateReleaseTextHand();
        }

        /// <summary>
        /// Opens the VPIP dropdown with 0, 500, … 7000. The choice maps back through the same array
        /// into SetVpipPercent.
        /// </summary>
        public void OnClickDropdownVPIPPer()
        {
            var vpipPercents = IndexArrayBuilder.BuildArrayWithSelector<ushort>(_vpip_per_max / _range_vpip_per + 1, i => (ushort)(_range_vpip_per * i));
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sort_create_game_vpip"),
                data = vpipPercents.Select(x => new FilterInfo.Data
                {
                    field = NumberFormatting.FormatBps(x)
                }).ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.FindIndex(vpipPercents, x => x == _vpip_per_set), 0), i => SetVpipPercent(vpipPercents[i]), ThemeMode.Dark);
        }

        /// <summary>
        /// Lowers auto start by one, with a floor of 2.
        /// </summary>
        public void OnClickAutoStartMinus()
        {
            _auto_start_player_count_set--;
            if (_auto_start_player_count_set <= 2)
                _auto_start_player_count_set =2;
            UpdateViewFullDisplay();
        }

        private void OnNtnsChanged(bool isOn)
        {
            _isNtns = isOn;
        }

        /// <summary>
        /// Raises max seats, capped at the maximum for this game type and GetTableVariant, and
        /// resets auto start to 2.
        /// </summary>
        public void OnClickTableSizePlus()
        {
            _max_seat_set++;
            int max = BettingLimitTable.GetMaxPlayersForSide(ResolveGameType(), GetTableVariant());
            if (_max_seat_set >= max)
                _max_seat_set = max;
            _auto_start_player_count_set = 2;
            UpdateViewFullDisplay();
        }

        private void OnBbjChanged(bool isOn)
        {
            _isBBJ = isOn;
        }

        /// <summary>
        /// Slider step 0 maps to 30 minutes and any other step to step × 60. Example: step 3 gives
        /// 180 minutes.
        /// </summary>
        public void OnSlideChangeGameLength()
        {
            if (_game_length_slider.value == 0f)
            {
                _game_length_time_min = 30;
            }
            else
            {
                _game_length_time_min = (int)_game_length_slider.value * _game_time_range;
            }

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Stores the club number and union permission. Both init paths and the request builders
        /// read these, so this is set before they run.
        /// </summary>
        public void InitData(int clubNo, bool isCanCreateUnionGame)
        {
            _club_no = clubNo;
            _is_can_create_union_game = isCanCreateUnionGame;
        }

        /// <summary>
        /// Check for the bomb pot's double-board toggle. It follows CheckDoubleBoardToggle, with
        /// the main double board as the conflicting option.
        /// </summary>
        private bool CheckBombPotDoubleBoardToggle(bool isOn)
        {
            if (false == isOn)
            {
                return true;
            }

            if (this.IsBbjOn()) 
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200571"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (this.IsRunItTwiceOn() || this.IsHiLoEnabled() || this.IsInsuranceOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_1"), MessageBoxKind.Warning, -1L);
                return false;
            }

            if (this.IsDoubleBoardOn())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_db_error_2"), MessageBoxKind.Warning, -1L);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same name and password validation as saving a template and adds a jackpot
        /// check. It then builds the create packet, including the club number and slot number, and
        /// sends it. The network-wait popup is handled as in OnClickSaveTemplete.
        /// </summary>
        public void OnClickCreateGame()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, nameof(OnClickCreateGame));
                if (_table_name_set.Length < 2 || _table_name_set.Length > 20)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_table_name_check"), MessageBoxKind.Warning, -1L);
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
                    if (_private_game_input_field.text.Length < 4 || _private_game_input_field.text.Length > 8)
                    {
                        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_protected_pw_error"), MessageBoxKind.Warning, -1L);
                        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                        return;
                    }
                }

                // The jackpot rule is checked again at submit through IsBbjOn, so a hidden or
                // unavailable jackpot does not block creation.
                if(this.IsBbjOn() && false == this._clubService.GetClubModel(this._club_no).Jackpot.UseJackpot)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200579"), MessageBoxKind.Warning, -1L);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }
                
                ClubPackets._s_club_ringgame_option option = new ClubPackets._s_club_ringgame_option();
                option.club_no = _club_no;
                option.is_union_game = _is_union_game;
                option.SeatNo = _parent_popup.GetSINo(_game_variant_idx, IsHiLoEnabled());
                option.name = _table_name_set;
                option.SmallBlind = _sb_set;
                if (GetParentGameType() == GameVariant2.SixPlusHo)
                    option.BigBlind = 0;
                else
                    option.BigBlind = _bb_set;

                if (GetParentGameType() == GameVariant2.SixPlusHo)
                    option.ante = _ante_set;
                else
                {
                    var ante = Convert.ToInt32(GetAnteValue(_ante_set));
                    option.ante = (ante * _bb_set) / 10;
                }
                option.noTurn_noShow_yn = _isNtns;
                option.jackpot_yn = IsBbjOn();
                option.call_time_yn = this._callTime.IsOn;
                option.call_time_profit_trigger = this._callTime.ProfitTrigger;
                option.call_time_release_trigger_ty_hand = this._callTime.IsReleaseWithHand;
                option.call_time_release_trigger_value = this._callTime.ReleaseTrigger;
                option.bomb_pot_ty = this._bombPot.BombPotType;
                option.bomb_pot_ante_multiple_of_bb = this._bombPot.Ante;
                option.bomb_pot_invoke_ty_hand = this._bombPot.IsCycleWithHand;
                option.bomb_pot_invoke_value = this._bombPot.Cycle;
                option.min_buyin_multiply = _min_buy_in_set;
                option.max_buyin_multiply = _max_buy_in_set;
                option.max_players = _max_seat_set;
                option.rake_bps = _fee_rake_set;
                option.rake_cap = _fee_rake_cap_set;
                option.ratholing_time = _rathole.GetRatholeMinutes();
                option.auto_start_player_cnt = (byte)(_auto_start_player_count_set >= _max_seat_set + 1 ? 0 : _auto_start_player_count_set);
                option.autho_buyin_yn = _is_buy_in_authorization_set;
                option.double_board_yn = IsDoubleBoardOn();
                option.RunItTwice = IsRunItTwiceOn();
                option.insurance_yn = IsInsuranceOn();
                option.restrict_gps_yn = _is_restrict_gps_set;
                option.restrict_ip_yn = _is_restrict_ip_set;
                option.restrict_device_yn = _is_restrict_device_set;
                option.restrict_chat_yn = _is_restrict_chatting_set;
                option.action_time = _action_time_sec_set;
                option.game_length_minute = _game_length_time_min;
                option.auto_extention_cnt = (byte)_auto_extention_count_set;
                option.time_bank_time = (byte)(_time_bank_on_obj.activeSelf ? _time_bank_start_secs : 0);
                option.time_bank_add_hand = (byte)(_time_bank_after_hands);
                option.time_bank_add_time = (byte)(_time_bank_after_add_secs);
                option.restrict_vpip_bps = _vpip_per_set;
                option.restrict_vpip_hand = _vpip_hand_set;
                option.anonymous_yn = _is_anonymous_set;
                if (_is_private_game_set)
                {
                    option.private_pwd = _private_game_input_field.text;
                }
                else
                {
                    option.private_pwd = "";
                }             
                option.straddle_yn = _straddleToggle.IsSelected();

                NetworkHub.Sender.CreateClubRingGame(option);
            }
            catch (System.Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// Twin-slider change handler. It rounds both ends to multiples of 10 and redraws only the
        /// buy-in text as multiplier × big blind, or × button blind under Six Plus. Example: bb 100
        /// and a dragged minimum of 23 give 20, shown as 2000 chips.
        /// </summary>
        public void OnChangePlayersValue(float minValue, float maxValue)
        {
            _min_buy_in_set = RoundToRakeStep((int)minValue);
            _max_buy_in_set = RoundToRakeStep((int)maxValue);

            if(GetParentGameType() == GameVariant2.SixPlusHo)
                _buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _sb_set * _min_buy_in_set, ScalingMode.Auto)} / {NumberFormatting.FormatClubChip(_club_no, _sb_set * _max_buy_in_set, ScalingMode.Auto)}";
            else
                _buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _bb_set * _min_buy_in_set, ScalingMode.Auto)} / {NumberFormatting.FormatClubChip(_club_no, _bb_set * _max_buy_in_set, ScalingMode.Auto)}";
        }

        private void OnSelectFeeRake(int index)
        {
            ChangeFeeRake(_fee_rake_list[index]);
        }

        private void OnBuyInAuthorizationChanged(bool isOn)
        {
            _is_buy_in_authorization_set = isOn;
        }

        /// <summary>
        /// Fixed table variant of this panel, passed to the BettingLimitTable seat lookups.
        /// </summary>
        protected override GameSessionKind GetTableVariant()
        {
            return GameSessionKind.None2;
        }

        /// <summary>
        /// Returns an ante size in tenths of a big blind, choosing the list the same way
        /// GetAnteListCnt does. An index outside that list returns the first entry, 0. Example:
        /// index 8 while the short list is active gives 0.
        /// </summary>
        public int GetAnteValue(int index)
        {
            if (_blind_select_index == 0 && _blind_slide_select_index <= 1)
            {
                if (0 > index || index >= _ante_short.Length)
                    return _ante_short[0];
                return _ante_short[index];
            }
            else
            {
                if (0 > index || index >= _ante_long.Length)
                    return _ante_long[0];
                return _ante_long[index];
            }
        }

        protected override void ApplyTimeBankAfterHands(int hands)
        {
            _time_bank_after_hands = hands;
            if(_time_bank_on_obj.activeSelf == false)
                return;
            _time_bank_on_obj.GetComponent<Lobby_Create_Game_New_Table_TimeBank>().DisplayInfo();
        }

        private bool IsBombPotDoubleBoardOn()
        {
            return _bombPot.IsDoubleBoard;
        }

        /// <summary>
        /// Flips one restriction flag: 0 IP, 1 GPS, 2 device, 3 chat. Any other index only redraws.
        /// </summary>
        public void OnClickGameRestriction(int index)
        {
            if (index == 0)
                _is_restrict_ip_set = !_is_restrict_ip_set;
            if (index == 1)
                _is_restrict_gps_set = !_is_restrict_gps_set;
            if (index == 2)
                _is_restrict_device_set = !_is_restrict_device_set;
            if (index == 3)
                _is_restrict_chatting_set = !_is_restrict_chatting_set;

            UpdateViewFullDisplay();
        }

        public void OnSlideBombPotCycle()
        {
            this._bombPot.RefreshCycle();
        }

        public void OnClickBombPotCycleToggle(int selectIndex)
        {
            _bombPot.SetCycleMode(selectIndex);
        }

        /// <summary>
        /// Redraws the whole panel from the fields, and every handler ends here. Toggles are set
        /// with SetIsOnWithoutNotify so that redrawing them does not fire their change handlers
        /// again.
        /// </summary>
        public override void UpdateViewFullDisplay()
        {
            switch (_is_union_game)
            {
                case false:
                    OnClickUnionGameToggle(1);
                    break;
                case true:
                    OnClickUnionGameToggle(0);
                    break;
            }

            _table_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tablesize_max"), _max_seat_set);
            _action_time_buttons[_action_time_select_index].SetIsOnWithoutNotify(true);
            // Fills the labels for the first five action times, two texts each at i*2 and i*2+1.
            // This needs at least five entries in action_time_secs and ten label texts.
            for (int i = 0; i < 5; i++)
            {
                _action_time_buttons_text[i * 2].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), action_time_secs[i]);
                _action_time_buttons_text[i * 2 + 1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), action_time_secs[i]);
            }

            if(_game_variant_obj.activeSelf)
                _game_variant_buttons[_game_variant_idx].SetIsOnWithoutNotify(true);
            _blind_buttons[_blind_select_index].SetIsOnWithoutNotify(true);

            // Six Plus shows the button blind and the ante in chips; other games show small and
            // big blind.
            if (GetParentGameType() == GameVariant2.SixPlusHo)
            {
                _blinds_sb_bb_label_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_button_blinds");
                _blinds_sb_bb_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color2"),
                    ColorPalettes.Color.COLOR_GAME_CREATE_BLIND_TEXT, NumberFormatting.FormatClubChip(_club_no, _sb_set, ScalingMode.Auto), NumberFormatting.FormatClubChip(_club_no, _ante_set, ScalingMode.Auto));
            }
            else
            {
                _blinds_sb_bb_label_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_create_table_option_blinds");
                _blinds_sb_bb_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color1"),
                    ColorPalettes.Color.COLOR_GAME_CREATE_BLIND_TEXT, NumberFormatting.FormatClubChip(_club_no, _sb_set, ScalingMode.Auto), NumberFormatting.FormatClubChip(_club_no, _bb_set, ScalingMode.Auto));
            }

            if (GetParentGameType() == GameVariant2.SixPlusHo)
            {
                _buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _sb_set * _min_buy_in_set, ScalingMode.Auto)} / {NumberFormatting.FormatClubChip(_club_no, _sb_set * _max_buy_in_set, ScalingMode.Auto)}";
            }
            else
            {
                _buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _bb_set * _min_buy_in_set, ScalingMode.Auto)} / {NumberFormatting.FormatClubChip(_club_no, _bb_set * _max_buy_in_set, ScalingMode.Auto)}";
                // The ante label shows the none text at index 0. Otherwise it shows the size in
                // big blinds with the chip amount. Example: long-list index 10 has value 10, shown
                // as 1 BB, which is 200 chips at bb 200.
                if (_ante_set == 0)
                    _ante_now_select_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_chip_display_none");
                else
                {
                    var ante = Convert.ToInt64(GetAnteValue(_ante_set));
                    _ante_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ante_bb_new"), (GetAnteValue(_ante_set) / 10f), NumberFormatting.FormatClubChip(_club_no, (ante * _bb_set / 10), ScalingMode.Auto));
                }
            }

            // The cap chip value is parsed back to a float with the invariant culture before it
            // goes into the label format.
            string fee = NumberFormatting.FormatBps((ushort)_fee_rake_set);
            string cap = NumberFormatting.FormatChipValue(_fee_rake_cap_set, ItemKind.club_chip, CurrencyCode.none, ScalingMode.NotScaled);

            if (0 < _fee_rake_cap_set)
                cap = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ante_bb"), float.Parse(cap, CultureInfo.InvariantCulture));
            _fee_rake_now_select_text.text = fee;
            _cap_rake_now_select_text.text = _fee_rake_cap_set == 0 ? Singleton2<LocalizationManager>.Instance.Translate("label_nocap") : cap;

            if (_auto_start_player_count_set >= _max_seat_set + 1)
            {
                _auto_start_now_select_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_off");
            }
            else
            {
                _auto_start_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_autostart_players"), _auto_start_player_count_set);
            }

            // The redraw also clamps a negative extension count back to 0.
            if (_auto_extention_count_set <= 0)
            {
                _auto_extention_now_select_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_off");
                _auto_extention_count_set = 0;
            }
            else
            {
                _auto_extention_now_select_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_auto_extension_times"), _auto_extention_count_set);
            }

            string per = NumberFormatting.FormatBps(_vpip_per_set);
            string hand = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_career_hands"), _vpip_hand_set);
            _vpip_now_select_text.text = per;
            _hands_now_select_text.text = hand;

            _restrictions[0].SetIsOnWithoutNotify(this._is_restrict_ip_set);
            _restrictions[1].SetIsOnWithoutNotify(this._is_restrict_gps_set);
            _restrictions[2].SetIsOnWithoutNotify(this._is_restrict_device_set);
            _restrictions[3].SetIsOnWithoutNotify(this._is_restrict_chatting_set);

            _game_length_text.text = TimeHelpers.FormatMinutesColonSeconds(_game_length_time_min, false);
            // Button states are set last so they see the final field values.
            ButtonInteractive();
        }

        /// <summary>
        /// Any nonzero _ante_set counts as an ante, including the chip amount Six Plus stores
        /// there. CheckBombPotToggle uses this.
        /// </summary>
        private bool HasAnte()
        {
            return _ante_set > 0;
        }
    }
}
