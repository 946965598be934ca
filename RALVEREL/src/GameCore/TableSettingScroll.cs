/*
 * Paged scroll view built on OSA. Data holds one TableSettingItemModel per slot, and each visible
 * slot's PageViewsHolder pushes its model's styleIdx to the TableSettingItem on the prefab
 * instance. ReplaceData, ReplaceDataAndScroll and SetDisp resize Data to the total count, fill one
 * page of slots from a given index and refresh those on screen; they differ only in the scroll
 * target for the first page and in the RemoveItems arguments. As slots are bound, ViewLastIndex
 * rises to the highest index shown, and onChangeLastIndex reports each change.
 */
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class TableSettingScroll : OSA<BaseParamsWithPrefab, TableSettingScroll.PageViewsHolder>
	{
		/// <summary>
		/// Called by OSA for each new views holder; Init instantiates the item prefab under the
		/// content and ties it to itemIndex.
		/// </summary>
		protected override PageViewsHolder CreateViewsHolder ( int itemIndex )
		{
			var instance = new PageViewsHolder(); 
			instance.Init(this._Params.ItemPrefab, this._Params.Content, itemIndex);

			return instance;
		}
		
		/// <summary>
		/// Every update method here returns without action when the model or its data is null, so
		/// slots whose data has not been filled are left untouched.
		/// </summary>
		public class PageViewsHolder : BaseItemViewsHolder
		{
			public void UpdateView(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}

			public void UpdateFinalView(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}
			
			public void HoverOn(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}
			
			public void HoverOff(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}
			
			public void ActiveHover(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}
			
			public void SetSelectStyle(TableSettingItemModel data)
			{
				if (data == null || data.data == null)
					return;
				root.GetComponent<TableSettingItem>().ShowInfo(data.data.styleIdx);
			}
		}
		
		public class TableSettingData
		{
			public int styleIdx;
		}

		public class TableSettingItemModel
		{
			public TableSettingData data;
		}
		
		#region Members

		public SimpleDataHelper<TableSettingItemModel> Data { get; private set; }
		public UnityAction<int> onChangeLastIndex;
		int _viewLastIndex;
		public int ViewLastIndex
		{
			get => _viewLastIndex;
			// Every assignment through the setter fires onChangeLastIndex, even when the value is
			// unchanged; writing _viewLastIndex directly, as the replace methods do, fires
			// nothing.
			set
			{
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		public SimpleDataHelper<TableSettingItemModel> GetDataHelper()
		{
			return Data;
		}

		public SimpleDataHelper<TableSettingItemModel> ReadDataHelper()
		{
			return Data;
		}

		public int GetViewLastIndex()
		{
			return _viewLastIndex;
		}

		public int ReadViewLastIndex()
		{
			return _viewLastIndex;
		}

		public void SetViewLastIndex(int value)
		{
			ViewLastIndex = value;
		}

		public void UpdateViewLastIndex(int value)
		{
			ViewLastIndex = value;
		}

		public void ChangeViewLastIndex(int value)
		{
			ViewLastIndex = value;
		}

		public void AssignViewLastIndex(int value)
		{
			ViewLastIndex = value;
		}
		#endregion
		
		protected override void Awake ()
		{
			// Init of the data helper must be called in Awake, in order for its children (if any) to be initialized in their Awake-s
			Data = new SimpleDataHelper<TableSettingItemModel>(this);
			base.Awake ();
		}
		
		/// <summary>
		/// Delegates to NumberFormatting.CalcPageCount with the item prefab; CountPages and
		/// CalculatePageCount do the same.
		/// </summary>
		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		public void ReplaceData(int dispCount, int pageIndex, IList<TableSettingData> dispData)
		{
			// Resetting the high-water mark to pageIndex without the callback lets
			// UpdateViewsHolder raise it again as the new page's slots are bound.
			_viewLastIndex = pageIndex;
			if (dispCount == 0)
			{
				// A zero count clears every slot and ignores dispData, and no scroll follows.
				Data.RemoveItems(0, Data.Count, true);
			}
			else
			{
				var cursize = Data.Count;
				// Data is grown or shrunk to exactly dispCount slots; new slots get models with
				// null data until filled.
				if (cursize < dispCount)
				{
					List<TableSettingItemModel> items = new List<TableSettingItemModel>();
					for (var i = cursize; i < dispCount; ++i) 
						items.Add(new TableSettingItemModel());
					Data.InsertItemsAtEnd(items);
				}
				//// Remove items from the end if there are any
				else if (cursize > dispCount)
				{
					Data.RemoveItemsFromEnd(cursize - dispCount, true);
				}

				// Page items land at pageIndex onward, so pageIndex + dispData.Count must not
				// exceed dispCount: with dispCount 30, pageIndex 10 and 10 items, slots 10 to 19
				// are filled and the rest keep their old data.
				for(int i=0; i<dispData.Count; ++i)
				{
					Data[i + pageIndex].data = dispData[i];
					ForceUpdateViewsHolderIfVisible(i + pageIndex);
				}
			}

			// Only the first page of a non-empty list triggers a scroll.
			if (pageIndex == 0 && dispCount > 0)
			{
				ScrollTo(1, 437f, 1864);
			}
		}
		
		protected override void UpdateViewsHolder ( PageViewsHolder newOrRecycled )
		{
			newOrRecycled.UpdateView(Data[newOrRecycled.ItemIndex]);
			// Only a higher index raises ViewLastIndex, so scrolling back to earlier slots never
			// lowers it.
			if (ViewLastIndex < newOrRecycled.ItemIndex)
			{
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}

		public int CountPages()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		
		public void ReplaceDataAndScroll(int dispCount, int pageIndex, IList<TableSettingData> dispData)
		{
			_viewLastIndex = pageIndex;
			if (dispCount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				var cursize = Data.Count;
				if (cursize < dispCount)
				{
					List<TableSettingItemModel> items = new List<TableSettingItemModel>();
					for (var i = cursize; i < dispCount; ++i) 
						items.Add(new TableSettingItemModel());
					Data.InsertItemsAtEnd(items);
				}
				//// Remove items from the end if there are any
				else if (cursize > dispCount)
				{
					Data.RemoveItemsFromEnd(cursize - dispCount, true);
				}

				for(int i=0; i<dispData.Count; ++i)
				{
					Data[i + pageIndex].data = dispData[i];
					ForceUpdateViewsHolderIfVisible(i + pageIndex);
				}
			}

			if (pageIndex == 0 && dispCount > 0)
			{
				ScrollTo(0, 1617, 996);
			}
		}
		
		public int CalculatePageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		
		public void SetDisp(int dispCount, int pageIndex, IList<TableSettingData> dispData)
		{
			_viewLastIndex = pageIndex;
			if (dispCount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				var cursize = Data.Count;
				if (cursize < dispCount)
				{
					List<TableSettingItemModel> items = new List<TableSettingItemModel>();
					for (var i = cursize; i < dispCount; ++i) 
						items.Add(new TableSettingItemModel());
					Data.InsertItemsAtEnd(items);
				}
				//// Remove items from the end if there are any
				else if (cursize > dispCount)
				{
					Data.RemoveItemsFromEnd(cursize - dispCount);
				}

				for(int i=0; i<dispData.Count; ++i)
				{
					Data[i + pageIndex].data = dispData[i];
					ForceUpdateViewsHolderIfVisible(i + pageIndex);
				}
			}

			if (pageIndex == 0 && dispCount > 0)
			{
				ScrollTo(0, 0, -1);
			}
		}
	}
}
