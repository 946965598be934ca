using System;
using System.Collections.Generic;
using tortenia;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	/// <summary>
	/// Lobby club member detail satellite target panel.
	/// </summary>
	public class LobbyClubMemberDetailSatelliteTargetPanel : BaseView
	{
		// Fields

		/// <summary>
		/// The scroll.
		/// </summary>
		[SerializeField] protected LobbyClubMemberDetailSatelliteTargetScroll _scroll;

		/// <summary>
		/// The send data index.
		/// </summary>
		protected int _sendDataIdx = -1;

		/// <summary>
		/// The recv data index.
		/// </summary>
		protected int _recvDataIdx;

		/// <summary>
		/// The view uid.
		/// </summary>
		private int _viewUid;

		/// <summary>
		/// The tournament number.
		/// </summary>
		private int _tourNo;

		/// <summary>
		/// Called when a game item is selected.
		/// </summary>
		private Action<ClubPackets._s_club_game_data> _onSelect = null;

		// Methods

		/// <summary>
		/// Hooks the scroll's last index change.
		/// </summary>
		protected virtual void BindScrollEventsAlt()
		{
			_scroll.onChangeLastIndex += OnChangeLastIndex;
		}

		/// <summary>
		/// Requests the first page with a cycled view key.
		/// </summary>
		protected virtual void ValidateAndRequestInitialPage()
		{
			// Without a data helper nothing is requested and the previous view key stays in use.
			if (_scroll.GetDataHelper() == null) return;

			// Reset so the same-start guard in the request method cannot skip the first page.
			_sendDataIdx = -1;
			_viewUid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
			RequestPageExtended(0);
		}

		/// <summary>
		/// Hooks the scroll's last index change.
		/// </summary>
		protected virtual void BindScrollEvents()
		{
			_scroll.onChangeLastIndex += OnChangeLastIndex;
		}

		/// <summary>
		/// Request Only First Data
		/// </summary>
		protected virtual void RequestInitialPage()
		{
			if (_scroll.Data == null) return;

			_sendDataIdx = -1;
			// Each opening gets a new view key, which the server uses to address updates to this
			// panel.
			_viewUid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
			RequestPage(0);
		}

		public void Init(int viewNo, int subNo, int tourNo, Action<ClubPackets._s_club_game_data> onSelect)
		{
			base.Init(viewNo);

			_tourNo = tourNo;
			_onSelect = onSelect;

		}

		public override void Enter()
		{
			base.Enter();
			RequestInitialPage();
		}

		public void Hide()
		{
			// Releases the view key on the server so it stops sending candidate updates for it.
			NetworkHub.Sender.EndSatelliteCandidateInfo(_viewUid);
		}

		protected virtual void Start()
		{
			_scroll.onChangeLastIndex += OnChangeLastIndex;
		}

		/// <summary>
		/// Requests more data when the scroll reaches the received end.
		/// </summary>
		/// <param name="lastIndex">Last visible index.</param>
		private void OnChangeLastIndex(int lastIndex)
		{
			// _recvDataIdx is the count of rows received so far. The next page is requested only
			// once the visible end reaches it.
			if (_recvDataIdx <= lastIndex)
				RequestPage(_recvDataIdx);
		}

		/// <summary>
		/// Requests candidates from the specified start index.
		/// </summary>
		/// <param name="startIdx">Start index.</param>
		private void RequestPageExtended(int startIdx)
		{
			// A repeat request for the same start index is dropped, so repeated scroll events send
			// it only once.
			if (_sendDataIdx == startIdx) return;

			_sendDataIdx = startIdx;
			NetworkHub.Sender.GetClubSatelliteCandidateStart(
				_clubNo, _unionNo, _sendDataIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 6, _viewUid);
		}

		/// <summary>
		/// Requests candidates from the specified start index.
		/// </summary>
		/// <param name="startIdx">Start index.</param>
		private void RequestPage(int startIdx)
		{
			if (_sendDataIdx == startIdx) return;

			_sendDataIdx = startIdx;
			NetworkHub.Sender.GetClubSatelliteCandidateStart(
				_clubNo, _unionNo, _sendDataIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3, _viewUid);
		}

		public override void ResDataInfo(pk_encoder packet)
		{
			if (packet is ClubPackets3.P_Club_Satellite_Candidate_Start_RES)
			{
			}
			else if (packet is ClubPackets3.P_Club_Satellite_Candidate_Update_INFO info)
			{
				OnCandidateUpdate(info);
			}
		}

		private void OnCandidateUpdate(ClubPackets3.P_Club_Satellite_Candidate_Update_INFO info)
		{
			// A start index of 0 means a fresh list, so the received count restarts before this
			// batch is added.
			if (info.s_idx == 0)
				_recvDataIdx = 0;

			// Adds only this batch's size, so the count is correct only when batches arrive in
			// order.
			_recvDataIdx += info.datas.Count;

			List<LobbyClubMemberDetailSatelliteTargetScroll.ClubGameItem> items = new List<
				LobbyClubMemberDetailSatelliteTargetScroll.ClubGameItem
			>();

			foreach (var item in info.datas)
				items.Add(new LobbyClubMemberDetailSatelliteTargetScroll.ClubGameItem
				{
					clubNo = _clubNo,
					data = item,
					onSelect = _onSelect,
				});

			// The total count lets the scroll size the whole list before every row has arrived.
			_scroll.SetDisp(info.total_cnt, info.s_idx, items);
		}

		public void ReleaseViewKeyOnExit()
		{
			NetworkHub.Sender.EndSatelliteCandidateInfo(_viewUid);
		}

		public void ReleaseViewKey()
		{
			NetworkHub.Sender.EndSatelliteCandidateInfo(_viewUid);
		}
	}
}
