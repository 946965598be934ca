/*
 * Drives a recycling OSA scroll list of refer-a-friend event rows backed by a SimpleDataHelper.
 * Callers size the list and fill one page of models at a time with SetDisp or ApplyDispData. As
 * rows are bound, UpdateViewsHolder raises ViewLastIndex to the highest bound index and fires
 * onChangeLastIndex.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class ReferAFriendEventScroll : OSA<BaseParamsWithPrefab, ReferAFriendEventScroll.EventItemViewsHolder>
	{
		[SerializeField]
		private GameObject _noDataGo;
		
		public class ReferFriendEventModel
		{
			public ClubPackets.P_Refer_Friend_Event_Data data;
			public bool isLast;
		}

		public class EventScrollItem
		{
			public ReferFriendEventModel model;
		}
		
		public class EventItemViewsHolder : BaseItemViewsHolder
		{
			public void SetDisp(EventScrollItem model)
			{
				if (model == null)
					return;
				
				root.GetComponent<ReferAFriendEventItem>().SetDisp(model.model);
			}
		}

		/// <summary>
		/// One entry per row. Entries added for padding keep a null model until a page fills them.
		/// </summary>
		private SimpleDataHelper<EventScrollItem> _data;
		public SimpleDataHelper<EventScrollItem> Data { get { return _data; } private set { _data = value; } }
		
		private int _viewLastIndex = 0;
		public int ViewLastIndex
		{
			get
			{
				return _viewLastIndex;
			}
			set
			{
				_viewLastIndex = value;
				// Fires only through this setter. SetDisp and ApplyDispData write the field
				// directly, so resetting the index raises no event.
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}
		
		public UnityAction<int> onChangeLastIndex;
		
		
		protected override void Awake()
		{
			// The data helper is created before the base Awake runs.
			Data = new SimpleDataHelper<EventScrollItem>(this);
			base.Awake();
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		/// <summary>
		/// Resizes the list to itemsCount, keeping existing entries and adding or trimming from the
		/// end, then writes dataModels into slots starting at viewIndex. Example: itemsCount 30,
		/// viewIndex 10 and 10 models fill slots 10 to 19. viewIndex plus dataModels.Count must not
		/// exceed itemsCount, or indexing throws.
		/// </summary>
		public void SetDisp(int itemsCount, int viewIndex, IList<ReferFriendEventModel> dataModels)
		{
			_viewLastIndex = viewIndex;
			
			if (itemsCount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				var curCount = Data.Count;
				if (curCount < itemsCount)
				{
					// add data
					for (var i = curCount; i < itemsCount; ++i)
					{
						Data.InsertOneAtEnd(new EventScrollItem());
					}
				}
				else if (curCount > itemsCount)
				{
					// remove data
					Data.RemoveItemsFromEnd(curCount-itemsCount);
				}
			
				for (var i = 0; i < dataModels.Count; ++i)
				{
					Data[i+viewIndex].model = dataModels[i];
				}
			}
			
			// Rebuilds the views for the new count, after the models are in place.
			ResetItems(Data.Count, false, true);
			
			if(viewIndex == 0 && itemsCount > 0)
				ScrollTo(0);
			
			if (UnityExtensions.IsValid(_noDataGo))
			{
				_noDataGo.SetActive(itemsCount == 0);
			}
		}
		
		/// <summary>
		/// Same resize and fill as SetDisp, but passes true to RemoveItemsFromEnd and to the second
		/// ResetItems argument, and uses its own scroll and empty-marker conditions.
		/// </summary>
		public void ApplyDispData(int itemsCount, int viewIndex, IList<ReferFriendEventModel> dataModels)
		{
			_viewLastIndex = viewIndex;
			
			if (itemsCount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				var curCount = Data.Count;
				if (curCount < itemsCount)
				{
					// add data
					for (var i = curCount; i < itemsCount; ++i)
					{
						Data.InsertOneAtEnd(new EventScrollItem());
					}
				}
				else if (curCount > itemsCount)
				{
					// remove data
					Data.RemoveItemsFromEnd(curCount-itemsCount, true);
				}
			
				for (var i = 0; i < dataModels.Count; ++i)
				{
					Data[i+viewIndex].model = dataModels[i];
				}
			}
			
			ResetItems(Data.Count, true, true);
			
			if(viewIndex == 0 && itemsCount > 1)
				ScrollTo(1, 1760f, 1153f);
			
			if (UnityExtensions.IsValid(_noDataGo))
			{
				_noDataGo.SetActive(itemsCount == 1);
			}
		}
		
		protected override EventItemViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new EventItemViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			return instance;
		}

		protected override void UpdateViewsHolder(EventItemViewsHolder newOrRecycled)
		{
			newOrRecycled.SetDisp(Data[newOrRecycled.ItemIndex]);
			
			// Only raises the value, so scrolling back up leaves it at the furthest row seen.
			if (ViewLastIndex < newOrRecycled.ItemIndex)
				ViewLastIndex = newOrRecycled.ItemIndex;
		}
	}
}
