/*
 * Drives a recycling OSA scroll list of real-time hand results, where a pool of ResultViewsHolder
 * rows is laid over a SimpleDataHelper of ResultItemModel entries. Callers push a window of
 * results through SetDisp or a ReplaceResultItems variant, which resizes the data list to the
 * total count, fills slots from startIndex and resets the views. When a row is bound and its
 * model's pending-size flag is set, the row enables its ContentSizeFitter and schedules a twin
 * pass so OSA measures its real height. The highest bound index is kept in ViewLastIndex and
 * reported through onChangeLastIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;


namespace RALVEREL
{
	public class InGameRealTimeResultScroll : Com.TheFallenGames.OSA.Core.OSA<Com.TheFallenGames.OSA.CustomParams.BaseParamsWithPrefab, InGameRealTimeResultScroll.ResultViewsHolder>
	{
		/// <summary>
		/// Per-row model: data is the result to draw, and the pending flag starts true so the first
		/// bind re-measures the row. Every setter-style method here writes, and every getter-style
		/// method reads, the one backing field behind HasPendingSizeChange.
		/// </summary>
		public class ResultItemModel
		{
			private bool _hasPendingSizeChange;
			public RealTimeResultData data;

			public bool HasPendingSizeChange
			{
				get
				{
					return _hasPendingSizeChange;
				}
				set
				{
					_hasPendingSizeChange = value;
				}
			}
			public void SetPendingFlag(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public bool GetPendingFlag()
			{
				return _hasPendingSizeChange;
			}
			public bool ReadPendingFlag()
			{
				return _hasPendingSizeChange;
			}
			public ResultItemModel()
			{
				HasPendingSizeChange = true;
			}
			public void WritePendingFlag(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public void StorePendingFlag(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public void UpdatePendingFlag(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public bool PeekPendingFlag()
			{
				return _hasPendingSizeChange;
			}
			public bool QueryPendingFlag()
			{
				return _hasPendingSizeChange;
			}
			public void ApplyPendingFlag(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public bool IsPendingFlagSet()
			{
				return _hasPendingSizeChange;
			}
			public bool HasPendingFlag()
			{
				return _hasPendingSizeChange;
			}
			public void AssignPendingState(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public void SetPendingState(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public void ChangePendingState(bool value)
			{
				_hasPendingSizeChange = value;
			}
			public void ReplacePendingState(bool value)
			{
				_hasPendingSizeChange = value;
			}
		}

		/// <summary>
		/// Plain container handed unchanged to InGameRealTimeResultGroup.SetDisp; the scroll itself
		/// reads none of its fields.
		/// </summary>
		public class RealTimeResultData
		{

			public int ClubNo;
			public long GcKey;
			public TableTypeId SiNo;
			public bool IsTour;
			public PokerMessages.P_RealTime_Result_Hnd Data;

			public int GsNo;

			public int TableNo;
		}

		/// <summary>
		/// The item prefab root must carry both an InGameRealTimeResultGroup and a
		/// ContentSizeFitter, because the bind methods and CollectViews fetch them from root.
		/// </summary>
		public class ResultViewsHolder : BaseItemViewsHolder
		{
			private ContentSizeFitter CSF;

			/// <summary>
			/// A null model is ignored; otherwise the root's InGameRealTimeResultGroup draws
			/// model.data. PushResultGroup, ApplyResultData and UpdateResultGroup behave the same,
			/// and UpdateResultGroup is the one this class calls.
			/// </summary>
			public void RefreshResultGroup(InGameRealTimeResultScroll.ResultItemModel model)
			{
				if (model == null)
				{
					return;
				}
				root.GetComponent<InGameRealTimeResultGroup>().SetDisp(model.data);
			}
			public void PushResultGroup(InGameRealTimeResultScroll.ResultItemModel model)
			{
				if (model == null)
				{
					return;
				}
				root.GetComponent<InGameRealTimeResultGroup>().SetDisp(model.data);
			}

			/// <summary>
			/// The fitter is enabled only between this call and UnmarkForRebuild, so it sizes the
			/// row to its content during a rebuild pass and stays off otherwise.
			/// </summary>
			public override void MarkForRebuild()
			{
				base.MarkForRebuild();
				if ((bool)CSF)
				{
					CSF.enabled = true;
				}
			}
			public void ApplyResultData(InGameRealTimeResultScroll.ResultItemModel model)
			{
				if (model == null)
				{
					return;
				}
				root.GetComponent<InGameRealTimeResultGroup>().SetDisp(model.data);
			}

			public override void UnmarkForRebuild()
			{
				if ((bool)CSF)
				{
					CSF.enabled = false;
				}
				base.UnmarkForRebuild();
			}

			public void UpdateResultGroup(InGameRealTimeResultScroll.ResultItemModel model)
			{
				if (model == null)
				{
					return;
				}
				root.GetComponent<InGameRealTimeResultGroup>().SetDisp(model.data);
			}

			public override void CollectViews()
			{
				base.CollectViews();
				CSF = root.GetComponent<ContentSizeFitter>();
				// Off by default; only MarkForRebuild turns it on.
				CSF.enabled = false;
			}
		}

        /// <summary>
        /// Shown only after an update whose totalCount is zero.
        /// </summary>
        [UnityEngine.SerializeField]
		private GameObject _noDataGo;

		/// <summary>
		/// Created in Awake; entry i is the model for OSA item index i.
		/// </summary>
		private SimpleDataHelper<ResultItemModel> _data;
		
        /// <summary>
        /// Same as the ViewLastIndex setter: stores the index and fires onChangeLastIndex.
        /// ChangeLastIndex is identical.
        /// </summary>
        public void SetLastIndex(int value)
		{
			_viewLastIndex = value;
			if (onChangeLastIndex != null)
			{
				onChangeLastIndex.Invoke(_viewLastIndex);
			}
		}
        public void ChangeLastIndex(int value)
		{
			_viewLastIndex = value;
			if (onChangeLastIndex != null)
			{
				onChangeLastIndex.Invoke(_viewLastIndex);
			}
		}
		
        public SimpleDataHelper<ResultItemModel> Data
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
        public UnityAction<int> onChangeLastIndex;

		private int _viewLastIndex;

		public int ViewLastIndex
		{
			get
			{
				return _viewLastIndex;
			}
			set
			{
				_viewLastIndex = value;
				if (onChangeLastIndex != null)
				{
					onChangeLastIndex.Invoke(_viewLastIndex);
				}
			}
		}
		/// <summary>
		/// On a reset every model is flagged again, so each row is re-measured the next time it is
		/// bound instead of keeping an earlier size.
		/// </summary>
		public override void ChangeItemsCount(Com.TheFallenGames.OSA.Core.ItemCountChangeMode changeMode, int itemsCount, int indexIfInsertingOrRemoving = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
		{
			if (changeMode == ItemCountChangeMode.RESET)
			{
				MarkAllPendingSizeChange();
			}
			base.ChangeItemsCount(changeMode, itemsCount, indexIfInsertingOrRemoving, contentPanelEndEdgeStationary, keepVelocity);
		}
        public SimpleDataHelper<ResultItemModel> GetDataHelper()
		{
			return _data;
		}
        public int GetViewLastIndex()
		{
			return _viewLastIndex;
		}
        /// <summary>
        /// ComputePageCount, ComputeItemPages, GetPageCount and CountPagesForPrefab all return
        /// NumberFormatting.CalcPageCount for the item prefab's GameObject, so they give the same
        /// value.
        /// </summary>
        public int ComputePageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
        public int ReadViewLastIndex()
		{
			return _viewLastIndex;
		}
        /// <summary>
        /// Resizes the list to totalCount, then writes items into slots starting at startIndex.
        /// Example: with 3 models, totalCount 5, startIndex 2 and 3 items, two empty models are
        /// appended and items land in slots 2, 3 and 4.
        /// </summary>
        public void ReplaceResultItems(int totalCount, int startIndex, IList<RealTimeResultData> items)
		{
			// Written to the field rather than the property, so no callback fires here;
			// UpdateViewsHolder raises it again as higher rows bind.
			_viewLastIndex = startIndex;
			if (totalCount == 0)
			{
				GetDataHelper().RemoveItems(0, GetDataHelper().Count, true);
			}
			else
			{
				int currentCount = Data.Count;
				if (currentCount < totalCount)
				{
					for (int i = currentCount; i < totalCount; i++)
					{
						Data.InsertOneAtEnd(new ResultItemModel());
					}
				}
				else if (currentCount > totalCount)
				{
					GetDataHelper().RemoveItemsFromEnd(currentCount - totalCount, true);
				}
				// startIndex plus items.Count must not exceed totalCount, or the indexer runs past
				// the list; slots outside the window keep old data, or null data in new models.
				for (int j = 0; j < items.Count; j++)
				{
					GetDataHelper()[j + startIndex].data = items[j];
				}
			}
			ResetItems(GetDataHelper().Count);
			// Only for the first window with at least two rows does it jump to item 1, using these
			// fixed ScrollTo arguments.
			if (startIndex == 0 && totalCount > 1)
			{
				ScrollTo(1, 478f, 183f);
			}
			_noDataGo.SetActive(totalCount == 0);
		}


		public int ComputeItemPages()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		protected override ResultViewsHolder CreateViewsHolder(int itemIndex)
		{
			ResultViewsHolder viewsHolder = new ResultViewsHolder();
			viewsHolder.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			return viewsHolder;
		}
		
        /// <summary>
        /// Same resize-and-fill steps as ReplaceResultItems, but it passes false to the removals
        /// and true as the last ResetItems argument.
        /// </summary>
        public void SetDisp(int totalCount, int startIndex, IList<RealTimeResultData> items)
		{
			_viewLastIndex = startIndex;
			if (totalCount == 0)
			{
				Data.RemoveItems(0, Data.Count, false);
			}
			else
			{
				int currentCount = Data.Count;
				if (currentCount < totalCount)
				{
					for (int i = currentCount; i < totalCount; i++)
					{
						Data.InsertOneAtEnd(new ResultItemModel());
					}
				}
				else if (currentCount > totalCount)
				{
					Data.RemoveItemsFromEnd(currentCount - totalCount, false);
				}
				for (int j = 0; j < items.Count; j++)
				{
					Data[j + startIndex].data = items[j];
				}
			}
			ResetItems(Data.Count, false, true);
			// Unlike the Replace variants, it scrolls to item 0 whenever the first window has any
			// rows.
			if (startIndex == 0 && totalCount > 0)
			{
				ScrollTo(0, 0f, -1f);
			}
			_noDataGo.SetActive(totalCount == 0);
		}
		
		/// <summary>
		/// Used before resets and viewport size changes so that every row's height is measured
		/// again.
		/// </summary>
		private void MarkAllPendingSizeChange()
		{
			foreach (ResultItemModel model in Data)
			{
				model.HasPendingSizeChange = true;
			}
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		protected override void Awake()
		{
			// Data is assigned before base.Awake, so it is already set when base startup code
			// runs.
			Data = new SimpleDataHelper<ResultItemModel>(this);
			base.Awake();
		}
		protected override void OnItemIndexChangedDueInsertOrRemove(ResultViewsHolder shiftedViewsHolder, int oldIndex, bool wasInsert, int removeOrInsertIndex)
		{
			base.OnItemIndexChangedDueInsertOrRemove(shiftedViewsHolder, oldIndex, wasInsert, removeOrInsertIndex);
			// A holder whose index moved after an insert or removal is rebound to the model now at
			// its index, and a twin pass is scheduled so its size is recomputed.
			shiftedViewsHolder.UpdateResultGroup(Data[shiftedViewsHolder.ItemIndex]);
			ScheduleComputeVisibilityTwinPass(true);
		}
        public int CountPagesForPrefab()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		protected override void RebuildLayoutDueToScrollViewSizeChange()
		{
			// A viewport size change can alter every row's height, so all models are flagged
			// before the base rebuild.
			MarkAllPendingSizeChange();
			base.RebuildLayoutDueToScrollViewSizeChange();
		}


		protected override void UpdateViewsHolder(ResultViewsHolder newOrRecycled)
		{
			newOrRecycled.UpdateResultGroup(Data[newOrRecycled.ItemIndex]);
			// While the model's flag is set, the fitter is enabled and a twin pass is scheduled,
			// so OSA reads the row's content-driven height.
			if (Data[newOrRecycled.ItemIndex].HasPendingSizeChange)
			{
				newOrRecycled.MarkForRebuild();
				ScheduleComputeVisibilityTwinPass(true);
			}
			// ViewLastIndex only grows as rows bind. Example: at 2, binding index 4 sets it to 4
			// and fires onChangeLastIndex(4), and a later bind of index 3 leaves it unchanged.
			if (ViewLastIndex < newOrRecycled.ItemIndex)
			{
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}

        /// <summary>
        /// Same fill steps as ReplaceResultItems, except that new models are appended with true,
        /// ResetItems gets true for both flags, and the jump to item 1 uses other fixed arguments.
        /// </summary>
        public void ReplaceResultItemsAnimated(int totalCount, int startIndex, IList<RealTimeResultData> items)
		{
			_viewLastIndex = startIndex;
			if (totalCount == 0)
			{
				GetDataHelper().RemoveItems(0, GetDataHelper().Count, false);
			}
			else
			{
				int currentCount = Data.Count;
				if (currentCount < totalCount)
				{
					for (int i = currentCount; i < totalCount; i++)
					{
						GetDataHelper().InsertOneAtEnd(new ResultItemModel(), true);
					}
				}
				else if (currentCount > totalCount)
				{
					Data.RemoveItemsFromEnd(currentCount - totalCount, false);
				}
				for (int j = 0; j < items.Count; j++)
				{
					GetDataHelper()[j + startIndex].data = items[j];
				}
			}
			ResetItems(GetDataHelper().Count, true, true);
			if (startIndex == 0 && totalCount > 1)
			{
				ScrollTo(1, 1925f, 1885f);
			}
			_noDataGo.SetActive(totalCount == 0);
		}
	}
}
