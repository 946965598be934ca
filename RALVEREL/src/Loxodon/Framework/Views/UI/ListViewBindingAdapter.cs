/*
 * Binds an IList to an OSA virtualized list, adjusting its item views when the list changes.
 * Setting Items moves the CollectionChanged subscription from the old list to the new one, then
 * resets the item count. Before OSA is initialized, both setting Items and change events skip that
 * work, and OnInitialized does the first reset from whatever list is stored. Views are bound by
 * index to items, both when recycled and when shifted by an insert or removal. OnDestroy
 * unsubscribes the handler from the current list.
 */
using Com.TheFallenGames.OSA.Core;
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Loxodon.Framework.Views.UI
{
    /// <summary>
    /// Makes Unity run this component's event functions after those with a lower execution order,
    /// such as the default of 0.
    /// </summary>
    [UnityEngine.DefaultExecutionOrder(1000)]
    public class ListViewBindingAdapter : OSA<ListViewParams, ListItemViewsHolder>, IItemsHost
    {
        private IList items;

        public IList Items
        {
            get { return items; }
            set
            {
                // Assigning the same instance returns early, so it neither subscribes twice nor
                // triggers a reset.
                if (this.items == value)
                    return;

                // The old list is unsubscribed before being replaced, so its later changes no
                // longer reach this adapter.
                INotifyCollectionChanged old1 = items as INotifyCollectionChanged;
                if (old1 != null)
                    old1.CollectionChanged -= OnItemsCollectionChanged;

                items = value;

                INotifyCollectionChanged observable = items as INotifyCollectionChanged;
                if (observable != null)
                    observable.CollectionChanged += OnItemsCollectionChanged;

                // A null list resets to zero items.
                ResetItemsAfterSetItems();
            }
        }

        protected override ListItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new ListItemViewsHolder();
            // Each holder is built from the params' ItemPrefab under Content, with the item index
            // it first shows.
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex, false, true);
            return instance;
        }

        protected virtual void ResetItemsAfterSetItems()
        {
            // Before initialization the reset is skipped; OnInitialized performs it later with the
            // stored list.
            if (!this.IsInitialized)
                return;

            ResetItems(items == null ? 0 : items.Count,
                Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            INotifyCollectionChanged observable = this.items as INotifyCollectionChanged;
            if (observable != null)
                observable.CollectionChanged -= this.OnItemsCollectionChanged;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            ResetItems(items == null ? 0 : items.Count,
                Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
        }

        protected override void UpdateViewsHolder(ListItemViewsHolder newOrRecycled)
        {
            // This relies on items being non-null, with the holder's index inside items.Count.
            // That holds while the count given to OSA matches the list.
            object item = items[newOrRecycled.ItemIndex];
            newOrRecycled.BindItem(item);
        }

        protected override void OnItemIndexChangedDueInsertOrRemove(ListItemViewsHolder shiftedViewsHolder, int oldIndex, bool wasInsert, int insertOrRemoveIndex)
        {
            // The holder is rebound after the base call using its current ItemIndex, so it shows
            // the item now at that position.
            base.OnItemIndexChangedDueInsertOrRemove(shiftedViewsHolder, oldIndex, wasInsert, insertOrRemoveIndex);

            object item = items[shiftedViewsHolder.ItemIndex];
            shiftedViewsHolder.BindItem(item);
        }


        protected void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events that arrive before initialization are dropped; the reset in OnInitialized
            // then picks up the current count.
            if (!this.IsInitialized)
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Adding two items at index 3 inserts 2 views at 3. The fallback reset passes
                    // false for both the edge and velocity flags, while the Remove fallback passes
                    // the params values.
                    if (this.InsertAtIndexSupported)
                        this.InsertItems(e.NewStartingIndex, e.NewItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(items == null ? 0 : items.Count, false, false);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (RemoveFromIndexSupported)
                        RemoveItems(e.OldStartingIndex, e.OldItems.Count, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    else
                        ResetItems(items == null ? 0 : items.Count, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;
                // Reset, Move and Replace all rebuild from the current count rather than updating
                // single views.
                case NotifyCollectionChangedAction.Reset:
                    ResetItems(items == null ? 0 : items.Count,
                        Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Move:
                    ResetItems(items == null ? 0 : items.Count,
                        Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    ResetItems(items == null ? 0 : items.Count,
                        Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;
            }
        }
    }
}
