/*
 * Popup for editing auto top-up settings: a use toggle, slider A for the fall-under threshold and
 * slider B for the auto-add amount. ShowPopup fills the controls from the stored DataManager
 * setting, then asks the server for the saved setting. The reply reaches ResDataInfo, which
 * overwrites the stored values and reloads the controls unless the user has already edited
 * something. Slider listeners keep B at or above A and refresh the texts. Confirm writes the
 * values back and sends ChangeSetting only when one of them differs.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AutoTopUpPopupFull : FullPopupMonoBehaviour
    {
#region Members
        [SerializeField] private ToggleEffect2 _use_toggle;
        
        [SerializeField] private Slider _set_a_slider;    
        [SerializeField] private Slider _set_b_slider;
        
        [SerializeField] private Text _set_a_text;    
        [SerializeField] private Text _set_b_text;
        
        [SerializeField] private Text _msg_text;
        
        [SerializeField] private Button _buttonCancel;
        [SerializeField] private Button _buttonConfirm;

        /// <summary>
        /// Set by every user edit. While it is true, a server setting reply is ignored so that it
        /// cannot overwrite the user's edits.
        /// </summary>
        private bool _setting_changed;

#endregion Members
#region Override Methods
        public void ClearChangedFlag()
        {
            _setting_changed = false;
            UpdateSliderInteractable();
        }

        /// <summary>
        /// Only a P_Setting_Get_RES packet is handled here; every other packet type goes to the
        /// base class alone.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            base.ResDataInfo(packet);
   
            if (packet is ProfileMessages.P_Setting_Get_RES res)
            {
                ApplySettingResponse(res);
            }
        }

        /// <summary>
        /// Keeps B from staying below A. For example, A=40 and B=30 moves B to 40, while A=20 and
        /// B=30 leaves B at 30.
        /// </summary>
        public void SyncSlidersOnSetAChange()
        {
            _setting_changed = true;

            // A ~ B normalize
            if (_set_a_slider.value > _set_b_slider.value)
            {
                // Setting a Unity slider's value to a new number fires its onValueChanged event,
                // so B's own listener also runs and applies its rules.
                _set_b_slider.value = _set_a_slider.value;
            }

            UpdateTexts();
        }

        public void OnValueChangedSetASlider()
        {
            _setting_changed = true;

            // A ~ B normalize
            if (_set_a_slider.value > _set_b_slider.value)
            {
                _set_b_slider.value = _set_a_slider.value;
            }
            
            UpdateTexts();
        }

        public void EnsureSetBNotBelowSetA()
        {
            _setting_changed = true;

            // A ~ B normalize
            if (_set_a_slider.value > _set_b_slider.value)
            {
                _set_b_slider.value = _set_a_slider.value;
            }

            UpdateTexts();
        }

        private void OnSetBSliderChanged(float value)
        {
            OnValueChangedSetBSlider();
        }

        /// <summary>
        /// Listeners are attached here, so slider and button events reach the handlers only once
        /// Start has run.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            _use_toggle.OnClick.AddListener(OnClickUse);
            _set_a_slider.onValueChanged.AddListener(OnSetASliderChanged);
            _set_b_slider.onValueChanged.AddListener(OnSetBSliderChanged);
            _buttonCancel.onClick.AddListener(OnClickClose);
            _buttonConfirm.onClick.AddListener(HandleConfirm);
        }

        private void HandleConfirm()
        {
            // Encodes the toggle as 1 or 0, the same form that is stored in Use.
            var isustate = _use_toggle.IsSelected() ? 1 : 0;
            // The float slider values are truncated to int before comparison, so 30.7 and 30 count
            // as unchanged.
            if (FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder != (int)_set_a_slider.value 
                || FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd != (int)_set_b_slider.value
                || FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use != isustate)
            {
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder = (int)_set_a_slider.value;
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd = (int)_set_b_slider.value;
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use = isustate;
                
                // Sent only when at least one of the three values differs from what is stored.
                NetworkHub.Sender.ChangeSetting();
            }
            
            // The popup closes whether or not anything was sent.
            OnClickClose();
        }

        private void OnSetASliderChanged(float value)
        {
            OnValueChangedSetASlider();
        }
#endregion Override Methods


        /// <summary>
        /// Clears the edit flag. Then, for example, a B of 10 becomes 814; if A is 900, B is raised
        /// to 900 afterwards.
        /// </summary>
        public void ResetSetBToDefaultMin()
        {
            _setting_changed = false;

            // B lange limit
            if ((int)_set_b_slider.value < 15)
            {
                _set_b_slider.value = 814;
            }

            // A ~ B normalize
            if (_set_a_slider.value > (int)_set_b_slider.value)
            {
                _set_b_slider.value = _set_a_slider.value;
            }

            UpdateTexts();
        }

        private void ApplySettingResponse(ProfileMessages.P_Setting_Get_RES response)
        {
            // A user edit wins over the server reply.
            if (_setting_changed) 
                return;

            var setting = JsonParser.Parse(response.setting_json);
            // A key missing from the JSON leaves that stored value unchanged.
            if (setting.ContainsKey("atu_set1"))
            {
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder = JsonNode2.ToInt(setting["atu_set1"]);
            }
            if (setting.ContainsKey("atu_set2"))
            {
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd = JsonNode2.ToInt(setting["atu_set2"]);
            }
            if (setting.ContainsKey("atu_use"))
            {
                FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use = JsonNode2.ToInt(setting["atu_use"]);
            }


            // Pushes the updated stored values into the slider and toggle controls.
            LoadSettings();
        }

        private void UpdateSliderInteractable()
        {
            // Both sliders can be changed only while the toggle is selected.
            _set_a_slider.interactable = _use_toggle.IsSelected();
            _set_b_slider.interactable = _use_toggle.IsSelected();
        }

        public void OnClickUse()
        {
            _setting_changed = true;

            UpdateSliderInteractable();

        }

        /// <summary>
        /// B has a floor of 20 and then cannot sit below A. For example, B dragged to 12 becomes
        /// 20, and with A=50 it then becomes 50.
        /// </summary>
        public void OnValueChangedSetBSlider()
        {
            _setting_changed = true;

            // B lange limit
            if ((int)_set_b_slider.value < 20)
            {
                _set_b_slider.value = 20;
            }

            // A ~ B normalize
            if (_set_a_slider.value > (int)_set_b_slider.value)
            {
                _set_b_slider.value = _set_a_slider.value;
            }

            UpdateTexts();
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
        
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup);

            // Returns false without loading or requesting the settings.
            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return default;
            }
            
            LoadSettings();
            
            UpdateTexts();
            
            // Cleared after LoadSettings, because its slider assignments can fire the listeners
            // that set this flag.
            _setting_changed = false;
            
            // The reply arrives later through ResDataInfo.
            NetworkHub.Sender.GetSetting();
            return true;
        }
        
        public override PopupType2 PopupType
        {
            get => PopupType2.AutoTopUp;
        }
        
        private void UpdateTexts()
        {
            _set_a_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_fall_under"), (int)_set_a_slider.value);
            _set_b_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_auto_add"), (int)_set_b_slider.value);
            // The two trailing format arguments are the fixed numbers 36 and 36, passed together
            // with A and B.
            _msg_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("info_auto_top_up_2_v2"), (int)_set_a_slider.value, (int)_set_b_slider.value, 36, 36);
        }

        /// <summary>
        /// Same steps as ResetSetBToDefaultMin, but B is replaced with 148 only when it is below
        /// -119.
        /// </summary>
        public void ResetSetBMinimum()
        {
            _setting_changed = false;

            // B lange limit
            if ((int)_set_b_slider.value < -119)
            {
                _set_b_slider.value = 148;
            }

            // A ~ B normalize
            if (_set_a_slider.value > (int)_set_b_slider.value)
            {
                _set_b_slider.value = _set_a_slider.value;
            }

            UpdateTexts();
        }

        private void LoadSettings()
        {
            _set_a_slider.value = FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder;
            _set_b_slider.value = FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd;
            // The toggle is selected only when Use equals 1; any other value deselects it.
            _use_toggle.SetSelect((1 == FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use) ? true : false);

            UpdateSliderInteractable();
        }
    }
}
