/*
 * Shows a paged ticket-history list in a SuperScrollView LoopListView2 and loads more pages as the
 * user scrolls. Init, RefreshWithoutReset, ChangeFilter and RestartSearch reset paging state and
 * ask the parent popup for data from _view_index. The parent's reply comes back through SetDisp,
 * which merges the items into _lists at startIndex, pads the list with nulls up to totalCount and
 * resizes the view. Each scroll change calls CheckLoadMore, which requests the next page near the
 * end of the loaded data unless a request is already pending. A row is a date header when its item
 * has is_main set and an info row otherwise.
 */
using System;
using System.Collections.Generic;
using static ProfileMessages;
using SuperScrollView;
using UnityEngine;

namespace RALVEREL
{
	public class TicketHistoryPopup_Panel : MonoBehaviour
	{
		[SerializeField]
		private LoopListView2 _view = default;
		[SerializeField]
		private GameObject[] _go_items = default;
		[SerializeField]
		private TicketHistoryPopup _go_parent = default;

		/// <summary>
		/// Page size worked out from the item prefabs in Init and RefreshWithoutReset; stays 0
		/// until one of them runs.
		/// </summary>
		private int _c_cl_page_count = default;
		private int _page_cnt = default;
		private int _total_cnt_for_realdata = default; //실제 서버에 존재하는 데이터 갯수
		private int _view_index = default; //리스트 뷰로 가져온 데이터 
		/// <summary>
		/// True while a request to the parent is outstanding; SetDisp clears it so that
		/// CheckLoadMore can send the next one.
		/// </summary>
		private bool _send_req_yn = default;
		private int _scroll_index = default;
		[SerializeField]
		private GameObject _no_data_obj = default;
		/// <summary>
		/// Null entries are placeholders for positions whose data has not arrived yet.
		/// </summary>
		public List<GroupItem> _lists = new List<GroupItem>();

		public void OnClickDataExport()
		{

		}

		private void Awake()
		{
			_view.InitListView(0, OnGetItemByIndex, null);
			_view.mOnScrollChangedAction = OnScrollChanged;
		}

		public void OnClickSortDateTab(int tabIndex)
		{
			ChangeFilter();
		}

		/// <summary>
		/// Rows are turned back on because OnGetItemByIndex hands out deactivated rows for indices
		/// past the end of _lists.
		/// </summary>
		private void RefreshItem(LoopListViewItem2 item, int index)
		{
			if (null == item)
			{
				return;
			}
			if (!item.gameObject.activeSelf)
			{
				item.gameObject.SetActive(true);
			}
			ItemKind kind = GetItemKind(index);
			if (kind == ItemKind.date)
			{
				TicketHistoryPopup_Date_Item dateItem = item.GetComponent<TicketHistoryPopup_Date_Item>();
				if (null != dateItem)
				{
					dateItem.SetDisp(GetItemData(index));
				}
			}
			else
			{
				TicketHistoryPopup_Info_Item infoItem = item.GetComponent<TicketHistoryPopup_Info_Item>();
				if (null != infoItem)
				{
					infoItem.SetDisp(GetItemData(index));
				}
			}
		}

		public int GetPageCnt()
		{
			return _page_cnt;
		}

		private void CheckLoadMore()
		{
			if (_send_req_yn)
			{
				return;
			}
			if (_total_cnt_for_realdata <= _view_index)
			{
				return;
			}
			// Example: with page count 10 and 30 rows loaded, a scroll index of 21 is past 20 and
			// triggers a request starting at 30.
			if (_scroll_index > _view_index - _c_cl_page_count)
			{
				_page_cnt = _c_cl_page_count * 3;
				_send_req_yn = true;
				_go_parent.SendUpdate(_view_index, false);
			}
		}

		public int PeekPageCnt()
		{
			return _page_cnt;
		}

		public void SetDisp(P_ME_Ticket_History_RES response, int totalCount, int startIndex, List<GroupItem> items)
		{
			int prevCount = _lists.Count;
			_total_cnt_for_realdata = response.total_cnt;
			// _view_index counts all rows received so far and is the start offset of the next
			// request.
			_view_index += response.datas.Count;
			_send_req_yn = false;
			// A reply starting at server index 0 is a first page, so the view is emptied before
			// merging.
			if (response.s_idx == 0)
			{
				_view.SetListItemCount(0, true);
			}
			_no_data_obj.SetActive((items.Count > 0 ? 0 : 1) != 0);
			if (totalCount == 0)
			{
				_lists.Clear();
				_total_cnt_for_realdata = 0;
				_view_index = 0;
			}
			else
			{
				int index;
				// A negative count, when the list is growing, skips this trimming loop.
				int removeCount = prevCount - totalCount;
				for (int i = 0; i < removeCount; i++)
				{
					_lists.RemoveAt(_lists.Count - 1);
				}
				if (_lists.Count < startIndex)
				{
					// Example: with 2 rows and startIndex 5, insertCount is 4, so four nulls go to
					// the front and the list grows to 6.
					int insertCount = startIndex + 1 - _lists.Count;
					for (int i = 0; i < insertCount; i++)
					{
						_lists.Insert(0, null);
					}
				}
				index = startIndex;
				foreach (GroupItem item in items)
				{
					bool changed = false;
					if (_lists.Count > index)
					{
						// Compares by reference, so the same object delivered again does not
						// refresh its row.
						if (_lists[index] == null || _lists[index] != item)
						{
							changed = true;
						}
						_lists[index] = item;
					}
					else
					{
						_lists.Add(item);
						changed = true;
					}
					if (changed)
					{
						LoopListViewItem2 shownItem = _view.GetShownItemByItemIndex(index);
						RefreshItem(shownItem, index);
					}
					index++;
				}
				if (_lists.Count < totalCount)
				{
					int addCount = totalCount - _lists.Count;
					for (int i = 0; i < addCount; i++)
					{
						_lists.Add(null);
					}
				}
			}
			if (prevCount != _lists.Count)
			{
				// The view is given one slot more than _lists; OnGetItemByIndex returns a hidden
				// row for that extra slot.
				_view.SetListItemCount((_lists.Count == 0) ? _lists.Count : (_lists.Count + 1), false);
			}
			CheckLoadMore();
		}

		private ItemKind GetItemKind(int index)
		{
			GroupItem item = GetItemData(index);
			if (item == null)
			{
				return ItemKind.info;
			}
			if (item.is_main)
			{
				return ItemKind.date;
			}
			return ItemKind.info;
		}

		private LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
		{
			if (index < 0)
			{
				return null;
			}
			LoopListViewItem2 item = null;
			if (_lists.Count <= index)
			{
				// Index 1 is the info prefab, used for slots beyond the loaded data.
				item = listView.NewListViewItem(_go_items[1].name);
				item.gameObject.SetActive(false);
				return item;
			}
			// The ItemKind value indexes _go_items, so the prefab order must be date first, then
			// info.
			item = listView.NewListViewItem(_go_items[(int)GetItemKind(index)].name);
			RefreshItem(item, index);
			return item;
		}

		public void RestartSearch()
		{
			_total_cnt_for_realdata = 0;
			_view_index = 1;
			_send_req_yn = false;
			_page_cnt = _c_cl_page_count;
			_lists.Clear();
			_send_req_yn = false;
			_go_parent.SendUpdate(_view_index, false);
		}
		//date 가 바뀔시에 불러오는 루틴
		public void ChangeFilter()
		{
			_total_cnt_for_realdata = 0;
			_view_index = 0;
			_send_req_yn = false;
			_page_cnt = _c_cl_page_count;
			_lists.Clear();
			// The pending flag stays set so that scrolling cannot trigger another request while
			// the reload is in flight.
			_send_req_yn = true;
			_go_parent.SendUpdate(_view_index, true);
		}

		public void RefreshWithoutReset()
		{
			_view.ResetListView(false);
			_c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
			_page_cnt = _c_cl_page_count;
			_send_req_yn = true;
			_go_parent.SendUpdate(_view_index, false);
		}


		public void Init()
		{
			_view.ResetListView(true);
			_c_cl_page_count = NumberFormatting.CalcPageCount(_go_items);
			_page_cnt = _c_cl_page_count;
			_send_req_yn = true;
			_go_parent.SendUpdate(_view_index, true);
		}

		public void ReservedHook()
		{
		}

		private void OnScrollChanged(int index)
		{
			_scroll_index = index;
			CheckLoadMore();
		}

		/// <summary>
		/// Clears the list and its counters on every enable; data comes back only after one of the
		/// request methods runs.
		/// </summary>
		private void OnEnable()
		{
			_view.SetListItemCount(0, true);
			_total_cnt_for_realdata = 0;
			_view_index = 0;
			_send_req_yn = false;
			_lists.Clear();
		}

		private GroupItem GetItemData(int index)
		{
			if (index < 0 || _lists.Count <= index)
			{
				return null;
			}
			return _lists[index];
		}

		/// <summary>
		/// Values double as indices into _go_items.
		/// </summary>
		public enum ItemKind
		{
			date = 0,
			info = 1,
		}
	}
}
