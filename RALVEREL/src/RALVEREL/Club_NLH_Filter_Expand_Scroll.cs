/*
 * A recycling OSA scroll view whose rows each show one group of ring blind entries for a club.
 * SetDisp merges a window of new groups into _lists. If the item count changed, the whole list is
 * reset; otherwise only visible rows whose group changed are refreshed. For each visible views
 * holder, CBSetPos fills its Club_NLH_Filter_Expand_Item with the group at that index and the club
 * number.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.Util;
using tortenia;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI.Extensions;


namespace RALVEREL
{
	public class Club_NLH_Filter_Expand_Scroll : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
	{
		#region OSA implementation
		private List<List<ClubPackets.P_Ring_Blind>> _lists = new List<List<ClubPackets.P_Ring_Blind>>();
		[SerializeField] Club_NLH_Filter_Expand _panel;
        private int _club_no;

		/// <summary>
		/// remove_count 0 clears everything and ignores addList. Otherwise the list is first
		/// trimmed to remove_count entries: 10 entries with remove_count 6 drops the last 4.
		/// </summary>
		public void SetDisp( int remove_count, int start_index, List<List<ClubPackets.P_Ring_Blind>> addList,
			int club_no) {
			_club_no = club_no;
			var beforeCount = _lists.Count;

			if(remove_count==0) {
				_lists.Clear();
			} else {
				int cut_count = (beforeCount - remove_count);
				for(int i = 0; i < cut_count; i++) {
					_lists.RemoveAt(_lists.Count - 1);
				}

				// Pads the front with nulls so start_index exists: with 2 entries and start_index
				// 5, it inserts 4 nulls to make 6.
				if(_lists.Count < start_index) {
					int left = (start_index+1) - _lists.Count;
					for(int i = 0; i < left; i++) {
						_lists.Insert(0,null);
					}
				}
				int index = start_index;
				foreach(var list in addList) {
					bool bUpdate= false;
					if( _lists.Count > index) {
						// Groups are compared by reference, so an equal but different list object
						// still counts as an update.
						if(_lists[index] == null || _lists[index] != list) {
							bUpdate = true;
						}
						_lists[index] = list;
						
					} else {
						_lists.Add(list);
						bUpdate = true;
					}

					// Per-row refresh only runs while the count still matches the old count,
					// because a count change triggers ResetItems below, which redraws every row.
					if(IsInitialized && beforeCount == _lists.Count) {
						if(bUpdate) {
							ForceUpdateViewsHolderIfVisible(index);
						}
					}

					index++;
				}

				// Pads the tail with nulls up to remove_count; GetSet hands these null entries to
				// items as-is.
				if(_lists.Count < remove_count) {
					int left = remove_count - _lists.Count;
					for(int i = 0; i < left; i++) {
						_lists.Add(null);
					}
				}



			}

			if(IsInitialized && beforeCount != _lists.Count) {

				ResetItems(_lists.Count);
			}
		}

		protected override void OnEnable() {
			if(!IsInitialized)
				return;

			_panel.ScrollDisplay();
		}

		protected override void Start()
		{
			// The gallery effect amount is set to zero before base.Start runs.
			_Params.effects.Gallery.OverallAmount = 0;

            base.Start ();
            _panel.ScrollDisplay ();
        }

        protected override void OnDisable()
		{
			StopMovement();
		}

		private void CBSetPos(BaseItemViewsHolder item,int index)
		{
			if(item == null) return;

			var item2 = item.root.GetComponent<Club_NLH_Filter_Expand_Item>();
			if(null != item2)
			{
				item2.gameObject.SetActive(true);
				item2.SetDisp(GetSet(index),_club_no);
			}
		}

		/// <summary>
		/// Returns null for out-of-range indexes as well as for padded null entries.
		/// </summary>
		private List<ClubPackets.P_Ring_Blind> GetSet(int index) {
			if(index<0 || _lists.Count<=index) return null;
			return _lists[index];
		}

		protected override void OnInitialized()
		{
			base.OnInitialized();

			// Uses whatever SetDisp stored before initialization, since SetDisp only resets items
			// once IsInitialized is true.
			ResetItems(_lists.Count, false);

		}

		protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder newOrRecycledHolder, int itemIndex, bool itemWasAdded, int indexOfItemThatChdBinding) {
			base.OnItemIndexChangedDueInsertOrRemove(newOrRecycledHolder, itemIndex, itemWasAdded, indexOfItemThatChdBinding);

			// CBSetPos returns early when the holder is not currently visible.
			var batchVisibilitPass = GetItemViewsHolderIfVisible(newOrRecycledHolder.ItemIndex);
			CBSetPos(batchVisibilitPass,newOrRecycledHolder.ItemIndex);

		}

		protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycledHolder)
		{
			var batchVisibilitPass = GetItemViewsHolderIfVisible(newOrRecycledHolder.ItemIndex);
			CBSetPos(batchVisibilitPass,newOrRecycledHolder.ItemIndex);

			// Asks OSA for a twin pass so layout is recomputed after the item content is set.
			ScheduleComputeVisibilityTwinPass();
		}

		protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new BaseItemViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

			return instance;
		}
		#endregion
	}
}
