using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace RALVEREL
{
    /// <summary>
    /// 新クラブメンバー一覧のスクロールビュー
    /// </summary>
    public class LobbyClubMemberListScroll : OSA<BaseParamsWithPrefab, LobbyClubMemberListScroll.MemberViewsHolder>
    {
        /// <summary>アイテムなしメッセージ</summary>
        [SerializeField] private GameObject _noDataGo;

        // Helper that we use as an abstraction layer to work with our data,
        // instead of directly using "_Params.Data.List".
        public SimpleDataHelper<ListEntry> Data { get; private set; }

        /// <summary>
        /// Raised with the new value every time ViewLastIndex is set, including when
        /// UpdateViewsHolder moves it forward; SetDisp writes the field directly and does not raise
        /// it.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;


        private int _viewLastIndex;

        /// <summary>
        /// 1ページあたりの件数を取得する
        /// </summary>
        /// <returns></returns>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
        }


        #region OSA implementation
        /// <summary>
        /// Data must exist before base.Awake, because OSA initialization may already query item
        /// data.
        /// </summary>
        protected override void Awake()
        {
            // We initialize after the data helper is created because the initialization
            // might need the data (as it's the case with the GridView, that calls ResetItems)
            Data = new SimpleDataHelper<ListEntry>( this );

            base.Awake();
        }

        protected override MemberViewsHolder CreateViewsHolder( int itemIndex )
        {
            var instance = new MemberViewsHolder();

            // Views holders are always built from the one item prefab under the content, so every
            // member row has the same layout.
            instance.Init( _Params.ItemPrefab, _Params.Content, itemIndex, true, true );

            return instance;
        }

        protected override void UpdateViewsHolder( MemberViewsHolder newOrRecycled )
        {
            // In CreateViewsHolder() (when the item is created) and UpdateViewsHolder() (at any later time)
            // We simply "pull" the data at that specific index, by using what the ViewsHolder has been initialized with,
            // which is, normally, the item index
            newOrRecycled.UpdateData( Data[newOrRecycled.ItemIndex] );


            // The index only grows while scrolling, so listeners see the furthest row shown so
            // far, which can serve as a trigger to load the next page.
            if( ViewLastIndex < newOrRecycled.ItemIndex )
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke( _viewLastIndex );
            }
        }

        #endregion


        public class MemberModel
        {
            public ClubPackets._s_club_member data;
            public int clubNo;
            public string orderField;
        }


        public class ListEntry
        {
            public MemberModel data;
        }


        public class MemberViewsHolder : BaseItemViewsHolder
        {
            // In the custom views holder, called by our implementation of UpdateViewsHolder(),
            // all that is to be done is usually just pulling the data values at given index (item.ItemIndex) and
            // show them in the GameObject (item.root)
            public void UpdateData( ListEntry model )
            {
                // Rows pulled before their page is filled may carry an empty entry; they keep
                // their previous display.
                if( model == null ) return;

                var script = root.GetComponent<LobbyClubMemberListItem>();
                script.SetDisp( model.data );
            }
        }

        public void SetDisp(int cnt, int index, IList<MemberModel> list)
        {
            // Set without the notifier so a page load does not raise onChangeLastIndex while it is
            // resetting the position.
            _viewLastIndex = index;

            if (cnt == 0)
            {
                // Zero members empties the list but leaves the position logic below in place,
                // which then only shows the notice.
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                var count = Data.Count;
                if (count < cnt)
                {
                    // The "InsertItemsAtEnd" overload accepting "List" helps performance of the insert.
                    var l = new List<ListEntry>(); // List<Model>
                    // Placeholder entries pad the list to the total count cnt, so it can scroll
                    // over pages not loaded yet; their data is filled when that page arrives.
                    for (var i = count; i < cnt; i++)
                        l.Add(new ListEntry()); // Create item
                    Data.InsertItemsAtEnd(l); // Call once

                    // Don't call ResetItems here, the above insert handles everything
                }
                else if (count > cnt)
                {
                    Data.RemoveItemsFromEnd(count - cnt);
                }
                // UpdateViewHolder will be called, for each item, with this item's data

                for (int i = 0; i < list.Count; i++)
                {
                    // list is the page starting at index, so list.Count plus index must not exceed
                    // cnt. For example, with index 20, list.Count 10 and cnt 25, this throws at
                    // row 25.
                    Data[i + index].data = list[i];
                    ForceUpdateViewsHolderIfVisible(i + index);
                }
            }

            if (index == 0)
            {
                if (cnt > 0)
                {
                    // Only the first page jumps back to the top; later pages keep the user's
                    // position while they fill in.
                    ScrollTo(0, 0, -1);
                }
            }

            _noDataGo.SetActive(cnt == 0);
        }
    }
}
