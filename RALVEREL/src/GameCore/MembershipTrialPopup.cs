/*
 * Popup for a membership trial banner. ShowPopup must run first: it reads the banner image name
 * and popup id from _vParam and picks the button label from the trial info held by DataManager.
 * The banner click handlers read that same shared trial info and branch on its banner type to open
 * a URL, show the invite popup or send a close request. The purchase, dismiss and don't-show
 * handlers report a popup type with the stored id. Every click path that acts ends in
 * OnClickClose, which plays a click sound and closes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class MembershipTrialPopup : BasePopupMonoBehaviour
	{
		[SerializeField]
		private BannerImage _bannerImage;

		[SerializeField]
		private Text _buttonText;

		private Coroutine _corountine;

		private string _banner_img_name = "";

		/// <summary>
		/// Set from the popup parameters in ShowPopup and sent as a string with each SetUserConfig
		/// call; it stays 0 if ShowPopup never got that far.
		/// </summary>
		private int _popup_id;

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.MembershipTrialPopup;
			}
		}

		public void OnBannerActionClick()
		{
			ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO membership_trial_info = FSMonoSingleton<DataManager>.Instance._membership_trial_info;
			// With no trial info loaded, the click does nothing and the popup stays open.
			if (membership_trial_info != null)
			{
				// A url banner opens link_txt; a shop banner shows the invite popup only for that
				// exact key; any other type sends a close request. In every case this popup then
				// closes.
				switch (membership_trial_info.banner_ty)
				{
				case LinkTargetType.url:
					Singleton2<PopupManager3>.Instance.OpenUrlCallback(".pot", membership_trial_info.link_txt);
					break;
				case LinkTargetType.shop:
					if (membership_trial_info.link_txt.Equals("msg_no_ranking_info"))
					{
						Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
					}
					break;
				default:
					Singleton2<PopupManager3>.Instance.SendClosePopup();
					break;
				}
				OnClickClose();
			}
		}

		private void LoadBannerImage()
		{
			_bannerImage.SetImage(_banner_img_name);
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();
			RectTransform component = transform.GetComponent<RectTransform>();
			// The offsets are reset only when a RectTransform is found.
			if (!(component is null))
			{
				UiTextHelpers.ResetOffsets(component);
			}
			// Returning false here leaves the banner unloaded and _popup_id at its previous value.
			if (_vParam == null)
			{
				Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
				return false;
			}
			_banner_img_name = _vParam.GetText("img");
			_popup_id = _vParam.GetInt("popup_id");
			ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO membership_trial_info = FSMonoSingleton<DataManager>.Instance._membership_trial_info;
			if (membership_trial_info.banner_ty == LinkTargetType.popup)
			{
				// For popup banners the key is built from link_txt; for example, link_txt "abc"
				// gives the key btn_popup_abc.
				_buttonText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_popup_" + membership_trial_info.link_txt);
			}
			else
			{
				_buttonText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_get_memberships");
			}
			LoadBannerImage();
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
			return true;
		}

		public void OnPurchaseCompleteClick()
		{
			// OnPurchaseCompleteConfirm sends this same call.
			NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, _popup_id.ToString(), 0);
			OnClickClose();
		}

		public void OnDismissClick()
		{
			// Reports PopupType.none for this id.
			NetworkHub.Sender.SetUserConfig(global::PopupType.none, _popup_id.ToString(), 0);
			OnClickClose();
		}

		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			ClosePopup();
		}

		public void OnAnteClick()
		{
			ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO membership_trial_info = FSMonoSingleton<DataManager>.Instance._membership_trial_info;
			if (membership_trial_info != null)
			{
				// Same routing as OnBannerActionClick, except the invite popup opens for a
				// popup-type banner whose link_txt is "ante".
				switch (membership_trial_info.banner_ty)
				{
				case LinkTargetType.url:
					Singleton2<PopupManager3>.Instance.OpenUrlCallback("#{0}", membership_trial_info.link_txt);
					break;
				case LinkTargetType.popup:
					if (membership_trial_info.link_txt.Equals("ante"))
					{
						Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
					}
					break;
				default:
					Singleton2<PopupManager3>.Instance.SendClosePopup();
					break;
				}
				OnClickClose();
			}
		}

		public void OnClickTryItToday()
		{
			ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO membership_trial_info = FSMonoSingleton<DataManager>.Instance._membership_trial_info;
			if (membership_trial_info != null)
			{
				// Here a popup-type banner opens the invite popup only when link_txt is
				// "wsoppevent".
				switch (membership_trial_info.banner_ty)
				{
				case LinkTargetType.url:
					Singleton2<PopupManager3>.Instance.OpenUrlCallback("BMM", membership_trial_info.link_txt);
					break;
				case LinkTargetType.popup:
					if (membership_trial_info.link_txt.Equals("wsoppevent"))
					{
						Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
					}
					break;
				default:
					Singleton2<PopupManager3>.Instance.SendClosePopup();
					break;
				}
				OnClickClose();
			}
		}

		public void OnPurchaseCompleteConfirm()
		{
			NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, _popup_id.ToString(), 0);
			OnClickClose();
		}

		public void OnNicknameBannerClick()
		{
			ProtocolMessages.P_Subscription_Trial_Event_Popup_INFO membership_trial_info = FSMonoSingleton<DataManager>.Instance._membership_trial_info;
			if (membership_trial_info != null)
			{
				// Here a satellite-type banner opens the invite popup only for that exact
				// link_txt.
				switch (membership_trial_info.banner_ty)
				{
				case LinkTargetType.url:
					Singleton2<PopupManager3>.Instance.OpenUrlCallback("player_nickname", membership_trial_info.link_txt);
					break;
				case LinkTargetType.satellite:
					if (membership_trial_info.link_txt.Equals("errorReason:{0} message{1}"))
					{
						Singleton2<PopupManager3>.Instance.ShowInviteEarnPopup();
					}
					break;
				default:
					Singleton2<PopupManager3>.Instance.SendClosePopup();
					break;
				}
				OnClickClose();
			}
		}

		public override void ClosePopup(bool bFromBackKey = false)
		{
			// If the GameObject is gone, the method only logs, and both the base close and the
			// coroutine stop are skipped.
			if (gameObject == null)
			{
				Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
				return;
			}
			base.ClosePopup(bFromBackKey);
			// The coroutine is stopped after the base close and only if a handle is stored.
			if (_corountine != null)
			{
				StopCoroutine(_corountine);
			}
		}

		public void OnClickDontShow()
		{
			// Reports the trial-event popup type for this id.
			NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_trial_event_popup, _popup_id.ToString(), 0);
			OnClickClose();
		}
	}
}
