/*
 * Backs a recycling OSA scroll list of club applicants with a SimpleDataHelper of item models.
 * SetDisp or ApplyListData first resizes the list to the server's total count, padding it with
 * empty placeholder items. They then write one page of applicant models at the page's start index
 * and redraw only the rows on screen. UpdateViewsHolder binds each row as it scrolls into view and
 * raises ViewLastIndex to the highest bound index, firing onChangeLastIndex. The _noDataGo object
 * is shown only while the list is empty.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class LobbyClubMemberListApplicationScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberListApplicationScroll.ApplicantViewsHolder>
	{
		// Helper that simplifies data management
		public SimpleDataHelper<ApplicantItemModel> Data { get; private set; }

		[SerializeField]
		GameObject _noDataGo;

		/// <summary>
		/// Raised with the new value whenever the last index is set through the property or the
		/// SetLastIndexInternal, SetLastIndexFromView and UpdateLastIndex methods.
		/// </summary>
		public UnityAction<int> onChangeLastIndex;
		int _viewLastIndex;
		public int ViewLastIndex { 
			get => _viewLastIndex; 
			set {
				_viewLastIndex = value;
				onChangeLastIndex?.Invoke(_viewLastIndex);
			}
		}

		protected override void Awake()
		{
			Data = new SimpleDataHelper<ApplicantItemModel>(this, true);
			base.Awake();
		}

		public void SetDisp(int TotalItemCount, int lastIndex, IList<ClubApplicantModel> models)
		{
			// Writes the field rather than the property, so onChangeLastIndex is not raised for
			// the page being applied.
			_viewLastIndex = lastIndex;

			if (TotalItemCount == 0)
			{
				// With a zero total the models argument is ignored and every item is removed.
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				int currentCount = Data.Count;

				// Example: 10 items held and a total of 25 appends 15 empty placeholders; 30 held
				// and a total of 25 drops the last 5.
				if (currentCount < TotalItemCount)
				{
					List<ApplicantItemModel> list = new List<ApplicantItemModel>();
					for (int i = currentCount; i < TotalItemCount; i++)
					{
						list.Add(new ApplicantItemModel());
					}
					Data.InsertItemsAtEnd(list);
				}
				else if (currentCount > TotalItemCount)
				{
					Data.RemoveItemsFromEnd(currentCount - TotalItemCount);
				}

				// Models fill indices lastIndex to lastIndex + models.Count - 1, e.g. lastIndex 20
				// with 5 models fills 20–24; that range must lie below TotalItemCount or the
				// indexer throws.
				for (int i = 0; i < models.Count; i++)
				{
					Data[i + lastIndex].data = models[i];

					// Rows off screen are not touched here; they pick up the new data through
					// UpdateViewsHolder when scrolled into view.
					ForceUpdateViewsHolderIfVisible(i + lastIndex);
				}

			}

			// Only loading the first page of a non-empty list jumps the view back to the top.
			if (lastIndex == 0 && 0 < TotalItemCount)
			{
				ScrollTo(0, 0f, -1f);
			}

			_noDataGo.SetActive(TotalItemCount == 0);
		}

		/// <summary>
		/// Removes item i and shows the empty-state object once nothing is left.
		/// </summary>
		public void RemoveOneData(int i)
        {
			Data.RemoveOne(i);
			_noDataGo.SetActive(Data.Count == 0);
		}

		/// <summary>
		/// Same as RemoveOneData, except it passes true as the second argument of RemoveOne.
		/// </summary>
		public void RemoveDataAt(int i)
		{
			GetDataHelper().RemoveOne(i, true);
			_noDataGo.SetActive(Data.Count == 0);
		}

		/// <summary>
		/// Follows the same steps as SetDisp; the only difference is the true passed to
		/// RemoveItemsFromEnd when shrinking.
		/// </summary>
		public void ApplyListData(int TotalItemCount, int lastIndex, IList<ClubApplicantModel> models)
        {
			_viewLastIndex = lastIndex;

			if (TotalItemCount == 0)
			{
				GetDataHelper().RemoveItems(0, GetDataHelper().Count);
			}
			else
			{
				int currentCount = GetDataHelper().Count;

				if (currentCount < TotalItemCount)
				{
					List<ApplicantItemModel> list = new List<ApplicantItemModel>();
					for (int i = currentCount; i < TotalItemCount; i++)
					{
						list.Add(new ApplicantItemModel());
					}
					Data.InsertItemsAtEnd(list);
				}
				else if (currentCount > TotalItemCount)
				{
					Data.RemoveItemsFromEnd(currentCount - TotalItemCount, true);
				}

				for (int i = 0; i < models.Count; i++)
				{
					Data[i + lastIndex].data = models[i];

					ForceUpdateViewsHolderIfVisible(i + lastIndex);
				}

			}

			if (lastIndex == 0 && 0 < TotalItemCount)
			{
				ScrollTo(0, 0f, -1f);
			}

			_noDataGo.SetActive(TotalItemCount == 0);
		}

		public int GetPageCount()
        {
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		public SimpleDataHelper<ApplicantItemModel> GetDataHelper()
		{
			return Data;
		}

		/// <summary>
		/// These three setters do the same as the ViewLastIndex setter: store the value and notify
		/// listeners, even if the value has not changed.
		/// </summary>
		public void SetLastIndexInternal(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		public void SetLastIndexFromView(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		public void UpdateLastIndex(int value)
		{
			_viewLastIndex = value;
			onChangeLastIndex?.Invoke(_viewLastIndex);
		}

		/// <summary>
		/// These four getters all return the same field as ViewLastIndex.
		/// </summary>
		public int GetViewLastIndex()
		{
			return _viewLastIndex;
		}

		public int GetLastIndex()
		{
			return _viewLastIndex;
		}

		public int GetLastViewIndex()
		{
			return _viewLastIndex;
		}

		public int ReadViewLastIndex()
		{
			return _viewLastIndex;
		}

		#region OSA implementation

		protected override ApplicantViewsHolder CreateViewsHolder(int itemIndex)
		{
			var instance = new ApplicantViewsHolder();
			instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

			return instance;
		}

		protected override void UpdateViewsHolder(ApplicantViewsHolder newOrRecycled)
		{
			// A placeholder item whose page has not arrived yet is passed through with its data
			// still null.
			newOrRecycled.UpdateViews(Data[newOrRecycled.ItemIndex]);

			// The index only grows here and goes through the property, so listeners fire once per
			// newly reached row; e.g. at 19, binding row 20 sets it to 20 and invokes
			// onChangeLastIndex(20).
			if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
				ViewLastIndex = newOrRecycled.ItemIndex;
			}
		}

		#endregion

		#region data types

		public class ClubApplicantModel
		{
			public int clubNo;
			/// <summary>
			/// Pairs the club number with the applicant record received for that club.
			/// </summary>
			public ClubPackets._s_club_applicants data;
		}

		public class ApplicantItemModel
		{
			/// <summary>
			/// Stays null for placeholder items until a page of models is written into them.
			/// </summary>
			public ClubApplicantModel data;
		}

		public class ApplicantViewsHolder : BaseItemViewsHolder
		{
			public void UpdateViews(ApplicantItemModel model)
			{
				// Only a null item model is skipped; a model whose data is null is still handed to
				// the row component.
				if (null == model) return;

				(root.GetComponent<LobbyClubMemberListApplicationItem>()).SetDisp(model.data);
			}

			/// <summary>
			/// Every method from here to the end of the class simply forwards to UpdateViews.
			/// </summary>
			public void BindApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void BindApplicantCell(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void ShowApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void RenderApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void PopulateApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void FillApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void SetApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void UpdateApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void ApplyApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void DisplayApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void LoadApplicantRow(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void ShowApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void RefreshApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void BindApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void FillApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void PopulateApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void RenderApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}

			public void UpdateApplicantDetails(ApplicantItemModel model)
			{
				UpdateViews(model);
			}
		}

		#endregion
	}
}
