using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using Com.TheFallenGames.OSA.Util;
using Loxodon.Framework.Contexts;
using Loxodon.Log;
using UnityEngine;

namespace RALVEREL  {
	public class LobbyClubAdminGameDataScroll : OSA<BaseParamsWithPrefab, LobbyClubAdminGameDataScroll.GameDataViewsHolder> {

		#region Scroll Data 
		public class ClubGameRecord {
			public int								clubNo;
			public ClubPackets.P_Admin_Game_Info	game;
			public short							timeZoneMinute;

		}

		#endregion

		//Helper that stores the data and deals with the adapter pattern
		public SimpleDataHelper<ScrollItemModel> Data { get; private set; }
	
		[SerializeField]
		GameObject				_noDataGo;

		public class ScrollItemModel {
			public ClubGameRecord data;
		}

		protected override void Awake() {
			// Initialize the helper
			Data = new SimpleDataHelper<ScrollItemModel>(this);

			// Call base.Awake() only after initializing the helper, so that OnScrollviewInited can use it, in case
			// UseInitialDataAutomatically is true
			base.Awake();
		}

		public int GetPageCount() {
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		#region OSA implementation

		/// <summary>
		/// Base method. Creates and configures a new <see cref="GameDataViewsHolder"/>
		/// </summary>
		protected override GameDataViewsHolder CreateViewsHolder(int itemIndex) {
			var instance = new GameDataViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

			return instance;
		}

		/// <summary>
		/// Reuse. Updates an existing views holder. This is called only for the visible items, and may be called multiple times for the same
		/// item, but guaranteed with different views holders (see <see cref="CreateViewsHolder(int)"/>).
		/// </summary>
		protected override void UpdateViewsHolder(GameDataViewsHolder newOrRecycled) {
			ScrollItemModel model = Data[newOrRecycled.ItemIndex];
			newOrRecycled.UpdateData(model);
			// Rows are reported only when they go past the furthest one already shown, so
			// scrolling back up raises no event.
			if (ViewLastIndex < newOrRecycled.ItemIndex)
				ViewLastIndex = newOrRecycled.ItemIndex;

		}

		#endregion

		public int ViewLastIndex {
			get => _viewLastIndex;
			set {
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		public UnityEngine.Events.UnityAction<int> onChangeLastIndex;

		private int _viewLastIndex;

		#region Control
		public class GameDataViewsHolder : BaseItemViewsHolder {
			public void UpdateData(ScrollItemModel model) {
				// Padded rows have a model whose data is still null until a later call fills them,
				// and that null record is passed to SetDisp on the item.
				if (null == model)
					return;
				root.GetComponent<LobbyClubAdminGameDataItem>().SetDisp(model.data);
			}
		}


		public void SetDisp(int listCount, int startIndex, IList<ClubGameRecord> list) {
			// Setting the backing field skips onChangeLastIndex, so a refill starts tracking from
			// startIndex without raising the event; later row updates raise it only when they pass
			// this value.
			_viewLastIndex = startIndex;
			if (listCount == 0) {
				Data.RemoveItems(0, Data.Count);
			}
			else {
				int oldListCount = Data.Count;
				// Rows are padded with empty models so the list reaches listCount before any
				// record is written; for example, 3 existing rows and listCount 10 add 7.
				if (oldListCount < listCount) {
					var appendData = new List<ScrollItemModel>();
					for (int i = oldListCount; i < listCount; i++)
						appendData.Add(new ScrollItemModel());
					Data.InsertItemsAtEnd(appendData);
				}
				else if (oldListCount > listCount) {
					Data.RemoveItemsFromEnd(oldListCount - listCount);
				}


				// list fills a window starting at startIndex; startIndex + list.Count must not
				// exceed listCount, or the indexer goes out of range. Rows outside the window keep
				// their previous record or stay null.
				for (int i = 0; i < list.Count; ++i) {
					Data[i + startIndex].data = list[i];
					this.ForceUpdateViewsHolderIfVisible(i + startIndex);
				}
			}

			// Only a refill from the first row resets the scroll position; filling later windows
			// leaves the user where they are.
			if (startIndex == 0 && listCount > 0) {
				ScrollTo(0, 0);
			}

			_noDataGo.SetActive(listCount == 0);
			return;
		}
		#endregion
	}
}
