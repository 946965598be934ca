/*
 * Popup for the auto top-up setting: a toggle turns it on and two sliders set the "fall under" and
 * "auto add" amounts, all mirrored in DataManager's _popup_auto_topup cache. On show it fills the
 * view from that cache and asks the server for the stored setting. The reply, routed through
 * ResDataInfo, overwrites cache and view unless the user has already edited. Slider handlers keep
 * B at least 20 and not below A. Confirm writes changed values to the cache and sends them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class AutoTopUpPopup : CenterHorizonPopupMonoBehaviour 
	{
		[SerializeField]
		ToggleEffect2 _use_toggle;
		[SerializeField]
		Slider _set_a_slider;
		[SerializeField]
		Slider _set_b_slider;
		[SerializeField]
		Text _set_a_text;
		[SerializeField]
		Text _set_b_text;
		[SerializeField]
		Text _msg_text;

		/// <summary>
		/// Set by any toggle or slider edit after opening, so a late server reply cannot overwrite
		/// choices in progress.
		/// </summary>
		bool	_setting_changed;

		public override PopupType2 PopupType { 
			get {
				return PopupType2.AutoTopUp;
			}
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();
				
			if(_vParam == null)
			{
				Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
				return false;
			}
			UpdateViewData();
			RefreshText();
			// Cleared only after the view is filled, because setting slider values raises
			// onValueChanged, whose handlers set this flag.
			_setting_changed = false;
			NetworkHub.Sender.GetSetting();
			return true;
		}

		void UpdateViewData()
		{
			_set_a_slider.value		= FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder;
			_set_b_slider.value		= FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd;
			// Use is stored as an int where 1 means enabled.
			_use_toggle.SetSelect(1 == FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use);
			RefreshToggle();
		}

		void RefreshText()
		{
			// Slider floats are truncated to int for display, e.g. 37.8 shows as 37.
			_set_a_text.text 	= string.Format( Singleton2<LocalizationManager>.Instance.Translate("label_fall_under"),  (int)_set_a_slider.value);
			_set_b_text.text 	= string.Format( Singleton2<LocalizationManager>.Instance.Translate("label_auto_add"),  (int)_set_b_slider.value);
			_msg_text.text = string.Format(
				Singleton2<LocalizationManager>.Instance.Translate("info_auto_top_up_2_v2"), 
				(int)_set_a_slider.value, (int)_set_b_slider.value, 36, 36);
		}

		public void OnClickUse()
		{
			_setting_changed = true;
			RefreshToggle();
		}
		void RefreshToggle()
		{
			// Both sliders are locked whenever the toggle is off.
			_set_a_slider.interactable = _use_toggle.IsSelected();
			_set_b_slider.interactable = _use_toggle.IsSelected();
		}

		/// <summary>
		/// Adapts onValueChanged's float signature; the value is ignored because the handlers read
		/// the sliders directly.
		/// </summary>
		void IvalueChangedSetASlider(float value)
		{
			OnValueChangedSetASlider();
		}

		void IvalueChangedSetBSlider(float value)
		{
			OnValueChangedSetBSlider();
		}

		protected override void Start () 
		{
			base.Start();
			_use_toggle.OnClick.AddListener( OnClickUse );
			_set_a_slider.onValueChanged.AddListener( IvalueChangedSetASlider );
			_set_b_slider.onValueChanged.AddListener( IvalueChangedSetBSlider );
		}

		public override void ResDataInfo( tortenia.pk_encoder response_data )
		{
			base.ResDataInfo(response_data);
			ProfileMessages.P_Setting_Get_RES res = response_data as ProfileMessages.P_Setting_Get_RES;
			// Only setting-get replies are handled here; other responses pass through the base
			// class alone.
			if( null != res ){
				OnResponseGetSetting(res);
			}
		}

		void OnResponseGetSetting(ProfileMessages.P_Setting_Get_RES res)
		{
			if(_setting_changed)
			{
				return;
			}
			// A missing key leaves that cached value unchanged, and the view is then reloaded from
			// the cache.
			JsonNode2 ggs = JsonParser.Parse(res.setting_json);
			if( NumberFormatting.HasKey(ggs, "atu_set1"))
			{
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder = JsonNode2.ConvertInt(ggs["atu_set1"]);
			}
			if( NumberFormatting.HasKey(ggs, "atu_set2"))
			{
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd = JsonNode2.ConvertInt(ggs["atu_set2"]);
			}
			if( NumberFormatting.HasKey(ggs, "atu_use"))
			{
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use = JsonNode2.ConvertInt(ggs["atu_use"]);
			}
			UpdateViewData();
		}

		public void OnValueChangedSetASlider()
		{
			_setting_changed = true;
			// Example: A moved to 50 while B is 40 pushes B to 50, which raises B's own handler.
			if(_set_a_slider.value > _set_b_slider.value)
			{
				_set_b_slider.value = _set_a_slider.value;
			}
			RefreshText();
		}

		public void OnValueChangedSetBSlider()
		{
			_setting_changed = true;
			// Example: B at 12.7 truncates to 12, which is below 20, so it snaps to 20; otherwise
			// B is raised to A when A exceeds it.
			if( (int)_set_b_slider.value < 20 )
			{
				_set_b_slider.value = 20;
			}
			else if(_set_a_slider.value > (int)_set_b_slider.value)
			{
				_set_b_slider.value = _set_a_slider.value;
			}
			RefreshText();
		}

		protected override void HandleConfirm()
		{
			base.HandleConfirm();
			int use_selected = _use_toggle.IsSelected() ? 1 : 0;
			// Compares truncated slider values with the cache; only when something differs is the
			// cache overwritten and ChangeSetting sent, which takes no arguments.
			if(	
				 FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder != (int)_set_a_slider.value
				|| FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd != (int)_set_b_slider.value
				|| FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use != use_selected
			)
			{
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.FallUnder = (int)_set_a_slider.value;
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.AutoAdd = (int)_set_b_slider.value;
				FSMonoSingleton<DataManager>.Instance._popup_auto_topup.Use = use_selected;
				NetworkHub.Sender.ChangeSetting();
			}
		}
	}
}
