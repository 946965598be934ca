/*
 * Virtualized OSA list of spectator groups, one row per group. SetDisp resizes Data to totalCount
 * rows, fills a window starting at startIndex, and refreshes the rows that are visible.
 * UpdateViewsHolder binds each row as it comes into view and raises ViewLastIndex whenever a
 * higher index is bound. The raise fires onChangeLastIndex so a caller can react to the furthest
 * row reached.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using UnityEngine.Events;
using UnityEngine;

namespace RALVEREL
{
    public class InGameRealTimeResultObserverScroll : OSA<BaseParamsWithPrefab, InGameRealTimeResultObserverScroll.ItemViewsHolder>
    {
        public class SpectatorGroup
        {
            public List<PokerMessages.P_Spectator> data = new List<PokerMessages.P_Spectator>();
        }

        /// <summary>
        /// model stays null until SetDisp assigns a group. The Apply methods skip such placeholder
        /// rows.
        /// </summary>
        public class ScrollItem
        {
            // This is the model, in other words the data for the views that are represented by this class
            public SpectatorGroup model;
        }

        // This class holds a reference to the UI elements that represent a single item in the list. It extends from BaseItemViewsHolder, which has some callbacks that are useful
        public class ItemViewsHolder : BaseItemViewsHolder
        {
            /// <summary>
            /// With a null item or model the view is left showing whatever it held before.
            /// </summary>
            public void ApplyItemState( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                // The item prefab root must carry InGameRealTimeResultObserverItem, or SetDisp
                // throws a null reference.
                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }

            /// <summary>
            /// ApplyItemColor, ApplyItemLayout, ApplyItemIcon, ApplyItemText and ApplyItemDisplay
            /// have the same body as ApplyItemState. Within this class only ApplyItemDisplay is
            /// called.
            /// </summary>
            public void ApplyItemColor( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }

            public void ApplyItemLayout( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }

            public void ApplyItemIcon( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }

            public void ApplyItemText( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }

            public void ApplyItemDisplay( ScrollItem item )
            {
                if ( item == null )
                {
                    return;
                }

                if ( item.model == null )
                {
                    return;
                }

                var resultItem = root.GetComponent<InGameRealTimeResultObserverItem>();

                resultItem.SetDisp( item.model );
            }
        }

        // This is our list (it's managed by the base class, which is OSA)
        // It stores the items that we want to show in our list
        public SimpleDataHelper<ScrollItem> Data { get; private set; }
        /// <summary>
        /// Invoked with the new value on every assignment through the ViewLastIndex property.
        /// </summary>
        public UnityAction<int> onChangeLastIndex = null;

        /// <summary>
        /// Backing field of ViewLastIndex. SetDisp writes it directly, so that reset fires no
        /// callback.
        /// </summary>
        private int _viewLastIndex = 0;

        protected override void Awake()
        {
            Data = new SimpleDataHelper<ScrollItem>(this, true);

            base.Awake();
        }

        protected override void UpdateViewsHolder( ItemViewsHolder viewsHolder )
        {
            var item = Data[viewsHolder.ItemIndex];

            viewsHolder.ApplyItemDisplay( item );

            // The index only grows. With ViewLastIndex 5, binding row 3 changes nothing, while
            // binding row 7 sets 7 and fires onChangeLastIndex.
            if ( ViewLastIndex < viewsHolder.ItemIndex )
            {
                // 最新を超えた場合のみ更新する
                ViewLastIndex = viewsHolder.ItemIndex;
            }
        }

        /// <summary>
        /// Returns the same value as CountPages, computed from the item prefab's GameObject.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
        }

        protected override ItemViewsHolder CreateViewsHolder( int itemIndex )
        {
            var viewsHolder = new ItemViewsHolder();

            viewsHolder.Init( _Params.ItemPrefab, _Params.Content, itemIndex, true, true );

            return viewsHolder;
        }

        public int CountPages()
        {
            return NumberFormatting.CalcPageCount( _Params.ItemPrefab.gameObject );
        }

        /// <summary>
        /// Requires startIndex + groups.Count &lt;= totalCount, or the Data indexer goes out of
        /// range. For example, totalCount 30, startIndex 20 and 10 groups fill rows 20–29. Rows
        /// outside the window keep their old model, or null for new rows.
        /// </summary>
        public void SetDisp( int totalCount, int startIndex, IList<SpectatorGroup> groups )
        {
            // Resets the furthest-row marker to the start of the new window.
            _viewLastIndex = startIndex;

            if ( totalCount == 0 )
            {
                // With totalCount 0 the list is emptied and groups is ignored.
                Data.RemoveItems( 0, Data.Count );
            }
            else
            {
                var currentCount = Data.Count;

                // With 10 current rows and totalCount 30, 20 empty placeholder items are appended.
                if ( currentCount < totalCount )
                {
                    var newItems = new List<ScrollItem>();

                    for ( var i = currentCount; i < totalCount; i++ )
                    {
                        newItems.Add( new ScrollItem() );
                    }

                    Data.InsertItemsAtEnd( newItems );
                }
                else if ( currentCount > totalCount )
                {
                    Data.RemoveItemsFromEnd( currentCount - totalCount );
                }

                for ( var i = 0; i < groups.Count; i++ )
                {
                    Data[i + startIndex].model = groups[i];

                    // Only rows on screen are redrawn now. The others are bound through
                    // UpdateViewsHolder when scrolled into view.
                    ForceUpdateViewsHolderIfVisible( i + startIndex );
                }
            }

            // Loading a first page jumps back to the top.
            if ( startIndex == 0 && totalCount > 0 )
            {
                ScrollTo( 0 );
            }
        }

        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set
            {
                // The callback fires on every set, even when the value is unchanged.
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke( _viewLastIndex );
            }
        }
    }
}
