/*
 * Lists the applicants waiting to join a club, with approve and reject buttons and an auto-approve
 * toggle. The list loads in pages: Enter requests rows from index 0, each list response hands its
 * rows to the scroll view, and scrolling to the last received row requests the next page. Button
 * and toggle actions go to the server, and the responses arriving through ResDataInfo reload the
 * list or remove a row. After each such response, the buttons are enabled only while rows remain.
 * A press on the toggle first needs a permission check round trip before its state flips.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubMemberListApplicationPanel : BaseView
	{
		[SerializeField]
		protected LobbyClubMemberListApplicationScroll _scroll;
		
		/// <summary>
		/// _sendDataIdx is the start index of the last page request and is used to drop repeats; -1
		/// means no request has been sent. _recvDataIdx counts the rows received so far and is the
		/// next start index.
		/// </summary>
		private int _sendDataIdx = -1;
		private int _recvDataIdx;
		/// <summary>
		/// Set while a permission check for the toggle is in flight, so repeated presses send only
		/// one check and only its response flips the toggle.
		/// </summary>
		private ActionMarker _marker = new ActionMarker();

		[SerializeField] private ToggleEffect2 _autoApproveToggle;
		[SerializeField] private Button _approveButton;
		[SerializeField] private Button _rejectButton;
		/// <summary>
		/// Last auto-approve state applied to the toggle; the toggle callback compares against it
		/// so that unchanged values are never sent.
		/// </summary>
		private bool _approveToggle;

		protected void Start()
		{
			_scroll.onChangeLastIndex += OnChangeLastIndex;
			_approveButton.onClick.AddListener(OnClickApprovableButton);
			_rejectButton.onClick.AddListener(OnClickRejectableButton);
			// The toggle can't be flipped directly; a press only starts a permission check.
			_autoApproveToggle.interactive = false;
			_autoApproveToggle.OnPointerDownEvent.AddListener(OnPointerDownAutoApproveToggle);
			
			// 설정값 받기 전 forceDisable 처리
			_approveButton.interactable = false;
			_rejectButton.interactable = false;
		}

		private void ResDataClubApplicantsList(ClubPackets3.P_Club_Applicants_RES packet)
		{
			// A response starting at index 0 is a fresh list, so the count restarts; for example,
			// pages of 10 and then 30 rows make it 10 and then 40.
			if (packet.s_idx == 0)
				_recvDataIdx = 0;

			_recvDataIdx += packet.data_list.Count;

			List<LobbyClubMemberListApplicationScroll.ClubApplicantModel> list = new List<LobbyClubMemberListApplicationScroll.ClubApplicantModel>();
			foreach (ClubPackets._s_club_applicants applicant in packet.data_list)
				list.Add(new LobbyClubMemberListApplicationScroll.ClubApplicantModel { data = applicant, clubNo = _clubNo });

			_scroll.SetDisp(packet.total_cnt, packet.s_idx, list);

			// 자동승인 체크값
			_approveToggle = packet.is_auto_approve;
			_autoApproveToggle.SetSelect(_approveToggle);

			ApprovableButtonControl();
		}

		private void ApprovableButtonControl()
		{
			_approveButton.interactable = _scroll.Data.Count > 0;
			_rejectButton.interactable = _scroll.Data.Count > 0;
		}

		private void ResDataClubAutoApprove(ClubPackets3.P_Club_Set_Auto_Approve_RES packet)
		{
			// Turning auto-approve on while rows are still pending sends the same user-0 approve
			// request that the approve button sends.
			if (packet.is_auto_approve && _scroll.Data.Count > 0)
				NetworkHub.Sender.ApproveClubApplicant(_clubNo, 0, ReviewDecision.approve);
			_approveToggle = packet.is_auto_approve;
			_autoApproveToggle.SetSelect(_approveToggle);
		}

		private void ResDataClubApprove(ClubPackets3.P_Club_Applicants_Approve_RES packet)
		{
			if (packet.processed_applicant_cnt > 0)
			{
				if (packet.approve_ty == ReviewDecision.approve)
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_applicants1"), MessageBoxKind.Confirm, -1L);
				else if (packet.approve_ty == ReviewDecision.reject)
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_applicants2"), MessageBoxKind.Confirm, -1L);
			}

			// Target user 0, as sent by the buttons, reloads the list from the start; any other
			// target removes only the first row with that user number.
			if (packet.target_user_no == 0)
			{
				RequestFirstApplicants();
			}
			else
			{
				for (int i = 0; i < _scroll.Data.Count; ++i)
				{
					if (_scroll.Data[i] != null && _scroll.Data[i].data != null && _scroll.Data[i].data.data.requester.user_no == packet.target_user_no)
					{
						_scroll.RemoveOneData(i);
						break;
					}
				}
			}

			ApprovableButtonControl();
		}

		private void OnChangeLastIndex(int currentIdx)
		{
			// Requests more rows only once the scroll reaches the received count; SendData drops a
			// repeat with the same start index.
			if (_recvDataIdx <= currentIdx)
				SendData(_recvDataIdx);
		}

		protected virtual void RequestFirstApplicants()
		{
			if (_scroll.Data == null) return;

			// Resetting to -1 lets SendData(0) go through even when the last request also started
			// at 0.
			_sendDataIdx = -1;
			SendData(0);
		}

		private void SendData(int idx)
		{
			if (_sendDataIdx == idx) return;

			_sendDataIdx = idx;

			// The first page asks for one page of rows and later pages for three; for example, a
			// page count of 10 gives 10 rows from index 0, then 30 from index 10.
			if (_sendDataIdx == 0)
				NetworkHub.Sender.GetClubApplicants(_clubNo, idx, _scroll.GetPageCount());
			else
				NetworkHub.Sender.GetClubApplicants(_clubNo, idx, _scroll.GetPageCount() * 3);
		}

		public int DataCount => _scroll.Data.Count;

		private void OnClickApprovableButton()
		{
			if (_scroll.Data.Count == 0) return;

			NetworkHub.Sender.ApproveClubApplicant(_clubNo, 0, ReviewDecision.approve);
		}

		private void OnClickRejectableButton()
		{
			if (_scroll.Data.Count == 0) return;

			NetworkHub.Sender.ApproveClubApplicant(_clubNo, 0, ReviewDecision.reject);
		}

		public override void ResDataInfo(tortenia.pk_encoder packet)
		{
			switch (packet)
			{
				case ClubPackets3.P_Club_Applicants_RES p:
					ResDataClubApplicantsList(p);
					break;
				case ClubPackets3.P_Club_Applicants_Approve_RES p:
					if (p.err_cd != ErrorCode2.no_error)
					{
						// These two error codes reload the list; any other error is dropped with
						// no change.
						if (ErrorCode2.G2100119 == p.err_cd ||
						    ErrorCode2.G2100028 == p.err_cd)
							RequestFirstApplicants();
						return;
					}

					ResDataClubApprove(p);
					return;
				case ClubPackets3.P_Club_Set_Auto_Approve_RES p:
					ResDataClubAutoApprove(p);
					return;
				case ClubPackets3.P_Club_Member_MenuPermission_Check_RES p:
					// Ignores permission responses that were not started by this panel's toggle
					// press.
					if (_marker.Marked == false) return;
					_marker.ClearMark();
					if (p.err_cd == ErrorCode2.no_error)
					{
						// The toggle is made interactive just long enough to replay the press,
						// then locked again.
						_autoApproveToggle.interactive = true;
						_autoApproveToggle.OnPointerDown();
						_autoApproveToggle.interactive = false;
					}

					return;
			}
		}

		private void OnPointerDownAutoApproveToggle()
		{
			if (_marker.Marked) return;
			_marker.MarkSetNext();
			NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p3");
		}

		public override void Init(int clubNo)
		{
			base.Init(clubNo);
			_clubNo = clubNo;
			_autoApproveToggle.SetSelectChangeCallback(OnChangeAutoApprovableToggle);
		}

		private void OnChangeAutoApprovableToggle(bool select)
		{
			// Skips values that are already in effect, such as those applied from server
			// responses.
			if (_approveToggle == select) return;

			NetworkHub.Sender.SetClubAutoApprove(_clubNo, select);
		}

		public void CancelAutoApprove()
		{
			// Only the local state and the toggle are reset; because the field is set first, the
			// toggle callback sends no request.
			_approveToggle = false;
			_autoApproveToggle.SetSelect(_approveToggle);
		}

		public override void Enter()
		{
			base.Enter();
			RequestFirstApplicants();
		}
	}
}
