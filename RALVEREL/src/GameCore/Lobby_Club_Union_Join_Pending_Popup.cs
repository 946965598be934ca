/*
 * Runs a three-panel popup for a pending union join. ShowPopup reads a Club_Union_Main_Before_RES
 * packet from the popup parameters. It copies the union name, uinon_id and master nickname into
 * two matching sets of text fields, stores club_no, and opens on the first panel. The
 * parameterless public methods are button targets. Each one switches which of the three panels are
 * active, closes the popup, or sends a cancel-join request for the stored club number. _club_no is
 * only assigned in ShowPopup, so the send methods depend on ShowPopup having run first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Lobby_Club_Union_Join_Pending_Popup : BasePopupMonoBehaviour
	{
		[SerializeField] private Text _first_create_union_name_text;
		[SerializeField] private Text _first_create_union_id_text;
		[SerializeField] private Text _first_create_master_nickname_text;
		[SerializeField] private Text _second_create_union_name_text;
		[SerializeField] private Text _second_create_union_id_text;
		[SerializeField] private Text _second_create_master_nickname_text;
		[SerializeField] private GameObject _panel_first_obj;
		[SerializeField] private GameObject _panel_second_obj;
		[SerializeField] private GameObject _panel_third_obj;
		/// <summary>
		/// Packet kept from ShowPopup; its club_no is copied into _club_no for the cancel-join
		/// requests.
		/// </summary>
		private ClubPackets3.P_Club_Union_Main_Before_RES _union_main_pk;

		private int _club_no;

		/// <summary>
		/// Switches to the second panel only; no request is sent from here.
		/// </summary>
		public void
			OnClickCancelApplication() => CreateUnionPendingStep2();

		public override PopupType2 PopupType => PopupType2.Union_Join_Pending;

		public override void
			OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
			ClosePopup();
		}

		public void CloseWithResult() =>
			ClosePopup(true);

		public void GoToThirdStep() => CreateUnionPendingStep3();

		public void OnBackToAllPanels() => RevealAllPanels();

		/// <summary>
		/// Sends the cancel-join request with the club number stored by ShowPopup; if ShowPopup has
		/// not run, _club_no still holds the int default of 0.
		/// </summary>
		public void
			OnClickConfirm() => NetworkHub.Sender.CancelClubUnionJoin(_club_no);

		public void CloseWithoutResult() =>
			ClosePopup();

		public override void ClosePopup(bool isSetLitener = false) => base.ClosePopup(isSetLitener);

		/// <summary>
		/// Each Step method sets all three panel flags explicitly, so the result does not depend on
		/// which panels were active before.
		/// </summary>
		public void CreateUnionPendingStep1()
		{
			_panel_first_obj.SetActive(true);
			_panel_second_obj.SetActive(false);
			_panel_third_obj.SetActive(false);
		}

		public void CreateUnionPendingStep2()
		{
			_panel_first_obj.SetActive(false);
			_panel_second_obj.SetActive(true);
			_panel_third_obj.SetActive(false);
		}

		public override bool
			ShowPopup()
		{
			var rect = transform.GetComponent<RectTransform>();
			if (rect != null)
				UiTextHelpers.ResetOffsets(rect);

			// A stored value of another type makes this cast throw; a null value passes the cast
			// and fails on the next line when club_no is read.
			_union_main_pk = (ClubPackets3.P_Club_Union_Main_Before_RES) _vParam.Get("Club_Union_Main_Before_RES");
			_club_no = _union_main_pk.club_no;

			_first_create_union_name_text.text = _union_main_pk.union_name;
			_first_create_union_id_text.text = NumberFormatting.FormatMemberId(_union_main_pk.uinon_id, null);
			// Shows the nickname followed by the formatted master user id inside a grey rich-text
			// color tag; the second panel gets the same text below.
			_first_create_master_nickname_text.text =
				$"{_union_main_pk.master_nickname}<color=#686868>{NumberFormatting.FormatMemberId(_union_main_pk.master_user_id, null)}</color>";

			_second_create_union_name_text.text = _union_main_pk.union_name;
			_second_create_union_id_text.text = NumberFormatting.FormatMemberId(_union_main_pk.uinon_id, null);
			_second_create_master_nickname_text.text =
				$"{_union_main_pk.master_nickname}<color=#686868>{NumberFormatting.FormatMemberId(_union_main_pk.master_user_id, null)}</color>";

			_second_create_union_name_text.text = _union_main_pk.union_name;

			// Runs after all text is filled, so every show starts on the first panel whatever step
			// was active when the popup was last closed.
			CreateUnionPendingStep1();
			return true;
		}

		public void
			SendUnionApplication() => NetworkHub.Sender.CancelClubUnionJoin(_club_no);

		public void OnShowSecondAndThird() => ShowSecondAndThirdPanels();
		
		public void DismissPopup() =>
			ClosePopup();

		/// <summary>
		/// Unlike the Step methods, this leaves two panels active at once; RevealAllPanels
		/// activates all three.
		/// </summary>
		public void ShowSecondAndThirdPanels()
		{
			_panel_first_obj.SetActive(false);
			_panel_second_obj.SetActive(true);
			_panel_third_obj.SetActive(true);
		}

		public void CreateUnionPendingStep3()
		{
			_panel_first_obj.SetActive(false);
			_panel_second_obj.SetActive(false);
			_panel_third_obj.SetActive(true);
		}

		public void
			OnClickConfirmThird() => CreateUnionPendingStep3();

		public void
			OnClickCancel() => ClosePopup();

		public void RevealAllPanels()
		{
			_panel_first_obj.SetActive(true);
			_panel_second_obj.SetActive(true);
			_panel_third_obj.SetActive(true);
		}

		public void SendUnionJoinRequest() => NetworkHub.Sender.CancelClubUnionJoin(_club_no);

		public void OnShowSecondPanelOnly() =>
			ShowSecondPanelOnly();

		public void DismissPopupNow() =>
			ClosePopup();

		public void ShowSecondPanelOnly()
		{
			_panel_first_obj.SetActive(false);
			_panel_second_obj.SetActive(true);
			_panel_third_obj.SetActive(false);
		}

		public void OnGoToThirdStep() => CreateUnionPendingStep3();
	}
}
