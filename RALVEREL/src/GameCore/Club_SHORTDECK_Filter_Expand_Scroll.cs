/*
 * Holds one list of ring blind entries per slot and shows each slot as one item in an OSA
 * virtualized scroll view. SetDisp is the only writer of the slot data: it trims, pads or
 * overwrites `_lists`, then either refreshes the visible items in place or resets the item count.
 * OSA then calls back through CreateViewsHolder and UpdateViewsHolder, and setDisp hands the
 * slot's list and the stored club number to the item component. Start and OnEnable ask the owning
 * panel to redraw once the view is running.
 */
namespace RALVEREL
{

	using System.Collections.Generic;
	using Com.TheFallenGames.OSA.Core;
	using Com.TheFallenGames.OSA.CustomParams;
	using UnityEngine;

	public class Club_SHORTDECK_Filter_Expand_Scroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
	{
		[SerializeField]
		private Club_SHORTDECK_Filter_Expand _panel = null;

		#region Implementation of IOSA

		protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new BaseItemViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
			return instance;
		}

		/// <summary>
		/// Does nothing for a null holder, which is what GetItemViewsHolderIfVisible returns for an
		/// item that is not on screen.
		/// </summary>
		private void setDisp(BaseItemViewsHolder viewsHolder, int itemIndex)
		{
			if (viewsHolder == null) return;
			Club_SHORTDECK_Filter_Expand_Item disp = viewsHolder.root.GetComponent<Club_SHORTDECK_Filter_Expand_Item>();
			if (null != disp)
			{
				disp.gameObject.SetActive(true);
				disp.SetDisp(GetBaseOptions(itemIndex), _club_no);
			}
		}

		/// <summary>
		/// An index outside `_lists` yields null, and that null is passed on to the item as its
		/// list.
		/// </summary>
		private List<ClubPackets.P_Ring_Blind> GetBaseOptions(int itemIndex)
		{
			if (_lists.Count <= itemIndex || itemIndex < 0)
				return null;
			return _lists[itemIndex];
		}

		private List<List<ClubPackets.P_Ring_Blind>> _lists = new List<List<ClubPackets.P_Ring_Blind>>();
		private int _club_no = 0;

		/// <summary>
		/// After an insert or remove shifts indexes, the holder is refilled from its new index so
		/// it shows the slot now at that position.
		/// </summary>
		protected override void OnItemIndexChangedDueInsertOrRemove(
			BaseItemViewsHolder viewsHolder, int oldIndex, bool wasRemove, int shiftsDone)
		{
			base.OnItemIndexChangedDueInsertOrRemove(viewsHolder, oldIndex, wasRemove, shiftsDone);
			BaseItemViewsHolder tmpFrash = GetItemViewsHolderIfVisible(viewsHolder.ItemIndex);
			setDisp(tmpFrash, viewsHolder.ItemIndex);
		}

		/// <summary>
		/// Worked case: old count 5, base_count 3, select_base_index 1, two rings. The first loop
		/// removes 2 entries from the end, leaving 3. No nulls are inserted because 3 is not below
		/// 1. The rings then overwrite slots 1 and 2. Slots past the end are appended instead, and
		/// any shortfall against base_count is padded with nulls. Before initialization only
		/// `_lists` changes, and OnInitialized later applies its count.
		/// </summary>
		public void SetDisp(int base_count, int select_base_index, List<List<ClubPackets.P_Ring_Blind>> rings, int club_no)
		{
			_club_no = club_no;
			int oldCount = _lists.Count;
			if (0 == base_count)
			{
				_lists.Clear();
			}
			else
			{
				int cntDiff = oldCount - base_count;
				for (int i = 0; i < cntDiff; i++)
				{
					_lists.RemoveAt(_lists.Count - 1);
				}

				if (_lists.Count < select_base_index)
				{
					int cnt = (select_base_index + 1) - _lists.Count;
					for (int i = 0; i < cnt; i++)
					{
						_lists.Insert(0, null);
					}
				}

				int _tmpcnt = select_base_index;
				foreach (List<ClubPackets.P_Ring_Blind> rlist in rings)
				{
					bool changed = false;
					if (_lists.Count > _tmpcnt)
					{
						// A slot counts as changed only when it is null or holds a different list
						// reference; a list that is the same object is not redrawn, even if its
						// contents differ.
						if (_lists[_tmpcnt] == null || _lists[_tmpcnt] != rlist)
						{
							changed = true;
						}
						_lists[_tmpcnt] = rlist;
					}
					else
					{
						_lists.Add(rlist);
						changed = true;
					}

					// Items are refreshed one by one only while the count still equals the old
					// count. Any change in size is handled by the single ResetItems call at the
					// end.
					if (IsInitialized && oldCount == _lists.Count)
					{
						if (changed)
							ForceUpdateViewsHolderIfVisible(_tmpcnt);
					}

					_tmpcnt++;
				}

				if (_lists.Count < base_count)
				{
					int cnt = base_count - _lists.Count;
					for (int i = 0; i < cnt; i++)
					{
						_lists.Add(null);
					}
				}
			}

			if (IsInitialized && oldCount != _lists.Count)
				ResetItems(_lists.Count, false, false);
		}

		#endregion

		#region OSA implementation

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Applies whatever SetDisp stored before the scroll view was ready.
			this.ResetItems(_lists.Count, false, false);
		}

		protected override void Start()
		{
			// Sets the gallery effect amount to zero before base.Start runs.
			_Params.effects.Gallery.OverallAmount = 0.0f;
			base.Start();
			this._panel.ScrollDisplay();
		}

		protected override void OnEnable()
		{
			// Before initialization, Start makes this call itself.
			if (!this.IsInitialized) return;
			this._panel.ScrollDisplay();
		}

		protected override void OnDisable()
		{
			this.StopMovement();
		}

		#endregion

		protected override void UpdateViewsHolder(BaseItemViewsHolder holder)
		{
			BaseItemViewsHolder tmpFrash = GetItemViewsHolderIfVisible(holder.ItemIndex);
			setDisp(tmpFrash, holder.ItemIndex);
			// Schedules OSA's visibility pass after the item has been refilled.
			this.ScheduleComputeVisibilityTwinPass();
		}
	}

}
