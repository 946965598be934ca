/*
 * Adapts a bindable IList to an OSA grid adapter so that the grid shows one cell per list entry.
 * Assigning Items moves the collection-changed subscription from the old list to the new one and
 * resets the cell count. Later change events become incremental inserts or removals when the
 * adapter supports them, and a full reset otherwise. UpdateCellViewsHolder fetches the entry at
 * each cell's index and binds it to the cell. Every refresh is skipped until the adapter is
 * initialized, and OnInitialized then applies whatever Items already holds.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using System.Collections;
using System.Collections.Specialized;
using UnityEngine;

namespace Loxodon.Framework.Views.UI
{
    /// <summary>
    /// Order 1000 runs this script's Unity callbacks after scripts left at the default order 0.
    /// </summary>
    [DefaultExecutionOrder(1000)]
    public class GridViewBindingAdapter : GridAdapter<GridViewParams, ItemViewHolder>, IItemsHost
    {
        /// <summary>
        /// May be null; the refresh methods count a null list as zero or as one cell, depending on
        /// the method.
        /// </summary>
        private IList items;

        public IList Items
        {
            get { return this.items; }
            set
            {
                // Assigning the same reference again does nothing, so changes made in place to a
                // list that does not raise events need an explicit refresh call.
                if (this.items == value)
                    return;

                // The old list is unsubscribed first so that its events stop reaching this adapter
                // once it has been replaced.
                var incc = this.items as INotifyCollectionChanged;
                if (incc != null)
                    incc.CollectionChanged -= this.OnItemsCollectionChanged;

                this.items = value;
                incc = this.items as INotifyCollectionChanged;
                if (incc != null)
                    incc.CollectionChanged += this.OnItemsCollectionChanged;

                RefreshItemsNullAsZero();
            }
        }

        /// <summary>
        /// Both getters return the same reference as Items.
        /// </summary>
        public IList GetItemsList()
        {
            return this.items;
        }

        public IList GetItemsSource()
        {
            return this.items;
        }

        /// <summary>
        /// Unlike RefreshItemsNullAsZero, a null list here counts as one cell.
        /// </summary>
        protected virtual void RefreshItemsOnResume()
        {
            if (!this.IsInitialized)
                return;

            this.ResetItems(this.items == null ? 1 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        /// <summary>
        /// Before initialization this is a no-op, and OnInitialized applies the count later.
        /// </summary>
        protected virtual void RefreshItemsNullAsZero()
        {
            if (!this.IsInitialized)
                return;

            this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        protected virtual void RefreshItemsNullAsOne()
        {
            if (!this.IsInitialized)
                return;

            this.ResetItems(this.items == null ? 1 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        protected virtual void RefreshItemsOnEnable()
        {
            if (!this.IsInitialized)
                return;

            this.ResetItems(this.items == null ? 1 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        protected virtual void RefreshItemsOnLoad()
        {
            if (!this.IsInitialized)
                return;

            this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Items assigned before initialization were not applied to the grid, because the
            // setter's refresh returned early; this first reset shows them.
            this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        /// <summary>
        /// Matches OnItemsCollectionChanged except that the Add fallback resets with the content
        /// end edge stationary (true, false).
        /// </summary>
        protected void OnItemsCollectionChangedKeepVelocity(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!this.IsInitialized)
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (this.InsertAtIndexSupported)
                        this.InsertItems(e.NewStartingIndex, e.NewItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(this.items.Count, true, false);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (this.RemoveFromIndexSupported)
                        this.RemoveItems(e.OldStartingIndex, e.OldItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Move:
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
            }
        }

        /// <summary>
        /// Subscribed by the Items setter. For example, adding 3 entries at index 5 to a list of 10
        /// inserts cells 5 to 7 when insertion is supported; otherwise the grid is reset to 13
        /// cells with both flags false.
        /// </summary>
        protected void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!this.IsInitialized)
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (this.InsertAtIndexSupported)
                        this.InsertItems(e.NewStartingIndex, e.NewItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(this.items.Count, false, false);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (this.RemoveFromIndexSupported)
                        this.RemoveItems(e.OldStartingIndex, e.OldItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset, Replace and Move all rebuild from the current Count instead of
                    // updating individual cells.
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Move:
                    this.ResetItems(this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
            }
        }

        protected override void UpdateCellViewsHolder(ItemViewHolder viewsHolder)
        {
            // ItemIndex is used directly as the list index, so the cell count must match
            // items.Count when cells are updated.
            object dataModel = this.items[viewsHolder.ItemIndex];
            viewsHolder.BindItemCollection(dataModel);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Detaches from the current list so that its events no longer call into a destroyed
            // adapter.
            var incc = this.items as INotifyCollectionChanged;
            if (incc != null)
                incc.CollectionChanged -= this.OnItemsCollectionChanged;
        }
    }
}
