/*
 * Feeds pages of hand history entries into a recycling OSA scroll list. SetDisp resizes the item
 * list to the full listCount, then writes the received page into the slots that start at lastIndex
 * and refreshes any of those rows that are visible. A first page (lastIndex 0) also scrolls back
 * to the top. As rows are bound, UpdateViewsHolder raises ViewLastIndex to the highest item index
 * shown so far and reports it through onChangeLastIndex.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using static ClubPackets;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyProfileHandHistoryScroll : OSA<BaseParamsWithPrefab, LobbyProfileHandHistoryScroll.HandHistoryViewsHolder>
	{
		public class HandHistoryEntry
		{
			public int clubNo;
			public P_Hnd_Hst_Game game;
			public short timeZoneMinute;
		}

		public class HandHistoryItem
		{
			public HandHistoryEntry data;
		}

		public class HandHistoryViewsHolder : BaseItemViewsHolder
		{
			public void SetDisp(HandHistoryItem model)
			{
				if (model == null)
					return;

				// The Item component on the row root draws the entry; slots that were added but
				// not yet filled pass null data.
				root.GetComponent<Item>().SetDisp(model.data);
			}
		}

		public abstract class Item : MonoBehaviour
		{
			public abstract void SetDisp(HandHistoryEntry data);
		}

		[SerializeField] private GameObject _noDataGo;

		private SimpleDataHelper<HandHistoryItem> _Data;

		public SimpleDataHelper<HandHistoryItem> Data
		{
			get {
				return _Data;
			}
			private set {
				_Data = value;
			}
		}

		public UnityAction<int> onChangeLastIndex;

		private int _viewLastIndex;

		public int ViewLastIndex
		{
			get {
				return _viewLastIndex;
			}
			set {
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		public void SetDisp(int listCount, int lastIndex, IList<HandHistoryEntry> list)
		{
			// This writes the backing field, so onChangeLastIndex is not raised for the value the
			// caller supplied.
			_viewLastIndex = lastIndex;

			if (listCount == 0)
			{
				_Data.RemoveItems(0, _Data.Count, false);
			}
			else
			{
				var count = _Data.Count;
				if (count < listCount)
				{
					var newData = new List<HandHistoryItem>();
					for (int i = count; i < listCount; i++)
					{
						newData.Add(new HandHistoryItem());
					}

					_Data.InsertItemsAtEnd(newData, false);
				}
				else if (count > listCount)
				{
					_Data.RemoveItemsFromEnd(count - listCount, false);
				}

				// Page entries fill the slots from lastIndex on: with lastIndex 20 and 10 entries,
				// slots 20 to 29 are filled, so lastIndex + list.Count must not exceed listCount.
				for (int i = 0; i < list.Count; i++)
				{
					_Data[i + lastIndex].data = list[i];
					ForceUpdateViewsHolderIfVisible(i + lastIndex);
				}
			}

			if (lastIndex == 0  && listCount > 0) 
			{
				ScrollTo(0, 0, -1);
			}

			_noDataGo.SetActive(listCount == 0);
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		protected override void Awake()
		{
			// The helper is created before base.Awake so it exists when the base initialization
			// runs.
			_Data = new SimpleDataHelper<HandHistoryItem>(this, true);
			base.Awake();
		}

		protected override HandHistoryViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new HandHistoryViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true);

			return instance;
		}

		protected override void UpdateViewsHolder(HandHistoryViewsHolder viewsHolder)
		{
			viewsHolder.SetDisp(_Data[viewsHolder.ItemIndex]);
			// The index only grows, so scrolling back up never lowers it, and each raise fires
			// onChangeLastIndex.
			if(ViewLastIndex < viewsHolder.ItemIndex)
			{
				ViewLastIndex = viewsHolder.ItemIndex;
			}
		}
	}
}
