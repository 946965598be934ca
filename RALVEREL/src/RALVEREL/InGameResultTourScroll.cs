/*
 * Shows tournament results in a recycling scroll list, where only the visible rows have live item
 * views that are refilled from a backing model list. SetDisp resizes that list to the total count
 * and writes one page of results into it, starting at focusIndex. It then refreshes any rows
 * already on screen. Each time a row is bound, the highest bound index is recorded and reported
 * through onChangeLastIndex.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;
using UnityEngine.Events;
using Com.TheFallenGames.OSA.DataHelpers;

namespace RALVEREL
{
	public class InGameResultTourScroll : OSA<BaseParamsWithPrefab, InGameResultTourScroll.TourResultViewsHolder>
	{
		public class TourResultInfo
		{
			public int clubNo;
			public ClubPackets.P_Game_Result_Tour data;
			public bool isUnionGame;
			public bool isBounty;
			public LevelStage satelliteStage;
			public DayStage multiDay;
		}
		
		public class TourResultModel
		{
			public TourResultInfo data;
		}

		/// <summary>
		/// Created in Awake; every row reads its model from here by item index.
		/// </summary>
		public SimpleDataHelper<TourResultModel> Data { get; private set; }
		
		[SerializeField] GameObject _noDataGo;
		
		public UnityAction<int> onChangeLastIndex;
		int _viewLastIndex;
		
		protected override TourResultViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new TourResultViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			
			return instance;
		}
		
		/// <summary>
		/// Called when a row scrolls into view or is recycled; the index event fires only when the
		/// row lies past every row bound so far.
		/// </summary>
		protected override void UpdateViewsHolder(TourResultViewsHolder newOrRecycled)
		{
			newOrRecycled.UpdateViews(Data[newOrRecycled.ItemIndex]);

			if (ViewLastIndex < newOrRecycled.ItemIndex)
			{
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}
		
		public class TourResultViewsHolder : BaseItemViewsHolder
		{
			public void UpdateViews(TourResultModel item)
			{
				// A null model leaves the row showing its previous content.
				if (item == null)
				{
					return;
				}
				
				root.GetComponent<InGameResultTourItem>().SetDisp(item.data);
			}
		}

		/// <summary>
		/// The setter raises onChangeLastIndex on every assignment, even when the value is
		/// unchanged.
		/// </summary>
		public int ViewLastIndex
		{
			get => _viewLastIndex; 
			set { 
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}
		
		/// <summary>
		/// Requires focusIndex + result.Count &lt;= count, or the indexer goes out of range; for
		/// example, count 30, focusIndex 20 and ten results fill slots 20 to 29. Slots that are
		/// never written keep a null data field.
		/// </summary>
		public void SetDisp(int count, int focusIndex, IList<TourResultInfo> result)
		{
			// Set through the field so that resetting the marker does not fire onChangeLastIndex.
			_viewLastIndex = focusIndex;

			if (count == 0)
			{
				// With a count of zero, the result argument is ignored and the list is emptied.
				Data.RemoveItems(0, Data.Count, false);
			}
			else
			{
				var dataCount = Data.Count;
				if (dataCount < count)
				{
					List<TourResultModel> newModels = new List<TourResultModel>();
					for (int i = dataCount; i < count; ++i)
					{
						newModels.Add(new TourResultModel());
					}
					
					Data.InsertItemsAtEnd(newModels, false);
				} 
				else if (dataCount > count)
				{
					// Shrinks from the end, so the models for lower indices keep their earlier
					// data.
					Data.RemoveItemsFromEnd(dataCount - count, false);                         
				}
				
			
				for (int i = 0; i < result.Count; i++)
				{
					Data[i + focusIndex].data = result[i];
					ForceUpdateViewsHolderIfVisible(i + focusIndex);
				}
			}
			
			// Jumps back to the top only when a non-empty first page is loaded.
			if (focusIndex == 0 && count > 0)
			{
				ScrollTo(0);
			}
			
			_noDataGo.SetActive(count == 0);
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		/// <summary>
		/// Data is built before base.Awake so it is already present when the adapter starts.
		/// </summary>
		protected override void Awake() {
			Data = new SimpleDataHelper<TourResultModel>(this);
			base.Awake();
		}
	}
}
