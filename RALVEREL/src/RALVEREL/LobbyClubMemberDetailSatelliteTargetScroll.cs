/*
 * Keeps a list of club-game rows in a recycling scroll view, backed by a SimpleDataHelper created
 * in Awake. SetItemsAndScroll, ReplaceItems and SetDisp share one flow. Each resizes the helper to
 * a total count, writes one page of received items into it at startIndex, rebuilds the views with
 * ResetItems and toggles an empty-state object. They differ only in the arguments they pass to
 * RemoveItemsFromEnd, ResetItems and ScrollTo. As rows are bound, UpdateViewsHolder raises the
 * highest bound index and reports it through onChangeLastIndex.
 */
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubMemberDetailSatelliteTargetScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberDetailSatelliteTargetScroll.ClubGameViewsHolder>
	{
		[SerializeField]
		private GameObject _noDataGo;

		/// <summary>
		/// Backing store for the rows; Data and GetDataHelper() both return this same instance.
		/// </summary>
		SimpleDataHelper<ClubGameModel> buq;


		/// <summary>
		/// Raised by the ViewLastIndex setter, OnViewLastIndexSet, SetLastIndexNotify and
		/// UpdateLastIndex; the three populate methods assign _viewLastIndex directly and do not
		/// raise it.
		/// </summary>
		public UnityAction<int> onChangeLastIndex;

		/// <summary>
		/// Reset to startIndex by each populate call, then only raised by UpdateViewsHolder.
		/// </summary>
		int _viewLastIndex = 0;

		public void OnViewLastIndexSet(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		public int GetPageCount()
		{
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}
		public SimpleDataHelper<ClubGameModel> GetDataHelper()
		{
			return buq;
		}

		public void SetLastIndexNotify(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		/// <summary>
		/// count is the full list length and items is one page of it placed at startIndex, so
		/// startIndex + items.Count must not exceed count. Example: count 30, startIndex 20 and 10
		/// items fill slots 20 to 29, while slots 0 to 19 keep the models they already held.
		/// </summary>
		public void SetItemsAndScroll(int count, int startIndex, IList<ClubGameItem> items)
		{
			_viewLastIndex = startIndex;

			if (count == 0)
			{
				Data.RemoveItems(0, GetDataHelper().Count);
			}
			else
			{

				var currentCount = Data.Count;
				// Grow with blank models or trim from the end so the helper holds exactly count
				// entries; blank models have null data, so UpdateViews skips binding them.
				if (currentCount < count)
				{
					for (int i = currentCount; i < count; i++)
					{
						GetDataHelper().InsertOneAtEnd(new ClubGameModel());
					}
				}
				else if (currentCount > count)
				{
					GetDataHelper().RemoveItemsFromEnd(currentCount - count);
				}

				for (int i = 0; i < items.Count; i++)
				{
					Data[i + startIndex].data = items[i];
				}
			}

			// Rebinding the visible rows here runs UpdateViewsHolder, which can raise
			// ViewLastIndex above startIndex.
			ResetItems(Data.Count);

			// Only the first page scrolls to item 0; later pages keep the current position.
			if (startIndex == 0 && count > 0)
				ScrollTo(0, 0f, -1f);

			_noDataGo.SetActive(count == 0);
		}
		public SimpleDataHelper<ClubGameModel> Data
		{
			get { return buq; }
			private set { buq = value; }
		}
		public void ReplaceItems(int count, int startIndex, IList<ClubGameItem> items)
		{
			_viewLastIndex = startIndex;

			if (count == 0)
			{
				GetDataHelper().RemoveItems(0, GetDataHelper().Count);
			}
			else
			{

				var currentCount = GetDataHelper().Count;
				if (currentCount < count)
				{
					for (int i = currentCount; i < count; i++)
					{
						GetDataHelper().InsertOneAtEnd(new ClubGameModel());
					}
				}
				else if (currentCount > count)
				{
					Data.RemoveItemsFromEnd(currentCount - count, true);
				}

				for (int i = 0; i < items.Count; i++)
				{
					Data[i + startIndex].data = items[i];
				}
			}

			ResetItems(Data.Count, true, true);

			if (startIndex == 0 && count > 0)
				ScrollTo(1, 178f, 955f);

			_noDataGo.SetActive(count == 0);
		}

		public void SetDisp(int count, int startIndex, IList<ClubGameItem> items)
		{
			_viewLastIndex = startIndex;

			if (count == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{

				var currentCount = Data.Count;
				if (currentCount < count)
				{
					for (int i = currentCount; i < count; i++)
					{
						Data.InsertOneAtEnd(new ClubGameModel());
					}
				}
				else if (currentCount > count)
				{
					Data.RemoveItemsFromEnd(currentCount - count);
				}

				for (int i = 0; i < items.Count; i++)
				{
					Data[i + startIndex].data = items[i];
				}
			}

			ResetItems(Data.Count, false, true);

			if (startIndex == 0 && count > 0)
				ScrollTo(0, 0f, -1f);

			_noDataGo.SetActive(count == 0);
		}

		#region OSA implementation

		/// <summary>
		/// Raises ViewLastIndex only when this row lies past it. For example, with ViewLastIndex 9,
		/// binding row 12 sets 12 and notifies listeners, while rebinding row 5 changes nothing.
		/// </summary>
		protected override void UpdateViewsHolder(ClubGameViewsHolder newOrRecycled)
		{
			ClubGameModel model = Data[newOrRecycled.ItemIndex];
			newOrRecycled.UpdateViews(model);

			if (ViewLastIndex < newOrRecycled.ItemIndex)
				ViewLastIndex = newOrRecycled.ItemIndex;
		}
		public void UpdateLastIndex(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		public int GetViewLastIndex()
		{
			return _viewLastIndex;
		}

		protected override ClubGameViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new ClubGameViewsHolder();

			// We are responsible for initializing views holder's views
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			return instance;
		}

		public int ViewLastIndex
		{
			get
			{
				return _viewLastIndex;
			}
			set
			{
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		#endregion

		protected override void Awake()
		{
			// The helper is assigned before base.Awake() so it already exists when the base
			// adapter's own startup runs.
			Data = new SimpleDataHelper<ClubGameModel>(this, true);
			base.Awake();
		}

		public class ClubGameItem
		{
			public int clubNo;
			public ClubPackets._s_club_game_data data;
			public Action<ClubPackets._s_club_game_data> onSelect;
		}

		public class ClubGameModel
		{
			public ClubGameItem data;
		}

		public class ClubGameViewsHolder : BaseItemViewsHolder
		{
			public void BindClubGame(ClubGameModel model)
			{
				ItemClickHandler handler = new ItemClickHandler();
				handler.model = model;

				if (handler.model == null || handler.model.data == null)
					return;

				var item = root.GetComponent<Lobby_Club_Game_List_Item>();
				item.SetDisp(handler.model.data.clubNo, handler.model.data.data);
				item.GetComponent<Button>().onClick.AddListener(handler.OnItemClicked);
			}

			public void RebindClubGame(ClubGameModel model)
			{
				ItemClickHandler handler = new ItemClickHandler();
				handler.model = model;

				if (handler.model == null || handler.model.data == null)
					return;

				var item = root.GetComponent<Lobby_Club_Game_List_Item>();
				item.SetDisp(handler.model.data.clubNo, handler.model.data.data);
				item.GetComponent<Button>().onClick.AddListener(handler.OnItemClicked);
			}

			/// <summary>
			/// Existing click listeners are removed before adding the new one, so a recycled row
			/// calls only its current model's handler. A null model or null item returns early and
			/// leaves the row's previous text and listener in place.
			/// </summary>
			public void UpdateViews(ClubGameModel model)
			{
				ItemClickHandler handler = new ItemClickHandler();
				handler.model = model;

				if (handler.model == null || handler.model.data == null)
					return;

				var item = root.GetComponent<Lobby_Club_Game_List_Item>();
				item.SetDisp(handler.model.data.clubNo, handler.model.data.data);
				item.GetComponent<Button>().onClick.RemoveAllListeners();
				item.GetComponent<Button>().onClick.AddListener(handler.OnItemClicked);
			}

			public void RebindClubGameData(ClubGameModel model)
			{
				ItemClickHandler handler = new ItemClickHandler();
				handler.model = model;

				if (handler.model == null || handler.model.data == null)
					return;

				var item = root.GetComponent<Lobby_Club_Game_List_Item>();
				item.SetDisp(handler.model.data.clubNo, handler.model.data.data);
				item.GetComponent<Button>().onClick.AddListener(handler.OnItemClicked);
			}

			/// <summary>
			/// Holds the model bound at that time; the click reads model.data and passes its packet
			/// data to onSelect.
			/// </summary>
			private sealed class ItemClickHandler
			{
				public ClubGameModel model;

				internal void OnItemClicked()
				{
					model.data.onSelect(model.data.data);
				}
			}
		}
	}
}
