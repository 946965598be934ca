/*
 * Runs the club game-creation popup, which switches between a custom panel and a template panel.
 * ShowPopup reads the club number from the popup parameters and opens on the custom tab. Later tab
 * switches, template list requests and ring-template creation all reuse that number. Server
 * responses for template lists, deletions and time pickers are passed on to the template panel.
 * NextCreateGame can create a ring game on its own from the first queued template entry.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Lobby_Create_Game_Popup : BasePopupMonoBehaviour
	{
		[SerializeField] private Lobby_Create_Game_Custom_Panel _custom_panel = null;
		[SerializeField] private Lobby_Create_Game_Templete_Panel _templete_panel = null;
		
		/// <summary>
		/// Stays -1 until ShowPopup reads the club number. set_create_union_game compares against
		/// this value.
		/// </summary>
		private int _club_no = -1;
		
		public override PopupType2 PopupType => PopupType2.ClubCreateGame;

		public override bool ShowPopup()
		{
			RectTransform rt = this.transform.GetComponent<RectTransform>();
			if (null != rt)
			{
				UiTextHelpers.ResetOffsets(rt);
			}
			
			_club_no = BundleExtensions.GetClubNo(_vParam, 0);

			// Each time the popup opens it resets to the custom tab.
			_custom_panel.set_create_union_game(_vParam.IsTrue("can_create_union_game"));
			_custom_panel.gameObject.SetActive(true);
			_templete_panel.gameObject.SetActive(false);
			
			_custom_panel.set_club_no(_club_no);
			
			return true;
		}

		public override void ClosePopup(bool isForceClose = false)
		{
			base.ClosePopup(isForceClose);
		}

		public Lobby_Create_Game_Templete_Panel get_templete_panel()
		{
			return _templete_panel;
		}

		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			StartCoroutine(IEClosePopup());
		}

		/// <summary>
		/// Waits for the slide-out animation when a FullScreenPopupOpenAnimator is attached;
		/// otherwise it closes at once.
		/// </summary>
		private IEnumerator IEClosePopup()
		{
			FullScreenPopupOpenAnimator animator = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
			if (animator != null)
			{
				yield return StartCoroutine(animator.MoveOutFullScreen());
			}
			ClosePopup();
			yield break;
		}

		#region 호리즌 템플릿 End Time 시 자동 수정/입장 작업
		/// <summary>
		/// Returns false and does nothing if the template panel or its ring table list is missing
		/// or empty. True only means the request was scheduled; it has not been sent yet.
		/// </summary>
		public bool NextCreateGame()
		{
			if (null == _templete_panel)
			{
				return false;
			}

			var tables = _templete_panel.RING_CREATE_TABLE_LISTS;
			if (tables == null || tables.Count == 0)
			{
				return false;
			}

			StartCoroutine(UPDATE_RING_TABLE_BALANCE());

			return true;
		}

		private IEnumerator UPDATE_RING_TABLE_BALANCE()
		{
			yield return new WaitForSeconds(1f);

			// Only the first queued entry is used. Its COUNT is sent as the number of tables to
			// create.
			Lobby_Create_Game_Templete_Panel.RING_CREATE_TABLE_LIST_INFO ringInfo = _templete_panel.RING_CREATE_TABLE_LISTS.First();
			if (ringInfo == null)
			{
				yield break;
			}
			
			NetworkHub.Sender.CreateRingTemplateGame(_club_no, ringInfo.DATA.si_no, ringInfo.DATA.template_no, ringInfo.COUNT);

			yield break;
		}

		#endregion
		public void OnClickCustomTab()
		{
			_custom_panel.gameObject.SetActive(true);
			_custom_panel.set_club_no(_club_no);
			_templete_panel.gameObject.SetActive(false);
		}

		/// <summary>
		/// The template scroll is set up for the current club and the given game type; the template
		/// tab button uses HO_RING.
		/// </summary>
		public void ShowTempletePanel(TableTypeId gameType)
		{
			_custom_panel.gameObject.SetActive(false);
			_templete_panel.gameObject.SetActive(true);
			_templete_panel.InitScroll(_club_no, gameType);
		}

		public void OnClickTempleteTab()
		{
			ShowTempletePanel(TableTypeId.HO_RING);
		}
		
		/// <summary>
		/// This method and ChangeFilter only act while the template panel is visible, so a hidden
		/// panel is never refreshed.
		/// </summary>
		public void DeleteTempleteRES()
		{
			if (_templete_panel.gameObject.activeSelf)
			{
				_templete_panel.DeleteCompleteTemplete();
			}
		}
		
		public void Draw_P_Club_Templ_List_RES(ClubPackets3.P_Club_Templ_List_RES res)
		{
			_templete_panel.SetDisp(res.total_cnt, res.s_idx, res.list);
		}

		public void TemplateMTT_TimePickerConfirm(long regY, long regM)
		{
			_templete_panel.TimePickerConfirm(regY, regM);
		}

		public void SendUpdate(int sel_gametype)
		{
			NetworkHub.Sender.GetClubTemplateList(_club_no, _templete_panel.GetTempleteGameType(), sel_gametype, _templete_panel.GetPageCnt());
		}

		public void ChangeFilter()
		{
			if (_templete_panel.gameObject.activeSelf)
			{
				_templete_panel.ChangeFilter();
			}
		}

		/// <summary>
		/// An update meant for a different club is logged and ignored, so it cannot change this
		/// popup's custom panel.
		/// </summary>
		public void set_create_union_game(int club_no, bool can_create_union_game = false)
		{
			if (_club_no != club_no)
			{
				Logger.LogError(GetType().Name, "set_create_union_game : {0} {1}", _club_no, club_no);
				return;
			}
			_custom_panel.set_create_union_game(can_create_union_game);
		}
	}

}
