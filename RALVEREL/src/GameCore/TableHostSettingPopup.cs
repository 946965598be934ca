/*
 * Lets a table host view and change the club options of the current table. ShowPopup resets every
 * control, disables the toggles and requests the table's options. The response reaches
 * ResDataInfo, which fills the toggles and sliders from it and only then attaches the toggle
 * callbacks. Each slider's onValueChanged passes through a chain of small wrappers to a method
 * that rounds the value and writes a localized label. The authorized buy-in toggle and the disband
 * confirmation send their change at once, while the auto extension count and the extra hours are
 * compared and sent in one request from OnClickClose.
 */
using static ClubPackets2;
using DG.Tweening;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Host settings. Disband and authorized buy-in are sent at once; extension changes are sent on
    /// close.
    /// </summary>
    public class TableHostSettingPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private Button _disbandButton;
        [SerializeField]
        private ToggleEffect2 _autho;
        [SerializeField]
        private ToggleEffect2 _auto_extention;
        [SerializeField]
        private Slider _auto_extention_slider;
        [SerializeField]
        private Text _auto_extention_text;
        [SerializeField]
        private Slider _extend_table_slider;
        [SerializeField]
        private Text _extend_table_text;

        /// <summary>
        /// The last option response without an error; it is null until one arrives, and it gates
        /// OnClickClose and feeds the toggle handlers.
        /// </summary>
        private P_Club_Option_RES _pk;
        public override PopupType2 PopupType => PopupType2.InGameTableHostSetting;

        /// <summary>
        /// Read from the popup parameters in ShowPopup, before the option request goes out, so
        /// _set_info can check it when the response arrives.
        /// </summary>
        private long _expire_time;
        private int _clubNumber;
        
        
        protected override void Start()
        {
            base.Start();
            // Listeners are added once. Slider values that are assigned later in code also raise
            // onValueChanged when they change, which keeps both labels in step.
            _disbandButton.onClick.AddListener(disband_table);
            _auto_extention_slider.onValueChanged.AddListener(auto_extention_slider_value);
            _extend_table_slider.onValueChanged.AddListener(extend_table_slider_value);
        }

        /// <summary>
        /// Used by the slider listener chain and by the toggle handlers to refresh the count label
        /// from the rounded slider value.
        /// </summary>
        private void auto_extention_slider_value_changed()
        {
            auto_extention_value_change(get_auto_extention_value());
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);
            // Other packet types only reach the base handler.
            var _tempPK = pk as P_Club_Option_RES;
            if (_tempPK != null)
                _set_info(_tempPK);
        }

        private void auto_extention_value_change(int auto_extention_value)
        {
            // A value of 0 or 1 picks the singular key, and 2 or more picks the plural key. The
            // value fills the format placeholder, so 3 gives the plural text with 3.
            _auto_extention_text.text = string.Format((1 >= auto_extention_value)?Singleton2<LocalizationManager>.Instance.Translate("label_auto_extension_time"):Singleton2<LocalizationManager>.Instance.Translate("label_auto_extension_times"), auto_extention_value);
        }

        private void auto_extention_slider_value(float value)
        {
            _auto_extention_slider_value_changed();
        }

        private void _extend_table_slider_value_changed()
        {
            extend_table_time_value_change(get_extend_table_slider_time());
        }
        
        private void _set_info(P_Club_Option_RES pk)
        {
            // On an error code _pk stays unset and the toggles stay inactive, so nothing is sent
            // on close.
            if (pk.err_cd != ErrorCode.no_error)
                return;

            _pk = pk;
            _autho.interactive = true;
            _auto_extention.interactive = true;
            // These SetSelect calls run before the callbacks are attached, so loading the server's
            // values sends no change requests.
            _autho.SetSelect(pk.authorized_buyin);
            // Auto extension counts as on when extensions remain. A max of 0 pins the slider at
            // zero.
            bool is_auto_extention = pk.auto_extension_remain_cnt>0;
            _auto_extention.SetSelect(is_auto_extention);
            _auto_extention_slider.maxValue = is_auto_extention?_pk.auto_extension_max_cnt:0;
            if (is_auto_extention)
            {
                // Shows the remaining count, not the max. OnClickClose compares the slider against
                // this same remaining count, so an untouched slider sends no extension change.
                _auto_extention_slider.value = _pk.auto_extension_remain_cnt;
                auto_extention_slider_value_changed();
            }

            // The extra-time slider allows up to 12 hours only when an expire time was passed in;
            // otherwise it stays at zero from ShowPopup.
            if (_expire_time != 0)
            {
                _extend_table_slider.maxValue = 12;
                _extend_table_slider.value = 0;
            }
            
            // Keep after the initial SetSelect calls.
            _autho.SetSelectChangeCallback(autho_click);
            _auto_extention.SetSelectChangeCallback(auto_extention_click);
        }

        private void extend_table_slider_value(float value)
        {
            extend_table_slider_value_changed();
        }

        private void extend_table_time_value_change(int value)
        {
            _extend_table_text.text = string.Format((1 >= value)?Singleton2<LocalizationManager>.Instance.Translate("label_extend_duration_hour"):Singleton2<LocalizationManager>.Instance.Translate("label_extend_duration_hours"), value);
        }

        private int get_extend_table_slider_time()
        {
            // Rounds half up to a whole value: 2.5 gives 3, 2.4 gives 2.
            var temp = (int)_extend_table_slider.value;
            if (0.5 <= _extend_table_slider.value - temp)
                temp += 1;
            return temp;
        }
        
        private void disband_table()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            // _gcKey comes from the base popup. If no table matches it, the button only plays the
            // sound and no dialog appears.
            var gc = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (gc != null)
                Singleton2<PopupManager3>.Instance.ShowMessageBox(gc.GCKey, DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_disband_table"),
                    Singleton2<LocalizationManager>.Instance.Translate("info_disband_table"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_disband"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), disband_message_callback, null, SizeCategory.Small, PopupCode.Common);
        }

        private int get_auto_extention_value()
        {
            // Uses the same half-up rounding as get_extend_table_slider_time. The result is both
            // the count shown in the label and the count sent on close.
            var temp = (int)_auto_extention_slider.value;
            if (0.5 <= _auto_extention_slider.value - temp)
                temp += 1;
            return temp;
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Every control is reset and the toggles are disabled until the option response
            // reaches ResDataInfo.
            _expire_time = _vParam.GetLong("expire_time");
            // With no matching table, false is returned after the base popup has been shown, and
            // no option request is sent.
            var gc = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (gc == null)
                return false;

            // Stretches the popup to fill its parent.
            transform.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            transform.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            _clubNumber = gc.ClubNo;
            // Each value is zeroed before its max, so both sliders end at 0 with no range.
            // _set_info widens them later.
            _auto_extention_slider.value = 0;
            _auto_extention_slider.maxValue = 0;
            _extend_table_slider.value = 0;
            _extend_table_slider.maxValue = 0;
            _autho.SetSelect(false);
            _autho.interactive = false;
            _auto_extention.SetSelect(false);
            _auto_extention.interactive = false;
            auto_extention_value_change(0);
            extend_table_time_value_change(0);
            // Sent last, so the response fills controls that are already reset.
            NetworkHub.Sender.SendClubOption(_gcKey);
            return true;
        }

        private void auto_extention_click(bool is_on)
        {
            // Reached only through the callback attached in _set_info, so _pk is set here.
            if (is_on)
            {
                // A max count of 0 means no extensions are available. The toggle is reverted and a
                // confirm message is shown.
                if (_pk.auto_extension_max_cnt == 0)
                {
                    _auto_extention.SetSelect(false);
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-150201"), MessageBoxKind.Confirm, -1);
                }
                else
                {
                    // Turning the toggle on selects the full max count: with a max of 5, the
                    // slider moves to 5 and the label shows 5.
                    _auto_extention_slider.maxValue = _pk.auto_extension_max_cnt;
                    _auto_extention_slider.value = _pk.auto_extension_max_cnt;
                    auto_extention_slider_value_changed();
                }
            }
            else
            {
                // Setting the max to 0 also clamps the slider value to 0.
                _auto_extention_slider.maxValue = 0;
                auto_extention_slider_value_changed();
            }
        }

        public override void OnClickClose()
        {
            base.OnClickClose();
            if (_pk == null)
                return;
            
            // Sends only if the count differs from the server's remaining count or extra hours
            // were chosen. Hours go as minutes: 3 becomes 180.
            var auto_extention_value = _pk.auto_extension_remain_cnt != get_auto_extention_value();

            // The rounded count is sent even when unchanged, alongside the flag computed above,
            // because the same request also carries the extra minutes.
            var auto_extention_value_2 = (byte)get_auto_extention_value();

            var auth_value = get_extend_table_slider_time() != 0;
            if (!auto_extention_value && !auth_value)
                return;
            // Extra hours are sent as a ushort number of minutes. The slider max of 12 gives at
            // most 720.
            NetworkHub.Sender.ChangeClubOption(_gcKey, false, false, false, auto_extention_value, auto_extention_value_2, (ushort)(get_extend_table_slider_time()*60));
        }

        private void extend_table_slider_value_changed()
        {
            _extend_table_slider_value_changed();
        }

        /// <summary>
        /// Runs on every toggle change after _set_info attaches it, and each change sends its own
        /// request.
        /// </summary>
        private void autho_click(bool is_on)
        {
            // The buy-in change is sent immediately, not on close.
            NetworkHub.Sender.ChangeClubOption(_gcKey, false, true, is_on, false, 0, 0);
        }

        private void disband_message_callback(YesNoUnknown button, object object_data)
        {
            // Only Yes disbands: the popup closes first, then the request with only its first flag
            // set goes out. Any other answer does nothing.
            if (button == YesNoUnknown.Yes)
            {
                ClosePopup(false);
                NetworkHub.Sender.ChangeClubOption(_gcKey, true, false, false, false, 0, 0);
            }
        }

        private void _auto_extention_slider_value_changed()
        {
            auto_extention_slider_value_changed();
        }
    }
}
