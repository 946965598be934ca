/*
 * Manages four editable bet percentages, each either one of the fixed preset steps or a custom
 * number typed on a keypad popup. Each slot keeps its value with a preset index, or -1 when the
 * value matches no preset. The plus and minus buttons move a slot between presets. Every change
 * ends by refreshing the labels and enabling or disabling the buttons. InitialSetting loads the
 * values from PrefsStore and SaveCustomOpeningData writes them back under the same keys.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RALVEREL{
    public class NormalBetPanel : MonoBehaviour{
        [SerializeField] private Text[] _custom_normal_texts;
        [SerializeField] private Button[] _minus_buttons;
        [SerializeField] private Button[] _plus_buttons;
        [SerializeField] private GameObject[] _select_objs;
        [SerializeField] private CustomizeBettingPopup_old _betting_pop;
        /// <summary>
        /// Current percentage per slot; 10000 is the top preset and is shown as the localized max
        /// label.
        /// </summary>
        private int[] _step_4_per_arr = new int[4];
        /// <summary>
        /// Default per slot when PrefsStore has no saved value.
        /// </summary>
        int[] _view_per_arr = new int[] { 33, 50, 75, 100 };
        int[] _base_option_per_arr = new int[] { 33, 50, 66, 75, 80, 90, 100, 10000 };
        /// <summary>
        /// Index into _base_option_per_arr per slot, or -1 when the slot holds a custom value.
        /// </summary>
        int[] _select_idx = new int[4];
        /// <summary>
        /// Value and index saved by OnClickKeypad so CancelKeyPad can restore them; there is one
        /// buffer for all slots.
        /// </summary>
        int _keypad_buffer_idx = -1;
        int _keypad_buffer_bb = 1000;

        public void CancelKeyPad(int idx){
            // Restores the value and index saved when the keypad was opened.
            _step_4_per_arr[idx] = _keypad_buffer_bb;
            _select_idx[idx] = _keypad_buffer_idx;
            ShowDisplay();
        }

        public void OnClickKeypad(int idx){
            // Buffers the slot before the popup can change it through updateData.
            _keypad_buffer_bb = _step_4_per_arr[idx];
            _keypad_buffer_idx = _select_idx[idx];
            _betting_pop.OnClick(true, idx);
        }

        public void SaveCustomOpeningData(){
            for (int i = 0; i < _step_4_per_arr.Length; i++){
                PrefsStore.SetInt(string.Format("custom_bet_per_value_{0}", i), _step_4_per_arr[i]);
            }
        }

        public void PlusButtonStatus(){
            for (int i = 0; i < _plus_buttons.Length; i++){
                Button button = _plus_buttons[i];
                int num = _step_4_per_arr[i];
                int[] base_option_per_arr = _base_option_per_arr;
                button.interactable = (num < base_option_per_arr[base_option_per_arr.Length - 1]);
            }
        }

        public void OnClickMinus(int idx){
            // A custom value has no index, so the loop picks the largest preset below it: 70 gives
            // index 2 (66). At or below 33 it stays -1 and the slot falls to 33.
            if (_select_idx[idx] == -1){
                for (int i = 0; i < _base_option_per_arr.Length; i++){
                    if (_step_4_per_arr[idx] <= _base_option_per_arr[i]){
                        break;
                    }
                    _select_idx[idx] = i;
                }
            }
            else if (_select_idx[idx] <= 0){
                _select_idx[idx] = 0;
            }
            else{
                _select_idx[idx]--;
            }
            if (_select_idx[idx] != -1){
                _step_4_per_arr[idx] = _base_option_per_arr[_select_idx[idx]];
            }
            else{
                _step_4_per_arr[idx] = _base_option_per_arr[0];
            }
            ShowDisplay();
        }

        public void InitialSetting(){
            for (int i = 0; i < _step_4_per_arr.Length; i++){
                _step_4_per_arr[i] = PrefsStore.GetInt(string.Format("custom_bet_per_value_{0}", i), _view_per_arr[i]);
                _select_idx[i] = -1;
                // Gives a matching preset its index; any other saved value stays -1 (custom).
                for (int j = 0; j < _base_option_per_arr.Length; j++){
                    if (_step_4_per_arr[i] == _base_option_per_arr[j]){
                        _select_idx[i] = j;
                    }
                }
            }
            ShowDisplay();
        }

        public void updateData(int idx, string value){
            // An empty entry counts as a cancel and restores the buffered value.
            if (string.IsNullOrEmpty(value)){
                CancelKeyPad(idx);
                return;
            }
            _step_4_per_arr[idx] = int.Parse(value);
            // Marks the value as custom so the next plus or minus searches for the nearest preset.
            _select_idx[idx] = -1;
            _custom_normal_texts[idx].text = string.Format("{0}%", value);
            MinusButtonStatus();
            PlusButtonStatus();
        }

        public void OnClickPlus(int idx){
            // Picks the smallest preset above the custom value: 70 gives index 3 (75).
            // PlusButtonStatus disables plus once a slot reaches 10000.
            if (_select_idx[idx] == -1){
                for (int i = _base_option_per_arr.Length - 1; i >= 0; i--){
                    if (_step_4_per_arr[idx] >= _base_option_per_arr[i]){
                        break;
                    }
                    _select_idx[idx] = i;
                }
            }
            else if (_select_idx[idx] >= _base_option_per_arr.Length){
                _select_idx[idx] = 8;
            }
            else{
                _select_idx[idx]++;
            }
            if (_select_idx[idx] != -1){
                _step_4_per_arr[idx] = _base_option_per_arr[_select_idx[idx]];
            }
            else{
                _step_4_per_arr[idx] = _base_option_per_arr[0];
            }
            ShowDisplay();
        }

        public void ShowDisplay(){
            for (int i = 0; i < _step_4_per_arr.Length; i++){
                if (_step_4_per_arr[i] == 10000){
                    _custom_normal_texts[i].text = Singleton2<LocalizationManager>.Instance.Translate("label_preset_max");
                }
                else{
                    _custom_normal_texts[i].text = string.Format("{0}%", (float)_step_4_per_arr[i]);
                }
            }
            MinusButtonStatus();
            PlusButtonStatus();
        }

        public void MinusButtonStatus(){
            for (int i = 0; i < _minus_buttons.Length; i++){
                // Minus is enabled only above the lowest preset, 33.
                _minus_buttons[i].interactable = (_step_4_per_arr[i] > _base_option_per_arr[0]);
            }
        }

        public void SelctObject(int idx, bool active){
            _select_objs[idx].SetActive(active);
        }
    }
}
