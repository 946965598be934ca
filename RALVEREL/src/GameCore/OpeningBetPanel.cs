/*
 * Lets the user set four opening-bet slots, each stored as an integer in tenths of a big blind (25
 * is shown as "2.5 BB"). Plus and minus move a slot along the fixed preset list, and the keypad
 * popup can set a value off that list. The keypad flow needs OnClickKeypad to record the value it
 * can restore before updateData, ValidateData or CancelKeyPad run. InitialSetting loads the slots
 * from stored options and SaveCustomOpeningData writes them back.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class OpeningBetPanel : MonoBehaviour
    {
        [SerializeField]
        private Text[] _custom_opening_texts;

        [SerializeField]
        private Button[] _minus_buttons;

        [SerializeField]
        private Button[] _plus_buttons;

        [SerializeField]
        private GameObject[] _select_objs;

        [SerializeField]
        private CustomizeBettingPopup_old _betting_pop;

        /// <summary>
        /// Current value of each slot in tenths of a BB; ShowDisplay covers these four slots, so
        /// the text array needs at least four entries.
        /// </summary>
        private int[] _step_4_bb_arr = new int[4];

        /// <summary>
        /// Defaults used when a slot has no stored value: 2, 3 and 4 BB, and 1000, which
        /// ShowDisplay shows as a label.
        /// </summary>
        private int[] _view_bb_arr = new int[4] { 20, 30, 40, 1000 };

        /// <summary>
        /// Preset steps in ascending order; the minus and plus buttons stay enabled only while a
        /// slot is above the first entry or below the last one.
        /// </summary>
        private int[] _base_option_bb_arr = new int[9] { 20, 25, 30, 35, 40, 45, 50, 1000, 2000 };

        /// <summary>
        /// Index of each slot's value in the preset list, or -1 when the value is not a preset.
        /// </summary>
        private int[] _select_idx = new int[4];

        /// <summary>
        /// Value and index saved by OnClickKeypad so a cancelled or empty keypad entry can restore
        /// the slot.
        /// </summary>
        private int _keypad_buffer_idx = -1;

        private int _keypad_buffer_bb = 1000;

        public void PlusButtonStatus()
        {
            for (int i = 0; i < _plus_buttons.Length; i++)
            {
                // The button arrays index the slot array, so they must not be longer than four.
                _plus_buttons[i].interactable = _step_4_bb_arr[i] < _base_option_bb_arr[_base_option_bb_arr.Length - 1];
            }
        }

        public void MinusButtonStatus()
        {
            for (int i = 0; i < _minus_buttons.Length; i++)
            {
                _minus_buttons[i].interactable = _step_4_bb_arr[i] > _base_option_bb_arr[0];
            }
        }

        public void updateData(int vop_idx, string pop_str)
        {
            if (string.IsNullOrEmpty(pop_str))
            {
                CancelKeyPad(vop_idx);
                return;
            }

            // Text is parsed with the invariant culture and scaled to tenths, so "2.5" gives 25;
            // the slot then counts as off the preset list.
            _step_4_bb_arr[vop_idx] = Mathf.RoundToInt(float.Parse(pop_str, CultureInfo.InvariantCulture) * 10f);
            _select_idx[vop_idx] = -1;
            _custom_opening_texts[vop_idx].text = $"{pop_str} BB";
            MinusButtonStatus();
            PlusButtonStatus();
        }

        public void OnClickMinus(int vop_idx)
        {
            // For a slot off the list, the loop keeps the last preset below the value: 33 stops at
            // 35, leaving index 2 (30). A value of 20 or less breaks at once, leaves -1 and falls
            // back to the first preset.
            if (_select_idx[vop_idx] == -1)
            {
                for (int i = 0; i < _base_option_bb_arr.Length; i++)
                {
                    if (_step_4_bb_arr[vop_idx] <= _base_option_bb_arr[i])
                    {
                        break;
                    }

                    _select_idx[vop_idx] = i;
                }
            }
            else if (_select_idx[vop_idx] <= 0)
            {
                _select_idx[vop_idx] = 0;
            }
            else
            {
                _select_idx[vop_idx] -= 1;
            }

            if (_select_idx[vop_idx] != -1)
            {
                _step_4_bb_arr[vop_idx] = _base_option_bb_arr[_select_idx[vop_idx]];
            }
            else
            {
                _step_4_bb_arr[vop_idx] = _base_option_bb_arr[0];
            }

            ShowDisplay();
        }

        public void ValidateData(int vop_idx)
        {
            // Zero means no usable keypad value, so the slot returns to its buffered value.
            if (_step_4_bb_arr[vop_idx] == 0)
            {
                CancelKeyPad(vop_idx);
                return;
            }

            _custom_opening_texts[vop_idx].text = $"{_step_4_bb_arr[vop_idx] / 10f} BB";
        }

        public void CancelKeyPad(int vop_idx)
        {
            _step_4_bb_arr[vop_idx] = _keypad_buffer_bb;
            _select_idx[vop_idx] = _keypad_buffer_idx;
            ShowDisplay();
        }

        public void OnClickKeypad(int vop_idx)
        {
            _keypad_buffer_bb = _step_4_bb_arr[vop_idx];
            _keypad_buffer_idx = _select_idx[vop_idx];
            _betting_pop.OnClick(false, vop_idx);
        }

        public void SelctObject(int vop_idx, bool active)
        {
            _select_objs[vop_idx].SetActive(active);
        }

        public void ShowDisplay()
        {
            for (int i = 0; i < _step_4_bb_arr.Length; i++)
            {
                // The two values at the top of the list show translated labels instead of a BB
                // amount.
                if (_step_4_bb_arr[i] == 1000)
                {
                    _custom_opening_texts[i].text = Singleton2<LocalizationManager>.Instance.Translate("label_preset_pot");
                }
                else if (_step_4_bb_arr[i] == 2000)
                {
                    _custom_opening_texts[i].text = Singleton2<LocalizationManager>.Instance.Translate("label_preset_max");
                }
                else
                {
                    _custom_opening_texts[i].text = $"{_step_4_bb_arr[i] / 10f} BB";
                }
            }

            MinusButtonStatus();
            PlusButtonStatus();
        }

        public void InitialSetting()
        {
            for (int i = 0; i < _step_4_bb_arr.Length; i++)
            {
                _step_4_bb_arr[i] = IntSetting.ReadOptionInt($"custom_bet_bb_value_{i}", _view_bb_arr[i]);
                _select_idx[i] = -1;
                for (int j = 0; j < _base_option_bb_arr.Length; j++)
                {
                    // A stored value that matches a preset gets its index, so plus and minus step
                    // from it.
                    if (_step_4_bb_arr[i] == _base_option_bb_arr[j])
                    {
                        _select_idx[i] = j;
                    }
                }
            }

            ShowDisplay();
        }

        public void SaveCustomOpeningData()
        {
            for (int i = 0; i < _step_4_bb_arr.Length; i++)
            {
                // Written under the same key pattern that InitialSetting reads.
                PrefsStore.SetInt($"custom_bet_bb_value_{i}", _step_4_bb_arr[i]);
            }
        }

        public void OnClickPlus(int vop_idx)
        {
            // For a slot off the list, the downward loop keeps the smallest preset above the
            // value: 33 stops at 30 after setting index 3, giving 35.
            if (_select_idx[vop_idx] == -1)
            {
                for (int num = _base_option_bb_arr.Length - 1; num >= 0; num--)
                {
                    if (_step_4_bb_arr[vop_idx] >= _base_option_bb_arr[num])
                    {
                        break;
                    }

                    _select_idx[vop_idx] = num;
                }
            }
            else if (_select_idx[vop_idx] >= _base_option_bb_arr.Length)
            {
                _select_idx[vop_idx] = 8;
            }
            else
            {
                _select_idx[vop_idx]++;
            }

            if (_select_idx[vop_idx] != -1)
            {
                _step_4_bb_arr[vop_idx] = _base_option_bb_arr[_select_idx[vop_idx]];
            }
            else
            {
                _step_4_bb_arr[vop_idx] = _base_option_bb_arr[0];
            }

            ShowDisplay();
        }
    }
}
