/*
 * Panel that pages club admin game history from the server into a scroll view. Show and the filter
 * methods set the filter, reset the sent index and ask for rows from 0, but only once the scroll
 * has data. When the scroll reports a last index at or past the received rows, the next batch is
 * requested from the received count. Each response is wrapped into records with the club number
 * and time zone and handed to the scroll with the total count and start index.
 */
namespace RALVEREL
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;

	public class LobbyClubAdminGameDataPanel : BaseView
	{
		[SerializeField]
		protected LobbyClubAdminGameDataScroll _scroll;

		/// <summary>
		/// Rows received so far, reset when a response starts at 0; it is the start index of the
		/// next request.
		/// </summary>
		protected int _recvDataIdx;

		private GameCategory2 _gameType;

		private int _handHistoryListKey;

		/// <summary>
		/// Start index of the last request; a repeat request for the same start is skipped, and
		/// resetting to -1 lets the next request for index 0 go out.
		/// </summary>
		protected int _sendDataIdx = -1;

		public override void Init(int v)
		{
			base.Init(v);
			_gameType = GameCategory2.All2;
		}

		protected virtual void RefreshFromPageOne()
		{
			if (!(_scroll.Data == null))
			{
				_sendDataIdx = -1;
				RequestPage(0);
			}
		}

		protected virtual void Start()
		{
			LobbyClubAdminGameDataScroll scroll = _scroll;
			// Hooks scroll-driven paging; BindLastIndexHandler adds the one-page variant.
			scroll.onChangeLastIndex += OnLastIndexChanged;
		}

		private void RequestPageExtended(int startIndex)
		{
			if (_sendDataIdx != startIndex)
			{
				_sendDataIdx = startIndex;
				// As in RequestPage, but later pages ask for six page counts of rows.
				NetworkHub.Sender.GetClubAdminGameHistory(_clubNo, _gameType, startIndex, (_sendDataIdx != 0) ? (_scroll.GetPageCount() * 6) : _scroll.GetPageCount(), _handHistoryListKey);
			}
		}

		public void ApplyFilterAndRefresh(GameCategory2 gameType, int listKey)
		{
			_gameType = gameType;
			_handHistoryListKey = listKey;
			RefreshFromPageOne();
		}

		private void RequestPageSingle(int startIndex)
		{
			if (_sendDataIdx != startIndex)
			{
				_sendDataIdx = startIndex;
				// As in RequestPage, but later pages ask for a single page count of rows.
				NetworkHub.Sender.GetClubAdminGameHistory(_clubNo, _gameType, startIndex, (_sendDataIdx != 0) ? (_scroll.GetPageCount() * 1) : _scroll.GetPageCount(), _handHistoryListKey);
			}
		}

		private void OnHistoryReceived(ClubPackets3.P_Club_Admin_Game_History_RES response)
		{
			if (response.s_idx == 0)
			{
				_recvDataIdx = 0;
			}
			_recvDataIdx += response.datas.Count;
			List<LobbyClubAdminGameDataScroll.ClubGameRecord> list = new List<LobbyClubAdminGameDataScroll.ClubGameRecord>();
			foreach (ClubPackets.P_Admin_Game_Info data in response.datas)
			{
				list.Add(new LobbyClubAdminGameDataScroll.ClubGameRecord
				{
					game = data,
					clubNo = _clubNo,
					timeZoneMinute = response.time_zone_minute
				});
			}
			// The scroll receives the server's total count and the start index of this batch.
			_scroll.SetDisp(response.total_cnt, response.s_idx, list);
		}

		protected virtual void ReloadFirstPage()
		{
			if (!(_scroll.Data == null))
			{
				_sendDataIdx = -1;
				RequestPageExtended(0);
			}
		}

		private void RequestPage(int startIndex)
		{
			if (_sendDataIdx != startIndex)
			{
				_sendDataIdx = startIndex;
				// The first page asks for GetPageCount() rows and later pages three times that,
				// e.g. a page count of 10 gives 10 rows from 0, then 30 rows from 10.
				NetworkHub.Sender.GetClubAdminGameHistory(_clubNo, _gameType, startIndex, (_sendDataIdx != 0) ? (_scroll.GetPageCount() * 3) : _scroll.GetPageCount(), _handHistoryListKey);
			}
		}

		protected virtual void BindLastIndexHandler()
		{
			LobbyClubAdminGameDataScroll scroll = _scroll;
			scroll.onChangeLastIndex += OnLastIndexChangedSingle;
		}

		public override void ResDataInfo(tortenia.pk_encoder packet)
		{
			ClubPackets3.P_Club_Admin_Game_History_RES response = packet as ClubPackets3.P_Club_Admin_Game_History_RES;
			if (response != null)
			{
				OnHistoryReceived(response);
			}
		}

		public void ReapplyFilter(GameCategory2 gameType, int listKey)
		{
			_gameType = gameType;
			_handHistoryListKey = listKey;
			RefreshFromPageOne();
		}

		protected virtual void RefreshIfDataLoaded()
		{
			if (!(_scroll.Data == null))
			{
				_sendDataIdx = -1;
				RequestPage(0);
			}
		}

		private void OnLastIndexChanged(int lastIndex)
		{
			// E.g. with 10 rows received (indices 0 to 9), a last index of 10 requests from index
			// 10.
			if (_recvDataIdx <= lastIndex)
			{
				RequestPage(_recvDataIdx);
			}
		}

		public void Show(GameCategory2 gameType, int listKey)
		{
			_gameType = gameType;
			_handHistoryListKey = listKey;
			RefreshIfDataLoaded();
		}

		private void OnLastIndexChangedSingle(int lastIndex)
		{
			if (_recvDataIdx <= lastIndex)
			{
				RequestPageSingle(_recvDataIdx);
			}
		}
	}
}
