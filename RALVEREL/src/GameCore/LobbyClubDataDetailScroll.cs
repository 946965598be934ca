/*
 * Drives a recycled OSA scroll list of club records. ApplyItems and SetDisp resize Data to a total
 * item count, fill new slots with empty models, then write a page of records starting at a given
 * index and refresh the rows that are visible. OSA calls CreateViewsHolder and UpdateViewsHolder
 * as rows come into view; each update passes the row's record to the Item component on the row's
 * root and may raise ViewLastIndex, whose setter fires onChangeLastIndex. The _noDataGo object is
 * shown only when the total count is zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine.Events;
using DG.Tweening;

namespace RALVEREL
{
	/// <summary>
	/// OSA高速スクロールリストの最もベーシックな実装
	/// The simplest and most concise implementation of an OSA
	/// </summary>
	public class LobbyClubDataDetailScroll : OSA<BaseParamsWithPrefab, LobbyClubDataDetailScroll.ItemViewsHolder>
	{
		/// <summary>
		/// Must be assigned, since ApplyItems and SetDisp call SetActive on it on every call.
		/// </summary>
		[SerializeField]
		GameObject _noDataGo;

		public class ClubRecord
		{
			public int clubNo;
			public long orderFieldValue;
			public long winnings;
			public string orderField;
			public string autoRegisterTourName;
			public bool isTicket;

			public PokerPackets2.P_User_Data_A UserInfo;
		}

		// 表示データ
		public class ItemModel
		{
			/// <summary>
			/// Stays null for placeholder slots until a page writes a record at that index, so
			/// Item.SetDisp can receive null.
			/// </summary>
			public ClubRecord data;
		}

		/// <summary>
		/// Created in Awake with this adapter, so it is null until the component wakes.
		/// </summary>
		public SimpleDataHelper<ItemModel> Data { get; private set; }
		/// <summary>
		/// Fired only through the ViewLastIndex setter; ApplyItems and SetDisp write the backing
		/// field directly and do not fire it.
		/// </summary>
		public UnityAction<int> onChangeLastIndex;

		int _viewLastIndex = 0;
		public int ViewLastIndex { 
			get => _viewLastIndex;
			set{
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke( _viewLastIndex );
			}
		}

		/// <summary>
		/// This and the next two getters return the same live Data instance, not a copy.
		/// </summary>
		public SimpleDataHelper<ItemModel> GetDataHelper(){
			return Data;
		}

		public SimpleDataHelper<ItemModel> GetItemDataHelper(){
			return Data;
		}

		public SimpleDataHelper<ItemModel> GetDataHelperCopy(){
			return Data;
		}

		/// <summary>
		/// This and the next two methods give the same result, computed from the item prefab.
		/// </summary>
		public int GetPageCount(){
			return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
		}

		public int CalculatePageCount(){
			return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
		}

		public int CountPages(){
			return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
		}

		/// <summary>
		/// Resizing example: Data.Count 10 and gamecount 25 give delta -15, and the loop adds 15
		/// empty models; gamecount 4 gives delta 6, and 6 models are removed from the end.
		/// viewIndex + models.Count must not exceed gamecount, or the write loop indexes past Data.
		/// </summary>
		public void ApplyItems(int gamecount, int viewIndex, IList<ClubRecord> models)
		{
			// Resets the furthest-shown index to the page start without notifying listeners; later
			// row updates raise it again.
			_viewLastIndex = viewIndex;
			if (gamecount == 0)
			{
				// With a zero count, every model is cleared and models is not read.
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				// Adapt list count to the number of events
				var delta = Data.Count - gamecount;
				if (delta < 0) // add new items
				{
					var newItems = new List<ItemModel>();
					// Runs -delta times, for example 15 times when delta is -15.
					for (int i = delta; i < 0; ++i)
					{
						var data = new ItemModel();
						newItems.Add(data);
					}
					Data.InsertItemsAtEnd(newItems);
				}
				else if (delta > 0) // remove extra items from the end
				{
					Data.RemoveItemsFromEnd(delta);
				}

				for (int i = 0; i < models.Count; i += 1)
				{
					Data[i + viewIndex].data = models[i];
					// Rows outside the viewport are not redrawn here; they pick up the new record
					// in UpdateViewsHolder when scrolled into view.
					ForceUpdateViewsHolderIfVisible(i + viewIndex);
				}
			}

			if (viewIndex == 0 && gamecount > 0)
			{
				// Only on the first page; ApplyItems scrolls to item index 1 with these arguments,
				// while SetDisp scrolls to index 0.
				ScrollTo(1, 48f,676f);
			}

			_noDataGo.SetActive(gamecount == 0);
		}

		/// <summary>
		/// Same steps as ApplyItems; only the scroll call for the first page differs.
		/// </summary>
		public void SetDisp(int gamecount, int viewIndex, IList<ClubRecord> models)
		{
			_viewLastIndex = viewIndex;
			if (gamecount == 0)
			{
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				// Adapt list count to the number of events
				var delta = Data.Count - gamecount;
				if (delta < 0) // add new items
				{
					var newItems = new List<ItemModel>();
					for (int i = delta; i < 0; ++i)
					{
						var data = new ItemModel();
						newItems.Add(data);
					}
					Data.InsertItemsAtEnd(newItems);
				}
				else if (delta > 0) // remove extra items from the end
				{
					Data.RemoveItemsFromEnd(delta);
				}

				for ( int i=0 ; i<models.Count ; i++ )
				{
					Data[i + viewIndex].data = models[i];
					ForceUpdateViewsHolderIfVisible(i + viewIndex);
				}
			}

			if (viewIndex == 0 && gamecount > 0)
			{
				ScrollTo(0, 0f, -1f);
			}

			_noDataGo.SetActive(gamecount == 0);
		}

		protected override void Awake()
		{
			Data = new SimpleDataHelper<ItemModel>(this);

			base.Awake();

		}

		#region Framework implementations

		/// <summary>
		/// Builds a row from the item prefab under the content transform.
		/// </summary>
		protected override ItemViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new ItemViewsHolder();

			instance.Init( _Params.ItemPrefab, _Params.Content, itemIndex, true );

			return instance;
		}

		protected override void UpdateViewsHolder(ItemViewsHolder newOrRecycled)
		{
			// Rows are recycled, so each update rebinds from Data by the row's current index.
			newOrRecycled.Disp( Data[newOrRecycled.ItemIndex]);

			// Only raises the value: showing rows 0 to 7 gives 7, scrolling to row 12 sets 12 and
			// fires onChangeLastIndex, and scrolling back to row 3 leaves 12.
			if( ViewLastIndex < newOrRecycled.ItemIndex ){
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}

		#endregion

		/// <summary>
		/// Each public method here does the same thing: skip a null model, otherwise pass its
		/// record to the Item component on root. Root must carry a concrete Item component.
		/// UpdateViewsHolder uses only Disp.
		/// </summary>
		public class ItemViewsHolder : BaseItemViewsHolder
		{
			public void BindItemToRoot( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void RefreshItemView( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void ApplyItemDisplay( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void UpdateItemDisplay( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void RenderItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void PaintItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void DisplayItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void ShowItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void PresentItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void SetItemView( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void Disp( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void FillItemView( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void ConfigureItem( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}

			public void ApplyItemData( LobbyClubDataDetailScroll.ItemModel m ){
				if( null == m ){
					return;
				}

				root.GetComponent<LobbyClubDataDetailScroll.Item>().SetDisp( m.data );
			}
		}

		/// <summary>
		/// Implemented by the component on the row prefab; it must handle a null record for
		/// placeholder slots.
		/// </summary>
		public abstract class Item:MonoBehaviour{
			public abstract void SetDisp( LobbyClubDataDetailScroll.ClubRecord ggrid );
		}

	}

} // end of namespace
