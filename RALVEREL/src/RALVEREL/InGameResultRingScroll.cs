/*
 * Shows a scrolling list of ring-game results on top of the OSA adapter, where each row is bound
 * from a wrapper held in a data helper. SetDisp makes the helper hold exactly totalCount slots,
 * fills the slots from startIndex with the given entries, and refreshes any of those rows already
 * on screen. As rows appear, UpdateViewsHolder binds them and raises ViewLastIndex to the highest
 * row index shown, notifying onChangeLastIndex. Data is created in Awake, so SetDisp and row
 * updates work only after Awake has run.
 */
using System.Collections.Generic;
using static ClubPackets;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class InGameResultRingScroll : OSA<BaseParamsWithPrefab, InGameResultRingScroll.ResultViewsHolder>
	{
		/// <summary>
		/// Each Bind method looks up the InGameResultRingItem on the row's root and passes it the
		/// wrapper's entry, doing nothing when the wrapper itself is null.
		/// </summary>
		public class ResultViewsHolder : BaseItemViewsHolder
		{
			public void BindResultDetail(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultBuyinTotal(wrapper.data);
			}
			public void BindResultSummary(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultPcLabel(wrapper.data);
			}
			public void BindResultFooter(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultBuyinTotal(wrapper.data);
			}
			public void BindResultHeader(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultPcLabel(wrapper.data);
			}
			public void BindResult(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().SetDisp(wrapper.data);
			}
			public void BindResultExtra(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultKycError(wrapper.data);
			}
			public void BindResultBadge(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultPcLabel(wrapper.data);
			}
			public void BindResultStatus(ResultWrapper wrapper)
			{
				if (wrapper == null)
				{
					return;
				}
				root.GetComponent<InGameResultRingItem>().BindResultBuyinTotal(wrapper.data);
			}
		}

		public class ResultEntry
		{
			public int clubNo = default;
			public P_Game_Result_Ring data;
			public bool isUnionGame = default;
		}

		/// <summary>
		/// Slots added by SetDisp start as wrappers whose data is null, and the data stays null
		/// until an entry is written at that index.
		/// </summary>
		public class ResultWrapper
		{
			public ResultEntry data = default;
		}

		[SerializeField]
		private GameObject _noDataGo = default;

		/// <summary>
		/// Created in Awake with the adapter as owner; stays null until then.
		/// </summary>
		private SimpleDataHelper<ResultWrapper> _data = default;
		public UnityAction<int> onChangeLastIndex = null;
		private int _viewLastIndex = default;

		public SimpleDataHelper<ResultWrapper> Data 
		{
			get
			{
				return _data;
			}
			private set
			{
				_data = value;
			}
		}

		public int GetItemPrefabCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		public int ViewLastIndex
		{
			get => _viewLastIndex;
			// Setting through the property fires onChangeLastIndex; SetDisp writes the field
			// directly and so does not notify.
			set
			{
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		public int GetLastIndex()
		{
			return ViewLastIndex;
		}

		public int PeekLastIndex()
		{
			return ViewLastIndex;
		}

		public int FetchLastIndex()
		{
			return ViewLastIndex;
		}

		public SimpleDataHelper<ResultWrapper> GetDataHelper()
		{
			return _data;
		}

		protected override void Awake()
		{
			// The helper is created before base.Awake runs, so it already exists during the
			// adapter's own initialization.
			Data = new SimpleDataHelper<ResultWrapper>(this, true);
			base.Awake();
		}

		public int GetItemPrefabSlots()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		protected override ResultViewsHolder CreateViewsHolder(int itemIndex)
		{
			ResultViewsHolder holder = new ResultViewsHolder();
			holder.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
			return holder;
		}

		public int GetItemPrefabCapacity()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		protected override void UpdateViewsHolder(ResultViewsHolder newOrRecycled)
		{
			// The wrapper's data may still be null if the page holding this index has not been
			// delivered yet.
			newOrRecycled.BindResult(Data[newOrRecycled.ItemIndex]);
			// ViewLastIndex only grows: if rows 0 to 9 are shown it becomes 9, and scrolling back
			// to row 2 leaves it at 9.
			if (ViewLastIndex < newOrRecycled.ItemIndex)
			{
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}

		public int GetItemPrefabExtent()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		public int GetItemPrefabStride()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		/// <summary>
		/// startIndex + entries.Count must not exceed totalCount, or Data[i + startIndex] is out of
		/// range. Example: with Data.Count at 5, totalCount 8, startIndex 5 and 3 entries, three
		/// empty wrappers are appended and then slots 5, 6 and 7 are filled.
		/// </summary>
		public void SetDisp(int totalCount, int startIndex, IList<ResultEntry> entries)
		{
			// The last-seen index restarts at the page start without firing onChangeLastIndex.
			_viewLastIndex = startIndex;
			if (totalCount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				int currentCount = Data.Count;
				if (currentCount < totalCount)
				{
					List<ResultWrapper> newItems = new List<ResultWrapper>();
					for (int i = currentCount; i < totalCount; i++)
					{
						newItems.Add(new ResultWrapper());
					}
					Data.InsertItemsAtEnd(newItems);
				}
				else if (currentCount > totalCount)
				{
					Data.RemoveItemsFromEnd(currentCount - totalCount);
				}
				for (int i = 0; i < entries.Count; i++)
				{
					Data[i + startIndex].data = entries[i];
					// Rows for these indices that are already visible would otherwise keep their
					// old binding until recycled.
					ForceUpdateViewsHolderIfVisible(i + startIndex);
				}
			}
			// Only a first page (startIndex 0) jumps back to the top; later pages keep the scroll
			// position.
			if (startIndex == 0 && totalCount > 0)
			{
				ScrollTo(0);
			}
			_noDataGo.SetActive(totalCount == 0);
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		public void SetViewLastIndex(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		public SimpleDataHelper<ResultWrapper> ReadDataHelper()
		{
			return _data;
		}
	}
}
