/*
 * Drives a recycled scroll list of prize rows, each holding up to five knockout user records.
 * SetDisp resizes Data to the total count, fills one page of rows starting at startIndex, rebuilds
 * the views and shows the empty-state object when there are no rows. As rows come into view,
 * UpdateViewsHolder raises ViewLastIndex, whose setter notifies onChangeLastIndex so a listener
 * can react to how far the list has been shown.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using Messages = PokerMessages;
using UnityEngine;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine.Events;


namespace RALVEREL
{
	public class TournamentPrizePlayerScroll : OSA<BaseParamsWithPrefab, TournamentPrizePlayerScroll.PrizePlayerViewsHolder>
	{
		#region 편집기 연결
		[SerializeField] GameObject _noDataGo = null;
		#endregion

		public class PrizeItemModel { public PrizeRowData data; }
		public class PrizeRowData { public Messages.P_TG_Knock_Out_User_Data[] data = new Messages.P_TG_Knock_Out_User_Data[5]; }

		public SimpleDataHelper<PrizeItemModel> Data
		{
			get; private set;
		}

		public UnityAction<int> onChangeLastIndex;

		int _viewLastIndex;
		public int ViewLastIndex
		{
			get { return _viewLastIndex; }
			set
			{
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		public int GetPageCount()
		{
			GameObject prefab = _Params.ItemPrefab.gameObject;
			return NumberFormatting.CalcPageCount(prefab);
		}

		public void SetDisp(int totalCount, int startIndex, IList<PrizeRowData> items)
		{
			// Sets the field rather than the property, so resetting the index here does not fire
			// onChangeLastIndex.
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
						PrizeItemModel item = new PrizeItemModel();
						Data.InsertOneAtEnd(item);
					}
				}
				else if (currentCount > totalCount)
				{
					Data.RemoveItemsFromEnd(currentCount - totalCount, false);
				}

				// Only rows from startIndex to startIndex + items.Count - 1 are replaced; for
				// example, startIndex 10 with 5 items fills rows 10 to 14 and leaves the other
				// rows as they were.
				for (int i = 0; i < items.Count; i++)
				{
					Data[i + startIndex].data = items[i];
				}
			}
			ResetItems(Data.Count, false, true);
			if (startIndex == 0 && totalCount > 0)
			{
				// Only a first page with rows scrolls back to the top, so later pages keep the
				// current position.
				ScrollTo(0, 0, -1);
			}
			_noDataGo.SetActive(totalCount == 0);
		}

		protected override void Awake()
		{
			Data = new SimpleDataHelper<PrizeItemModel>(this, true);
			base.Awake();
		}

		protected override PrizePlayerViewsHolder CreateViewsHolder(int itemIndex)
		{
			PrizePlayerViewsHolder holder = new PrizePlayerViewsHolder();

			holder.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

			return holder;
		}

		protected override void UpdateViewsHolder(PrizePlayerViewsHolder holder)
		{
			holder.UpdateView(Data[holder.ItemIndex]);
			// ViewLastIndex only grows here, so it tracks the furthest row shown since the last
			// SetDisp.
			if (ViewLastIndex < holder.ItemIndex)
			{
				ViewLastIndex = holder.ItemIndex;
			}
		}

		public class PrizePlayerViewsHolder : BaseItemViewsHolder
		{
			public void UpdateView(PrizeItemModel data)
			{
				if (data == null)
				{
					return;
				}
				root.GetComponent<TournamentPrizePlayerItem>().SetDisp(data.data);
			}
		}
	}
}
