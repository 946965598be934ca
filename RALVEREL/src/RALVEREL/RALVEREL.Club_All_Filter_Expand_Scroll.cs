/*
 * Recycling scroll list built on OSA. Each row is bound to one list of ring blinds kept in _lists.
 * SetDisp merges a window of rows into _lists starting at a given index and pads with null
 * placeholders up to a total count. If the row count is unchanged, it redraws only the visible
 * rows whose list changed; otherwise it resets the item count once at the end. Row binding always
 * goes through UpdateItem, which looks up the blinds by index and passes them, with the club
 * number, to the row's item component.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using RALVEREL;
using UnityEngine;

namespace RALVEREL
{
	public class Club_All_Filter_Expand_Scroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
	{
		[SerializeField]
		private Club_All_Filter_Expand _panel;

		private int _club_no;

		/// <summary>
		/// One entry per row, indexed like the scroll items; null marks a row whose data has not
		/// been supplied.
		/// </summary>
		private List<List<ClubPackets.P_Ring_Blind>> _lists = new List<List<ClubPackets.P_Ring_Blind>>();

		protected override void OnDisable()
		{
			base.StopMovement();
		}

		/// <summary>
		/// Neighbouring items shift index after an insert or remove. The shifted item is rebound
		/// only if it is on screen, since UpdateItem ignores a null holder.
		/// </summary>
		protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder newOrOld, int oldIndex, bool viewsHolderIsNewOrOld, int change)
		{
			base.OnItemIndexChangedDueInsertOrRemove(newOrOld, oldIndex, viewsHolderIsNewOrOld, change);
			BaseItemViewsHolder itemViewsHolderIfVisible = GetItemViewsHolderIfVisible(newOrOld.ItemIndex);
			UpdateItem(itemViewsHolderIfVisible, newOrOld.ItemIndex);
		}

		/// <summary>
		/// Returns null for out-of-range indexes as well as for placeholder rows.
		/// </summary>
		private List<ClubPackets.P_Ring_Blind> GetBlinds(int HoleNum)
		{
			if (HoleNum < 0 || _lists.Count <= HoleNum)
			{
				return null;
			}
			return _lists[HoleNum];
		}

		/// <summary>
		/// dat_cnt is the total row count and BeforeDispNo is the index where the first entry of
		/// list goes. Example: with an empty _lists, dat_cnt 20, BeforeDispNo 0 and 10 lists, it
		/// appends 10 rows, pads 10 nulls, then calls ResetItems(20).
		/// </summary>
		public void SetDisp(int dat_cnt, int BeforeDispNo, List<List<ClubPackets.P_Ring_Blind>> list, int clubNo)
		{
			_club_no = clubNo;
			int count = _lists.Count;
			if (dat_cnt == 0)
			{
				_lists.Clear();
			}
			else
			{
				// Trims trailing rows beyond dat_cnt, e.g. count 10 and dat_cnt 7 removes 3. When
				// dat_cnt is larger, num is negative and nothing is removed.
				for (int num = count - dat_cnt, i = 0; i < num; i++)
				{
					_lists.RemoveAt(_lists.Count - 1);
				}
				if (_lists.Count < BeforeDispNo)
				{
					// Prepends nulls so that index BeforeDispNo exists. Example: with Count 2 and
					// BeforeDispNo 5, it inserts 4, giving Count 6.
					for (int j = BeforeDispNo + 1 - _lists.Count; j > 0; j--)
					{
						_lists.Insert(0, null);
					}
				}
				int num2 = BeforeDispNo;
				foreach (List<ClubPackets.P_Ring_Blind> item in list)
				{
					bool flag = false;
					if (_lists.Count > num2)
					{
						if (_lists[num2] == null || _lists[num2] != item)
						{
							flag = true;
						}
						_lists[num2] = item;
					}
					else
					{
						_lists.Add(item);
						flag = true;
					}
					// Redraws a single row only while the length still matches the starting count.
					// Any length change is handled by the ResetItems call below instead.
					if (base.IsInitialized && count == _lists.Count && flag)
					{
						ForceUpdateViewsHolderIfVisible(num2);
					}
					num2++;
				}
				if (_lists.Count < dat_cnt)
				{
					for (int k = dat_cnt - _lists.Count; k > 0; k--)
					{
						_lists.Add(null);
					}
				}
			}
			if (base.IsInitialized && count != _lists.Count)
			{
				ResetItems(_lists.Count);
			}
		}

		private void UpdateItem(BaseItemViewsHolder viewsHolder, int HoleNum)
		{
			if (viewsHolder != null)
			{
				Club_All_Filter_Expand_Item component = viewsHolder.root.GetComponent<Club_All_Filter_Expand_Item>();
				if (null != component)
				{
					component.gameObject.SetActive(true);
					component.SetDisp(GetBlinds(HoleNum), _club_no);
				}
			}
		}

		/// <summary>
		/// Shows rows that were supplied through SetDisp before initialization finished.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();
			ResetItems(_lists.Count);
		}

		/// <summary>
		/// The gallery effect is zeroed before base.Start runs initialization.
		/// </summary>
		protected override void Start()
		{
			_Params.effects.Gallery.OverallAmount = 0f;
			base.Start();
			_panel.ScrollDisplay();
		}

		protected override void UpdateViewsHolder(BaseItemViewsHolder viewsHolder)
		{
			BaseItemViewsHolder itemViewsHolderIfVisible = GetItemViewsHolderIfVisible(viewsHolder.ItemIndex);
			UpdateItem(itemViewsHolderIfVisible, viewsHolder.ItemIndex);
			// Asks OSA to recompute visibility in case the rebound row changed size.
			ScheduleComputeVisibilityTwinPass(false);
		}

		protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
		{
			BaseItemViewsHolder baseItemViewsHolder = new BaseItemViewsHolder();
			baseItemViewsHolder.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			return baseItemViewsHolder;
		}

		protected override void OnEnable()
		{
			if (base.IsInitialized)
			{
				_panel.ScrollDisplay();
			}
		}
	}
}
