/*
 * Shows a paged list of union applicant clubs in an OSA recycling scroll view. A caller pushes one
 * page at a time through SetDisp or ReplaceItems, giving the total count, the page's start index
 * and the page's items. The list is resized to the total with empty placeholder items, and only
 * the page's slots are filled and redrawn. As OSA binds a row, UpdateViewsHolder hands its item to
 * the row's LobbyClubUnionApplicantsItem component and raises the highest index shown through
 * onChangeLastIndex. An extra GameObject is shown only when the total is zero.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubUnionApplicantsScroll : OSA<BaseParamsWithPrefab, LobbyClubUnionApplicantsScroll.ApplicantViewsHolder>
    {
        /// <summary>
        /// Made active only when the last SetDisp or ReplaceItems call had a total count of zero,
        /// and hidden otherwise.
        /// </summary>
        [SerializeField] private GameObject _noDataGo;

        /// <summary>
        /// Holds one applicant record. It stays null in placeholder rows until the page covering
        /// that index arrives.
        /// </summary>
        public class ApplicantData
        {
            public int clubNo;
            public ClubPackets.P_Union_Applicant_Club data;
        }

        public class ApplicantItem
        {
            public ApplicantData data;
        }

        /// <summary>
        /// Row holder. Each public method here does the same thing: a null item is ignored, and
        /// otherwise the item's ApplicantData is passed to the LobbyClubUnionApplicantsItem
        /// component on the row root. The component is looked up again on every call.
        /// </summary>
        public class ApplicantViewsHolder : BaseItemViewsHolder
        {
            public void ShowApplicantDetails(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void BindApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void RenderApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void RefreshApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void BindApplicantItem(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void FillApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void ShowApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void ApplyApplicantState(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            /// <summary>
            /// This is the variant the scroll view calls when it binds a row.
            /// </summary>
            public void UpdateApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void ApplyClubApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void DisplayApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void LoadApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }

            public void PresentApplicant(ApplicantItem item)
            {
                if (item == null)
                {
                    return;
                }
                
                root.GetComponent<LobbyClubUnionApplicantsItem>().SetDisp(item.data);
            }
        }

        /// <summary>
        /// Highest item index bound so far, or the start index of the last page pushed. It is read
        /// through ViewLastIndex and the getter methods.
        /// </summary>
        private int _viewLastIndex;

        public int ViewLastIndex
        {
            get => _viewLastIndex;
            // Every setter path except SetDisp and ReplaceItems raises onChangeLastIndex with the
            // new value, even when the value has not changed.
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }
        /// <summary>
        /// Passes the item prefab's GameObject to NumberFormatting.CalcPageCount and returns its
        /// result.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public UnityAction<int> onChangeLastIndex;

        private SimpleDataHelper<ApplicantItem> _data;

        public int GetViewLastIndex()
        {
            return _viewLastIndex;
        }

        public void SetLastIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public int GetLastIndex()
        {
            return _viewLastIndex;
        }

        public SimpleDataHelper<ApplicantItem> GetDataHelper()
        {
            return _data;
        }

        public void ApplyViewLastIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public void SetViewLastIndex(int value)
        {
            _viewLastIndex = value;
            onChangeLastIndex?.Invoke(_viewLastIndex);
        }

        public SimpleDataHelper<ApplicantItem> Data
        {
            get => _data;
            private set => _data = value;
        }

        public SimpleDataHelper<ApplicantItem> ReadDataHelper()
        {
            return _data;
        }

        protected override void Awake()
        {
            // Built before base.Awake, so the data helper already exists when the base OSA setup
            // runs.
            Data = new SimpleDataHelper<ApplicantItem>(this, true);
            base.Awake();
        }

        protected override ApplicantViewsHolder CreateViewsHolder(int itemIndex)
        {
            var viewsHolder = new ApplicantViewsHolder();
            // OSA's Init creates the row's root from the item prefab under the content transform
            // and records its item index.
            viewsHolder.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return viewsHolder;
        }

        /// <summary>
        /// Requires startIndex + items.Count &lt;= totalCount, or the indexer goes out of range.
        /// For example, with 20 items held, totalCount 50, startIndex 20 and 10 items, 30 empty
        /// placeholders are appended, indices 20 to 29 receive data and are redrawn if visible, and
        /// indices 30 to 49 keep null data.
        /// </summary>
        public void SetDisp(int totalCount, int startIndex, IList<ApplicantData> items)
        {
            // Set directly, so no onChangeLastIndex event fires for the reset.
            _viewLastIndex = startIndex;
            if (totalCount == 0)
            {
                // With a total of zero, any items passed in are ignored and the list is emptied.
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                var oldSize = Data.Count;
                if (oldSize < totalCount)
                {
                    // Placeholders are created with null data so the scroll length matches the
                    // full total before later pages arrive.
                    var newItems = new List<ApplicantItem>();
                    for (var i = oldSize; i < totalCount; i++)
                    {
                        newItems.Add(new ApplicantItem());
                    }

                    Data.InsertItemsAtEnd(newItems, false);
                }
                else if (oldSize > totalCount)
                {
                    // Trims from the end, so kept rows and their data stay at the same indices.
                    Data.RemoveItemsFromEnd(oldSize - totalCount, false);
                }

                for (var i = 0; i < items.Count; i++)
                {
                    // Writing data does not redraw the row by itself. The forced update redraws
                    // the row only if it is on screen, and off-screen rows pick up the data when
                    // OSA binds them later.
                    Data[i + startIndex].data = items[i];
                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            // Only the first page resets the scroll position. Later pages leave it where the user
            // is.
            if (startIndex == 0 && totalCount > 0)
                this.ScrollTo(0, 0, -1);

            _noDataGo.SetActive(totalCount == 0);
        }

        /// <summary>
        /// Same flow as SetDisp. The differences are that it passes true instead of false when
        /// trimming from the end, and it uses different arguments when scrolling back to the top.
        /// </summary>
        public void ReplaceItems(int totalCount, int startIndex, IList<ApplicantData> items)
        {
            _viewLastIndex = startIndex;
            if (totalCount == 0)
            {
                Data.RemoveItems(0, Data.Count, false);
            }
            else
            {
                var oldSize = Data.Count;
                if (oldSize < totalCount)
                {
                    var newItems = new List<ApplicantItem>();
                    for (var i = oldSize; i < totalCount; i++)
                    {
                        newItems.Add(new ApplicantItem());
                    }

                    Data.InsertItemsAtEnd(newItems, false);
                }
                else if (oldSize > totalCount)
                {
                    Data.RemoveItemsFromEnd(oldSize - totalCount, true);
                }

                for (var i = 0; i < items.Count; i++)
                {
                    Data[i + startIndex].data = items[i];
                    ForceUpdateViewsHolderIfVisible(i + startIndex);
                }
            }

            if (startIndex == 0 && totalCount > 0)
                this.ScrollTo(0, 1127, 864);

            _noDataGo.SetActive(totalCount == 0);
        }

        protected override void UpdateViewsHolder(LobbyClubUnionApplicantsScroll.ApplicantViewsHolder viewsHolder)
        {
            // OSA calls this when a row becomes visible or is forced to update. The model may be a
            // placeholder whose data is still null.
            var model = this.Data[viewsHolder.ItemIndex];
            viewsHolder.UpdateApplicant(model);
            // Only grows the index. For example, if ViewLastIndex is 9, binding item 12 sets it to
            // 12 and fires onChangeLastIndex with 12, while binding item 5 changes nothing.
            if (ViewLastIndex < viewsHolder.ItemIndex)
            {
                ViewLastIndex = viewsHolder.ItemIndex;
            }
        }
    }
}
