/*
 * Runs a popup that creates a new club leaderboard or edits an existing one. ShowPopup reads the
 * club number, the edit flag and the announce flag from _vParam. In edit mode it loads the
 * leaderboard from the "edit" entry into the panel; in create mode it fills the panel from the
 * optional "template" entry or from initial settings. Picker confirmations are passed on to the
 * panel. On close, the popup clears the template, waits for any slide-out animation and then
 * closes.
 */
using System.Collections;
using System.Collections.Generic;
using static ClubPackets;
using static ClubPackets3;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class club_leaderboard_create_new_popup : BasePopupMonoBehaviour
	{
		[SerializeField]
		private Text _title;
		[SerializeField]
		private club_leaderboard_create_new_panel _panel;
		
		public P_Club_TLB_Template _template_info;
		/// <summary>
		/// Stays -1 until ShowPopup sets it.
		/// </summary>
		private int _club_no = -1;
		public int club_no
		{
			get => _club_no;
			private set => _club_no = value;
		}
		private int _lb_no;
		public int LbNo
		{
			get => _lb_no;
			private set => _lb_no = value;
		}
		
		private bool _Announce_yn = true;
		public bool Announce_yn
		{
			get => _Announce_yn;
			private set => _Announce_yn = value;
		}
		
		/// <summary>
		/// True when a template was supplied; HasNoTemplate returns the opposite.
		/// </summary>
		public bool LoadTemplete()
		{
			if (_template_info != null)
				return true;
			else 
				return false;
		}

		public void OnChooseTheClubsConfirm(bool baccept, string text, ref List<int> result)
		{
			_panel.callbackChooseTheClubsConfirm(baccept, text, ref result);
			
		}

		public void OnTimePickerConfirm(long startTime, long endTime)
		{
			_panel.SetTime(startTime, endTime);
		}

		public bool HasNoTemplate()
		{
			if (_template_info != null)
				return false;
			else
				return true;
		}

		private bool _bEdit_yn;
		public bool Edit_yn
		{
			get => _bEdit_yn;
			private set => _bEdit_yn = value;
		}

		public bool IsEditFlagSet()
		{
			return _bEdit_yn;
		}

		public int GetLbNo()
		{
			return _lb_no;
		}

		public int GetClubNo()
		{
			return _club_no;
		}
		
		public override bool ShowPopup()
		{
			var rect = transform.GetComponent<RectTransform>();
			if (rect != null)
			{
				UiTextHelpers.ResetOffsets(rect);
			}
			club_no = BundleExtensions.GetClubNo(_vParam, 0);
			Edit_yn = _vParam.IsTrue("edit_yn");
			Announce_yn = _vParam.IsTrue("announce_yn");
			
			_title.text = Edit_yn ? Singleton2<LocalizationManager>.Instance.Translate("title_edit_leaderboard") : Singleton2<LocalizationManager>.Instance.Translate("title_leaderboard_create");
			
			// Edit mode clears the template, so LoadTemplete returns false while editing.
			if (Edit_yn)
			{
				_template_info = null;
				var data = (P_Club_TLB_Manage_View_RES)_vParam.Get("edit");
				LbNo = data.lb_no;
				_panel.EditDisplay(ref data);
			}
			else
			{
				_template_info = (P_Club_TLB_Template)_vParam.Get("template");
				
				// A missing template falls back to the panel's initial settings.
				if (_template_info == null)
					_panel.InitialSetting();
				else
					_panel.TempleteLoadDisplay(_template_info);
				
			}
			return true;
		}

		public override PopupType2 PopupType => PopupType2.ClubLeaderBoardCreateNew;

		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			_template_info = null;
			StartCoroutine(ClosePopupCoroutine());
		}
		
		/// <summary>
		/// ClosePopup runs only after the full-screen slide-out finishes, so the popup is not
		/// removed while the animation is still playing.
		/// </summary>
		private IEnumerator ClosePopupCoroutine()
		{
			var animator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
			if (animator != null)
			{
				yield return StartCoroutine(animator.MoveOutFullScreen());
			}

			ClosePopup(false);
		}
	}
}
