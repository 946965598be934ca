/*
 * Runs the custom-betting popup, where two bet panels share one keypad and a flag picks which
 * panel an edit goes to. OnClick records that choice and the slot index, lifts the body and opens
 * the keypad with three callbacks. Typed text reaches the chosen panel through OpenCallback, and
 * the edit ends through NormalCallback or OnCancelCallback. ShowPopup loads both panels and the
 * nearest-blind setting, and OnClickConfirm saves them back before closing.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CustomizeBettingPopup_old : BasePopupMonoBehaviour
    {
        [SerializeField] private OpeningBetPanel _opening_bet_panel;
        [SerializeField] private NormalBetPanel  _normal_bet_panel;

        [SerializeField] private RectTransform               _body_obj;
        [SerializeField] private UISimpleKeyPad_CustomizeBetting _keypad_obj;
        [SerializeField] private Toggle                      _nearest_blind_toggle;

        /// <summary>
        /// Picks the panel for the current keypad edit: true means the normal panel and false the
        /// opening panel. Every keypad callback reads this together with _keypad_index.
        /// </summary>
        private bool _is_integer = false;
        private int  _keypad_index = -1;

        public override PopupType2 PopupType => PopupType2.CustomBettingPopup;

        public override void ClosePopup(bool immediately = false)
        {
            base.ClosePopup(immediately);
        }

        private void NormalCallback()
        {
            // Drops the body back from the 160 offset set in OnClick. The opening panel validates
            // the slot before it is deselected, while the normal panel is deselected without
            // validation.
            _body_obj.anchoredPosition = new Vector2(0, 0);
            if(_is_integer)
            {
                _normal_bet_panel.SelctObject(_keypad_index, false);
            }
            else
            {
                _opening_bet_panel.ValidateData(_keypad_index);
                _opening_bet_panel.SelctObject(_keypad_index, false);
            }
        }

        public override void OnClickClose()
        {
            // The close button dismisses an open keypad first and saves nothing; only
            // OnClickConfirm writes the panels and the toggle.
            if (_keypad_obj.isActiveAndEnabled)
            {
                _keypad_obj.Close();
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }

        public void OnClick(bool is_integer, int keypad_index)
        {
            // Allows one edit at a time, so a click while the keypad is open leaves the current
            // panel and index unchanged.
            if (_keypad_obj.isActiveAndEnabled)
            {
                return;
            }

            _is_integer    = is_integer;
            _keypad_index = keypad_index;

            // Lifts the body by 160 while the keypad is up; the first argument is 3 for the normal
            // panel and 4 for the opening panel.
            _body_obj.anchoredPosition = new Vector2(0, 160);
            _keypad_obj.Show_Integer_or_decimal(is_integer ? 3 : 4, is_integer, OpenCallback, OnCancelCallback, NormalCallback);
            

            if(_is_integer)
            {
                _normal_bet_panel.SelctObject(keypad_index, true);
            }
            else
            {
                _opening_bet_panel.SelctObject(keypad_index, true);
            }
        }

        private void OpenCallback(string str)
        {
            if(_is_integer)
            {
                _normal_bet_panel.updateData(_keypad_index, str);
            }
            else
            {
                _opening_bet_panel.updateData(_keypad_index, str);
            }
        }

        public override bool ShowPopup()
        {
            var rt_this = this.transform.GetComponent<RectTransform>();
            if (rt_this is not null)
            {
                UiTextHelpers.ResetOffsets(rt_this);
            }

            _opening_bet_panel.InitialSetting();
            _normal_bet_panel.InitialSetting();
            // The preference is stored inverted: 0, which is also the value used when nothing is
            // stored, turns the toggle on.
            _nearest_blind_toggle.isOn = (PrefsStore.GetInt("custom_bet_nearest_blind", 0) == 0);

            return true;
        }

        private void OnCancelCallback()
        {
            // Lets the panel undo the pending edit before the slot is deselected and the body
            // returns to its resting position.
            if (_is_integer)
            {
                _normal_bet_panel.CancelKeyPad(_keypad_index);
            }
            else
            {
                _opening_bet_panel.CancelKeyPad(_keypad_index);
            }

            if (_is_integer)
            {
                _normal_bet_panel.SelctObject(_keypad_index, false);
            }
            else
            {
                _opening_bet_panel.SelctObject(_keypad_index, false);
            }

            _body_obj.anchoredPosition = new Vector2(0, 0);
        }

        public void OnClickConfirm()
        {
            _opening_bet_panel.SaveCustomOpeningData();
            _normal_bet_panel.SaveCustomOpeningData();
            // Writes 0 when the toggle is on and 1 when it is off, matching the inverted read in
            // ShowPopup.
            PrefsStore.SetInt("custom_bet_nearest_blind", (_nearest_blind_toggle.isOn) ? 0 : 1);
            ClosePopup(false);
        }
    }
}
