/*
 * A paged, virtualized list of credit-grant rows. SetDisp resizes the row list to the server's
 * total count and fills one page's rows at the given start index. UpdateViewsHolder binds each row
 * as it scrolls into view and raises ViewLastIndex to the deepest index bound so far, which
 * listeners on onChangeLastIndex receive. Rows from pages not yet loaded exist with null data
 * until a later SetDisp fills them.
 */
namespace RALVEREL
{
    using System;
    using System.Collections.Generic;
    using Com.TheFallenGames.OSA.Core;
    using Com.TheFallenGames.OSA.CustomParams;
    using Com.TheFallenGames.OSA.DataHelpers;
    using UnityEngine;

    public class LobbyClubMemberDetailGrantCreditScroll : Com.TheFallenGames.OSA.Core.OSA<BaseParamsWithPrefab, LobbyClubMemberDetailGrantCreditScroll.GrantCreditViewsHolder>
    {
        public class GrantCreditModel
        {
            public int clubNo;
            public short timeZoneMinute;

            public ClubPackets._s_club_agent_grantcredit agent;
        }

        public class GrantCreditRow
        {
            public GrantCreditModel data;
        }

        public class GrantCreditViewsHolder : Com.TheFallenGames.OSA.Core.BaseItemViewsHolder
        {
            public void SetData(LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow helper)
            {
			    if (helper == null)
			    {
				    return;
			    }

                // The row's root object must carry a LobbyClubMemberDetailGrantCreditItem.
                // helper.data is passed on even when its page has not loaded and it is still null.
                this.root.GetComponent<LobbyClubMemberDetailGrantCreditItem>().SetDisp(helper.data);
            }
        }
        [SerializeField]
        private GameObject _noDataGo;

		/// <summary>
		/// Receives the new value each time the ViewLastIndex setter runs. SetDisp's direct reset
		/// does not fire it.
		/// </summary>
		public UnityEngine.Events.UnityAction<int> onChangeLastIndex;

		private int _viewLastIndex;

		public int GetPageCount()
		{
			// The count comes from the item prefab alone, not from how many rows Data holds.
			return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
		}

		protected override LobbyClubMemberDetailGrantCreditScroll.GrantCreditViewsHolder CreateViewsHolder(int itemIndex)
		{
			LobbyClubMemberDetailGrantCreditScroll.GrantCreditViewsHolder viewsHolderDerived = new LobbyClubMemberDetailGrantCreditScroll.GrantCreditViewsHolder();
			// Each holder is built from the configured prefab and placed under the scroll content
			// at the given item index.
			viewsHolderDerived.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
			return viewsHolderDerived;
		}

		public SimpleDataHelper<LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow> Data { get; private set; }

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

		protected override void UpdateViewsHolder(LobbyClubMemberDetailGrantCreditScroll.GrantCreditViewsHolder viewsHolder)
		{
			LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow model = Data[viewsHolder.ItemIndex];
			viewsHolder.SetData(model);
			// ViewLastIndex only grows, and each raise fires onChangeLastIndex.
			if (ViewLastIndex < viewsHolder.ItemIndex)
			{
				ViewLastIndex = viewsHolder.ItemIndex;
			}
		}

		protected override void Awake()
		{
			Data = new SimpleDataHelper<LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow>(this, true);
			base.Awake();
		}

		public void SetDisp(int totalCount, int pageNo, IList<LobbyClubMemberDetailGrantCreditScroll.GrantCreditModel> dataSpecial)
		{
			// Writing the field directly resets the index without firing onChangeLastIndex.
			_viewLastIndex = pageNo;
            
			if (totalCount == 0)
			{
				// A zero total removes every row, so no stale page data stays visible.
				Data.RemoveItems(0, Data.Count);
			}
			else
			{
				// The list is resized to totalCount, and rows from pages not yet loaded keep null
				// data.
				int count = Data.Count;
				if (count < totalCount)
				{
					List<LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow> list = new List<LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow>();
					for (int i = count; i < totalCount; i++)
					{
						list.Add(new LobbyClubMemberDetailGrantCreditScroll.GrantCreditRow());
					}
					Data.InsertItemsAtEnd(list);
				}
				else if (count > totalCount)
				{
					// Shrinking drops rows from the end. This keeps the indices of the rows that
					// remain, so later page offsets still line up.
					Data.RemoveItemsFromEnd(count - totalCount);
				}

				for (int j = 0; j < dataSpecial.Count; j++)
				{
					// A page's rows start at index pageNo. For example, pageNo 20 with 10 rows
					// fills 20–29. pageNo + dataSpecial.Count must not exceed totalCount.
					Data[j + pageNo].data = dataSpecial[j];
					// Only rows currently on screen are rebound. Off-screen rows pick up their new
					// data through UpdateViewsHolder when they scroll in.
					base.ForceUpdateViewsHolderIfVisible(j + pageNo);
				}
			}

			// Loading the first page jumps the view back to the top.
			if (pageNo == 0 && totalCount > 0)
			{
				ScrollTo(0, 0f, -1f);
			}

			// The empty-state marker shows only when totalCount is zero.
			_noDataGo.SetActive(totalCount == 0);
		}
	}
}
