/*
 * Holds the shared create-table settings and the handlers that change them: game variant, Hi-Lo,
 * seat count, action time and the three time-bank values. ResolveGameType combines the parent
 * popup's game type with the variant index and the Hi-Lo row. ResetTableDefaults passes that type
 * and the subclass's table variant to BettingLimitTable to seed seats, action time and time-bank
 * values. Action-time buttons write the seconds directly and then call UpdateViewFullDisplay,
 * while the three time-bank pickers hand the chosen value to the subclass's Apply methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using Loxodon.Framework.Services;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Shared state and pickers for the create-table panels; subclasses supply how time-bank values
    /// are applied and the table variant.
    /// </summary>
    public abstract class Lobby_Create_Game_New_Table_Panel_Base : MonoBehaviour
    {
        protected bool _init;

        /// <summary>
        /// Set from outside through SetBlindList, which stores the given list reference; nothing in
        /// this class reads it.
        /// </summary>
        protected List<ClubPackets.P_Blind_Pair> _blindList;
        protected int _club_no = -1;

        protected ClubService _clubService;

        /// <summary>
        /// Source of the base game type through GetParentGameType; when it is unassigned,
        /// ResolveGameType returns None2, so ResetTableDefaults would query the limit table with
        /// None2.
        /// </summary>
        [SerializeField] protected Lobby_Create_Game_New_Table_Popup _parent_popup;

        [SerializeField] protected RectTransform _content_rt;

        [SerializeField]
        protected InputField _table_name_input_field;

        [Header("Table Name")]
        protected string _table_name_set = "";

        [SerializeField]
        protected GameObject _game_variant_obj;

        [SerializeField] protected Toggle[] _game_variant_buttons;

        [Header("Game Variant")]
        protected int _game_variant_idx = -1;

        [Header("Hi-Lo")] [SerializeField] protected GameObject _high_low_obj;

        [SerializeField] protected ToggleEffect2 _high_low;

        [Header("Private Game")] protected bool _is_private_game_set = false;

        [SerializeField] protected GameObject _private_game_off_obj;

        [SerializeField] protected GameObject _private_game_on_obj;

        [SerializeField] protected ToggleEffect2[] _private_game_toggles;

        [SerializeField] protected InputField _private_game_input_field;

        [SerializeField] protected Text _table_now_select_text;

        [SerializeField] protected Button _max_seat_minus_button;

        [SerializeField] protected Button _max_seat_plus_button;

        /// <summary>
        /// Starts at 6, but ResetTableDefaults replaces it with the limit table's player count for
        /// the resolved game type and variant.
        /// </summary>
        [Header("Table Size")]
        protected int _max_seat_set = 6;

        [SerializeField]
        protected Toggle[] _action_time_buttons;
        [SerializeField]
        protected Text[] _action_time_buttons_text;

        /// <summary>
        /// The defaults of 15 seconds and index 1 agree because action_time_secs[1] is 15;
        /// OnClickActionTimeButton updates both together on each change.
        /// </summary>
        [Header("Action Time")]
        protected int _action_time_sec_set = 15;
        protected int _action_time_select_index = 1;

        /// <summary>
        /// Options for the action-time buttons; button index selects the entry, e.g. index 1 gives
        /// 15 seconds, matching the starting defaults.
        /// </summary>
        protected readonly int[] action_time_secs = new[] { 13, 15, 18, 20, 25 };

        [SerializeField]
        protected GameObject _time_bank_off_obj;

        [SerializeField] protected GameObject _time_bank_on_obj;

        /// <summary>
        /// Each picker below lists one of these arrays and passes the picked entry, not its index,
        /// to the matching Apply method; for example, choosing the fifth start-secs entry applies
        /// 50.
        /// </summary>
        [Header("Time Bank")]
        protected readonly int[] _time_bank_start_secs_arr = new int[] { 10, 20, 30, 40, 50, 60 };
        protected readonly int[] _time_bank_after_hands_arr = new int[] { 10, 20, 30 };
        protected readonly int[] _time_bank_after_add_secs_arr = new int[] { 10, 20, 30, 40, 50, 60 };

        /// <summary>
        /// Not serialized, so scene data never overrides these defaults of 30.
        /// </summary>
        [NonSerialized] public int _time_bank_start_secs = 30;
        [NonSerialized] public int _time_bank_after_hands = 30;
        [NonSerialized] public int _time_bank_after_add_secs = 30;

        [Header("Union")] [SerializeField] protected GameObject _union_select_tab_obj;

        [SerializeField] protected RectTransform _content_rect;
        [SerializeField] protected Animator[] _create_union_toggle;
        protected int _union_toggle_click_index = -1;

        protected bool _is_union_game = false;
        protected bool _is_can_create_union_game = false;

        protected bool _is_templete_create = true;
        
        [Header("Template")] 
        [SerializeField] protected GameObject _template_teb_hide_obj;
        [SerializeField] protected GameObject _template_teb_show_obj;

        /// <summary>
        /// Receives a value already taken from _time_bank_start_secs_arr; the picker callback does
        /// not write _time_bank_start_secs itself, so storing it is up to the subclass.
        /// </summary>
        protected abstract void ApplyTimeBankStartSecs(int start_secs);

        protected abstract void ApplyTimeBankAfterHands(int after_hands);

        /// <summary>
        /// Paired with ResolveGameType in every BettingLimitTable lookup, so one game type can give
        /// different seat and time limits per variant.
        /// </summary>
        protected abstract GameSessionKind GetTableVariant();

        protected abstract void ApplyTimeBankAfterAddSecs(int after_add_secs);

        public void SetBlindList(List<ClubPackets.P_Blind_Pair> blinds)
        {
            _blindList = blinds;
        }


        /// <summary>
        /// Subclasses that override Awake must call this base, or _clubService stays unset.
        /// </summary>
        protected virtual void Awake()
        {
            _clubService = ContextHelper.GetServiceContainer().Resolve<ClubService>();
        }

        public abstract void ResDataInfo(pk_encoder packet);

        /// <summary>
        /// Called by OnClickActionTimeButton after the seconds change, so the redraw reads the
        /// updated fields.
        /// </summary>
        public abstract void UpdateViewFullDisplay();

        /// <summary>
        /// Seat count, action time and time-bank values all come from the limit table for the
        /// current game type and table variant.
        /// </summary>
        protected virtual void ResetTableDefaults()
        {
            _table_name_set = string.Empty;
            _is_private_game_set = false;

            // ResolveGameType is evaluated again for each lookup, so the variant index, Hi-Lo row
            // and parent popup must already hold their final state before this method runs.
            _max_seat_set = BettingLimitTable.GetMaxPlayersByVariant(ResolveGameType(), GetTableVariant());

            _action_time_sec_set = BettingLimitTable.GetFlatLimitMid(ResolveGameType(), GetTableVariant());

            _time_bank_start_secs = BettingLimitTable.GetFlatLimitMax(ResolveGameType(), GetTableVariant());
            _time_bank_after_hands = BettingLimitTable.GetFlatLimitHigh(ResolveGameType(), GetTableVariant());
            _time_bank_after_add_secs = BettingLimitTable.GetFlatLimitLow(ResolveGameType(), GetTableVariant());
        }

        /// <summary>
        /// The second argument defaults to true, so a one-argument call activates obj.
        /// </summary>
        protected void SetObjectActive(GameObject obj, bool visible_buy_in = true)
        {
            obj.SetActive(visible_buy_in);
        }

        #region SettingFunction
        /// <summary>
        /// Toggle groups fire for the toggle turned off too; only the newly selected button, and
        /// only when it changed, updates the time and redraws.
        /// </summary>
        public void OnClickActionTimeButton(int idx)
        {
            // Example: turning on button 3 while index 1 is selected passes both checks, sets the
            // index to 3 and the time to action_time_secs[3], which is 20 seconds.
            if (_action_time_buttons[idx].isOn == false)
            {
                return;
            }

            if (_action_time_select_index == idx)
            {
                return;
            }

            _action_time_select_index = idx;

            // idx indexes both _action_time_buttons and action_time_secs without a range check, so
            // it must be valid for both arrays.
            _action_time_sec_set = action_time_secs[_action_time_select_index];

            UpdateViewFullDisplay();
        }

        /// <summary>
        /// Omaha families are resolved from the variant index and the Hi-Lo switch: index 0/1/2
        /// means 4, 5 or 6 cards. An unset index keeps the parent's type; other indexes give None2.
        /// </summary>
        protected GameVariant2 ResolveGameType()
        {
            // Checked first because GetParentGameType reads through _parent_popup without its own
            // null check.
            if (_parent_popup == null)
                return GameVariant2.None2;

            GameVariant2 gameMode = GetParentGameType();

            // Example: with a parent type of Omaha5, index 2, and the Hi-Lo row shown and
            // selected, the result is Omaha6HL; with the row hidden it is Omaha6.
            if (gameMode == GameVariant2.Omaha4 || gameMode == GameVariant2.Omaha5 ||
                gameMode == GameVariant2.Omaha4HL || gameMode == GameVariant2.Omaha5HL ||
                gameMode == GameVariant2.Omaha6 || gameMode == GameVariant2.Omaha6HL)
            {
                if (_game_variant_idx < 0)
                    return gameMode;
                
                if (IsHiLoEnabled())
                {
                    switch (_game_variant_idx)
                    {
                        case 0:
                            return GameVariant2.Omaha4HL;
                        case 1:
                            return GameVariant2.Omaha5HL;
                        case 2:
                            return GameVariant2.Omaha6HL;
                    }
                }
                else
                {
                    switch (_game_variant_idx)
                    {
                        case 0:
                            return GameVariant2.Omaha4;
                        case 1:
                            return GameVariant2.Omaha5;
                        case 2:
                            return GameVariant2.Omaha6;
                    }
                }
            }
            else
                return gameMode;

            return GameVariant2.None2;
        }
        #endregion

        #region PopupFilterFunction

        /// <summary>
        /// Preselects the current value in the picker, or the first entry when it is not in the
        /// list; the chosen index maps back through the same array.
        /// </summary>
        public void ShowFilterPopup_TimeBankAfterHands()
        {
            // Example: with _time_bank_after_hands at its default of 30, the picker opens on index
            // 2; picking index 0 calls ApplyTimeBankAfterHands(10).
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_time_bank_setting"),
                data = _time_bank_after_hands_arr
                    .Select(x => new FilterInfo.Data
                    {
                        field = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), x),
                        etc = x
                    })
                    .ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.IndexOf(_time_bank_after_hands_arr, _time_bank_after_hands), 0), x => ApplyTimeBankAfterHands(_time_bank_after_hands_arr[x]), ThemeMode.Dark);
        }
        #region Time Bank

        /// <summary>
        /// Switching the time bank off puts all three values back to 30, whatever the limit table
        /// gave.
        /// </summary>
        public void ChangeTimeBankToggle(bool isOn)
        {
            // Only the fields are reset here; no Apply method is called, so this method does not
            // pass the reset values on to the subclass.
            SetObjectActive(_time_bank_off_obj, !isOn);
            SetObjectActive(_time_bank_on_obj, isOn);

            if (!isOn)
            {
                _time_bank_start_secs = 30;
                _time_bank_after_hands = 30;
                _time_bank_after_add_secs = 30;
            }
        }

        #endregion

        /// <summary>
        /// Hi-Lo counts only when its row is visible as well as selected.
        /// </summary>
        protected bool IsHiLoEnabled()
        {
            return (_high_low_obj.activeSelf && _high_low.IsSelected());
        }



        #region Time Bank

        public void ShowFilterPopup_TimeBankStartSecs()
        {
            // The starting selection comes from the current _time_bank_start_secs; with 30 it is
            // index 2, and a limit-table value not in the array opens on 10.
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_time_bank_setting"),
                data = _time_bank_start_secs_arr
                    .Select(x => new FilterInfo.Data
                    {
                        field = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), x),
                        etc = x
                    })
                    .ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.IndexOf(_time_bank_start_secs_arr, _time_bank_start_secs), 0), x => ApplyTimeBankStartSecs(_time_bank_start_secs_arr[x]), ThemeMode.Dark);
        }

        #endregion

        #region Time Bank

        public void ShowFilterPopup_TimeBankAfterAddSecs()
        {
            // Uses the same seconds label as the start-secs picker, while the after-hands picker
            // formats its entries with a hands label.
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("title_time_bank_setting"),
                data = _time_bank_after_add_secs_arr
                    .Select(x => new FilterInfo.Data
                    {
                        field = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), x),
                        etc = x
                    })
                    .ToArray()
            }, GeneralExtensions.NonNegativeOr(GeneralExtensions.IndexOf(_time_bank_after_add_secs_arr, _time_bank_after_add_secs), 0), x => ApplyTimeBankAfterAddSecs(_time_bank_after_add_secs_arr[x]), ThemeMode.Dark);
        }

        /// <summary>
        /// Reached from ResolveGameType only after its null check on _parent_popup; overrides can
        /// supply a different base type for the Omaha resolution.
        /// </summary>
        protected virtual GameVariant2 GetParentGameType()
        {
            return _parent_popup._game_type;
        }

        #endregion

        #endregion
    }
}
