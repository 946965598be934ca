/*
 * Backs a virtualized payout prize list. _lists holds one range entry per row, or null for rows
 * not yet received. The LoopListView2 asks OnGetItemByIndex for each row it shows and binds it
 * through OnUpdateItem. SetDisp merges a block of items at a start index into _lists and resizes
 * the list to the total count. It redraws only the shown rows whose entry changed, then updates
 * the view's count without resetting the scroll position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SuperScrollView;
using Cysharp.Threading.Tasks;

namespace RALVEREL
{
	public class TournamentPayOutPopup_PanelPrize : MonoBehaviour
	{
		[SerializeField]
		private LoopListView2 _view = null;
		[SerializeField]
		private MttPayOutPopup_Prize_Item _goItem = null;

		public List<ClubPackets.P_Auto_Payout_Step2_Range> _lists = new List<ClubPackets.P_Auto_Payout_Step2_Range>();

		private void Awake()
		{
			// Starts with zero rows; rows appear once SetDisp sets the count.
			_view.InitListView(listCount : 0, onGetItemByIndex :  OnGetItemByIndex);
		}

		LoopListViewItem2 OnGetItemByIndex(LoopListView2 loopListView2, int index)
		{
			if (index < 0 || _lists.Count <= index)
			{
				return null;
			}
			LoopListViewItem2 item = loopListView2.NewListViewItem(_goItem.name);
			OnUpdateItem(item, index);
			return item;
		}
		private void OnUpdateItem(LoopListViewItem2 loopListViewItem, int index)
		{
			if (null == loopListViewItem) return;
			MttPayOutPopup_Prize_Item uiItem = loopListViewItem.GetComponent<MttPayOutPopup_Prize_Item>();
			if (null != uiItem)
			{
				// The indexer returns null for out-of-range indexes, and placeholder rows also
				// hold null.
				uiItem.SetDisp(this[index]);
			}
		}

		private void OnDisable()
		{
		}
		public void Clear()
		{
			_lists.Clear();
			_view.SetListItemCount(0);
		}

		private void OnEnable()
		{
			_view.SetListItemCount(0);
			_lists.Clear();
		}

		ClubPackets.P_Auto_Payout_Step2_Range this[int index]
		{
			get
			{
				if (index < 0 || _lists.Count <= index)
				{
					return null;
				}
				return _lists[index];
			}
		}


		public int GetListCount()
		{
			return _lists.Count;
		}
		public void SetDisp(int listAllCount, int nStartPosIndex, List<ClubPackets.P_Auto_Payout_Step2_Range> items)
		{
			int oldCount = _lists.Count;
			if (0 == listAllCount)
			{
				_lists.Clear();
			}
			else
			{
				// Trims from the end when the new total is smaller; a zero or negative difference
				// removes nothing.
				int nRemoveCount = oldCount - listAllCount;
				for (int i = 0; i < nRemoveCount; ++i)
					_lists.RemoveAt(_lists.Count - 1);

				if (_lists.Count < nStartPosIndex)
				{
					// Appends nulls at the end until Count is nStartPosIndex. For example,
					// Count 2 and start 5 appends 3 nulls.
					int nAddCount = nStartPosIndex - _lists.Count;
					for (int i = 0; i < nAddCount; ++i)
						_lists.Add(null);
				}
				int nCurPos = nStartPosIndex;
				foreach (var item in items)
				{
					bool bChanged = false;
					if (_lists.Count > nCurPos)
					{
						// Marks a row as changed when its slot was empty or holds a different
						// entry.
						if (null == _lists[nCurPos] || _lists[nCurPos] != item)
						{
							bChanged = true;
						}
						_lists[nCurPos] = item;
					}
					else
					{
						_lists.Add(item);
						bChanged = true;
					}
					if (bChanged)
					{
						// Only rows currently shown are redrawn here; OnUpdateItem ignores a null
						// item.
						LoopListViewItem2 changedItem = _view.GetShownItemByItemIndex(nCurPos);
						OnUpdateItem(changedItem, nCurPos);
					}
					nCurPos++;
				}
				// Pads with nulls up to listAllCount; for example, a total of 10 with 4 items from
				// start 0 leaves 6 null placeholders.
				if (_lists.Count < listAllCount)
				{
					int nAddCount = listAllCount - _lists.Count;
					for (int i = 0; i < nAddCount; ++i)
						_lists.Add(null);
				}
			}
			if (oldCount != _lists.Count)
			{
				_view.SetListItemCount(_lists.Count, resetPos: false);
			}
		}

		public void Draw_P_Tour_Auto_Payout_Detail_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES res)
		{
			// Clearing first makes every incoming item count as changed, so the whole list is
			// rebuilt from index 0.
			_lists.Clear();
			SetDisp(res.list.Count, 0, res.list);
		}
	}
}
