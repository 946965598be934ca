/*
 * Shows a yes/no popup for a tournament buy-in authorization and reports the choice to a callback.
 * ShowPopup reads the title, message, tournament number, button labels and callback from the
 * parameter bag. Each button records Yes or No and then closes the popup. ClosePopup hands the
 * recorded result to the callback once, then resets the state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BuyInAuthorizationAcceptPopup : CenterHorizonPopupMonoBehaviour
	{
		[SerializeField]
		private Text _title_text;

		[SerializeField]
		private Text _msg_text;

		[SerializeField]
		private Text _yes_text;

		[SerializeField]
		private Text _no_text;

		private ModelEventHandler _closeMessageBox;

		/// <summary>
		/// Stays Unknown unless a button was pressed, so closing by any other route reports
		/// Unknown.
		/// </summary>
		private YesNoUnknown _returnCode = YesNoUnknown.Unknown;

		private int _tour_no;

		public override PopupType2 PopupType => PopupType2.Tournament_BuyInAuthorizationAccept;

		public int GetTourNo()
		{
			return _tour_no;
		}

		public void OnClickYES()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			_returnCode = YesNoUnknown.Yes;
			ClosePopup();
		}

		public void OnClickNO()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			_returnCode = YesNoUnknown.No2;
			ClosePopup();
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();
			UiTextHelpers.SetTextTruncated(_title_text, _vParam.GetString("title"));
			string valueOrDefault = _vParam.GetString("message");
			_tour_no = _vParam.GetInt("tour_no");
			// A "btn_ok" or "btn_cancel" entry overrides the label; when absent, the translated
			// default is used.
			_yes_text.text = (_vParam.ContainsKey("btn_ok") ? _vParam.GetString("btn_ok") : Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"));
			_no_text.text = (_vParam.ContainsKey("btn_cancel") ? _vParam.GetString("btn_cancel") : Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"));
			SetMsg(valueOrDefault);
			// A null entry leaves nothing to call on close.
			_closeMessageBox = (ModelEventHandler)_vParam.Get("callback");
			return true;
		}

		protected override void Start()
		{
			// Both buttons are inherited from the base popup.
			_confirmButton.onClick.AddListener(OnClickYES);
			_cancelButton.onClick.AddListener(OnClickNO);
		}

		private void SetMsg(string str)
		{
			_msg_text.text = str;
		}

		public override void ClosePopup(bool isAfterDestroy = false)
		{
			// When the object is already gone, the method logs and returns without invoking the
			// callback.
			if (base.gameObject == null)
			{
				Logger.LogError("TestInstantiatePopup", "ClosePopup - gameObject is null");
				return;
			}
			// The base close runs before the callback, so the callback sees the popup already
			// closing.
			base.ClosePopup(isAfterDestroy);
			if (_closeMessageBox != null)
			{
				_closeMessageBox(_returnCode, null);
			}
			// Clearing both fields means a repeated ClosePopup does not notify the caller twice.
			_returnCode = YesNoUnknown.Unknown;
			_closeMessageBox = null;
		}
	}
}
