/*
 * Backs a recycling scroll list of gift-membership log rows that loads only part of a long history
 * at a time. Update reads the last visible row index each frame and passes it to ReqData. ReqData
 * moves a load window and asks the parent popup for data through SendUpdate. The reply comes back
 * through SetDisp, which writes the rows into _lists at their absolute positions and fills
 * unloaded rows with nulls. UpdateHolder then gives each visible row its entry, or null if that
 * row is not loaded yet.
 */
using System.Collections.Generic;
using static ClubPackets;
using Com.TheFallenGames.OSA.Core;
using static ClubPackets3;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;

namespace RALVEREL
{
	public class Lobby_Club_Admin_MembershipSendHistory_Panel : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
	{
		/// <summary>
		/// Holds one slot per server-side row, indexed by absolute position, so its Count always
		/// drives the scroll item count.
		/// </summary>
		public List<P_Gift_Membership_Log> _lists = new List<P_Gift_Membership_Log>();

		[SerializeField]
		private GameObject[] _goItems;
		[SerializeField]
		private Lobby_Club_Admin_MembershipSendHistory_Popup _goParent;

		/// <summary>
		/// Base row count returned by CalcPageCount; the load window is sized from it.
		/// </summary>
		private int _c_cl_page_count;
		private int _page_cnt = 0;
		private int _view_index = 0;
		private int _club_no = - 1;

		[SerializeField]
		private GameObject _no_data_obj;

		private P_Club_Admin_Gift_Membership_Log_RES _pk;

		protected override void OnDisable ()
		{
			this.StopMovement ();
		}

		protected override BaseItemViewsHolder CreateViewsHolder (int itemIndex)
		{
			var instance = new BaseItemViewsHolder ();
			instance.Init (_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
			return instance;
		}

		public int GetPageCnt ()
		{
			return _page_cnt;
		}

		public void SetDisp (P_Club_Admin_Gift_Membership_Log_RES pk)
		{
			_pk = pk;

			// Shows the no-data object only when this reply carries no rows.
			_no_data_obj.SetActive (_pk.datas.Count > 0 ? false : true);

			// The previous row count, used to choose between refreshing single rows and rebuilding
			// all items with ResetItems.
			int old_max_page = _lists.Count;

			if (_pk.total_cnt == 0)
			{
				_lists.Clear ();
				_view_index = 0;
			}
			else
			{
				if (_lists.Count > _pk.total_cnt)
				{
					int c_page_del_cnt = _lists.Count - _pk.total_cnt;
					for (int i = 0; i < c_page_del_cnt; i++)
					{
						_lists.RemoveAt (_lists.Count - 1);
					}
				}

				if (_lists.Count < _pk.s_idx)
				{
					int add_cnt = _pk.s_idx + 1 - _lists.Count;

					for (int i = 0; i < add_cnt; i++)
					{
						_lists.Insert (0, null);
					}
				}

				int idx = _pk.s_idx;
				foreach (var iter in _pk.datas)
				{
					bool refresh_holder = false;
					if (_lists.Count > idx)
					{
						// The comparison is by reference, so a newly received entry always counts
						// as changed.
						if (_lists [idx] == null || _lists [idx] != iter)
						{
							refresh_holder = true;
						}

						_lists [idx] = iter;
					}
					else
					{
						_lists.Add (iter);
						refresh_holder = true;
					}

					// Single holders are refreshed only while the count is unchanged; if the count
					// moved, the ResetItems call below redraws everything.
					if (old_max_page == _lists.Count)
					{
						if (refresh_holder)
						{
							ForceUpdateViewsHolderIfVisible (idx);
						}
					}

					idx++;
				}

				// Pads with nulls up to the total. Example: Count 0, total 50, s_idx 0 and 20 rows
				// give 20 entries plus 30 nulls, then ResetItems(50).
				if (_lists.Count < _pk.total_cnt)
				{
					int c_page_add_cnt = _pk.total_cnt - _lists.Count;
					for (int i = 0; i < c_page_add_cnt; i++)
					{
						_lists.Add (null);
					}
				}
			}

			if (old_max_page != _lists.Count)
			{
				ResetItems (_lists.Count, false, false);
			}
		}

		protected override void Start ()
		{
			// Turns off the gallery effect before the base adapter initializes.
			_Params.effects.Gallery.OverallAmount = 0;
			base.Start ();
		}

		private P_Gift_Membership_Log GetItemData (int view_index)
		{
			// Out-of-range indices and unloaded slots both give null to the item view.
			if (view_index < 0 || view_index >= _lists.Count)
				return null;

			return _lists [view_index];
		}

		private void UpdateHolder (BaseItemViewsHolder holder, int view_index)
		{
			if (holder == null || _pk == null)
				return;

			Lobby_Club_Admin_MembershipSendHistory_Item item = holder.root.GetComponent<Lobby_Club_Admin_MembershipSendHistory_Item> ();

			if (null != item)
			{
				item.SetDisp (_club_no, GetItemData (view_index), _pk.time_zone_minute);
			}
		}

		private void InitPanel ()
		{
			_view_index = 0;

			_lists.Clear ();

			if (IsInitialized == true)
				ResetItems (_lists.Count, false, false);
		}

		protected override void OnItemIndexChangedDueInsertOrRemove (BaseItemViewsHolder newHolderThatJustGotThisIndex,
			int oldIndex, bool wasInsert, int insertOrRemoveFromIndex)
		{
			base.OnItemIndexChangedDueInsertOrRemove (newHolderThatJustGotThisIndex, oldIndex, wasInsert,
				insertOrRemoveFromIndex);

			// Refreshes the holder that now sits at the shifted index, so it does not keep data
			// from its old position.
			BaseItemViewsHolder target_holder = GetItemViewsHolderIfVisible (newHolderThatJustGotThisIndex.ItemIndex);
			UpdateHolder (target_holder, newHolderThatJustGotThisIndex.ItemIndex);
		}

		protected override void Update ()
		{
			base.Update ();

			if (IsInitialized == false)
				return;
			
			int sclFirst = -1;

			if (VisibleItemsCount > 0)
			{
				sclFirst = GetItemViewsHolder (VisibleItemsCount - 1).ItemIndex;
				ReqData (sclFirst);
			}
		}

		/// <summary>
		/// Reloads when the last visible row leaves the window. Example: page count 4, 5 visible,
		/// window start 0 and size 4, row 30. Since 30 &gt; 3, the size becomes 20 and the start
		/// becomes max(0, 30-5+1-4) = 22.
		/// </summary>
		private void ReqData (int curr_page)
		{
			if (_view_index > curr_page)
			{
				_page_cnt = _c_cl_page_count * 5;
				// Scrolling above the window sets the start further back, at three page counts
				// before the visible rows.
				_view_index = System.Math.Max (0, curr_page - VisibleItemsCount + 1 - _c_cl_page_count * 3);
				_goParent.SendUpdate (_view_index);
			}
			else if (curr_page > _view_index + _page_cnt - 1)
			{
				_page_cnt = _c_cl_page_count * 5;
				_view_index = System.Math.Max (0, curr_page - VisibleItemsCount + 1 - _c_cl_page_count);
				_goParent.SendUpdate (_view_index);
			}
		}

		public int GetCurrentPageCount ()
		{
			return _page_cnt;
		}

		/// <summary>
		/// left_time is not used here. Clears the data, then requests rows from index 0.
		/// </summary>
		public void InitScroll (int club_no, int left_time)
		{
			_club_no = club_no;

			InitPanel ();

			_c_cl_page_count = NumberFormatting.CalcPageCount (_goItems);
			_page_cnt = _c_cl_page_count;
			_goParent.SendUpdate (0);
		}

		protected override void UpdateViewsHolder (BaseItemViewsHolder newOrRecycled)
		{
			BaseItemViewsHolder target_holder = GetItemViewsHolderIfVisible (newOrRecycled.ItemIndex);
			UpdateHolder (target_holder, newOrRecycled.ItemIndex);
		}

		public void RestartScroll ()
		{
			if (IsInitialized == false)
				return;

			_view_index = 0;
			_page_cnt = _c_cl_page_count;
			_lists.Clear ();

			ResetItems (_lists.Count, false, false);
			_goParent.SendUpdate (_view_index);
		}

		protected override void OnEnable ()
		{
			InitPanel ();
		}

		/// <summary>
		/// Differs from RestartScroll only in passing true as the second ResetItems argument.
		/// </summary>
		public void ResetScroll ()
		{
			if (IsInitialized == false)
				return;

			_view_index = 0;
			_page_cnt = _c_cl_page_count;
			_lists.Clear ();

			ResetItems (_lists.Count, true, false);
			_goParent.SendUpdate (_view_index);
		}
	}
}
