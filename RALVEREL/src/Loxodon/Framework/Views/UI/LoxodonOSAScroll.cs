/*
 * Drives a recycling scroll view from a bound IList. The list can be assigned directly through
 * Items or bound through Binding. When the list raises change notifications, they become OSA
 * insert, remove or reset calls. UpdateViewsHolder binds each holder to its model and tracks the
 * furthest index ever shown. IsRecyclable reuses a holder only for a model of the same
 * IClickableItem.ViewType. Until OSA reports initialization, list changes are ignored, and
 * OnInitialized performs the first reset with whatever Items holds then.
 */
using System.Collections;
using System.Collections.Specialized;
using Com.TheFallenGames.OSA.Core;
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Loxodon.Framework.Views.UI
{
    /// <summary>
    /// Unity runs this component's callbacks after those of components with a lower execution
    /// order; the default order is 0.
    /// </summary>
    [DefaultExecutionOrder(1000)]
    public class LoxodonOSAScroll : OSA<LoxodonOSAParam, ListItemViewHolder>
    {
        /// <summary>
        /// These two flags are read only by the Add fallback in OnItemsCollectionChanged, when
        /// insertion at an index is unsupported. Every other path uses Parameters.keepVelocity and
        /// Parameters.contentPanelEndEdgeStationary.
        /// </summary>
        [SerializeField] private bool _keepVelocityOnAdd = true;
        [SerializeField, Header("Loxodon OSA")] private bool _contentPanelEndEdgeStationaryOnAdd = false;

        [SerializeField, Header("Option")] public GameObjectWrapper NoDataGo;

        /// <summary>
        /// Highest item index passed to UpdateViewsHolder so far. Within this class only the public
        /// setter can lower it.
        /// </summary>
        private int _viewLastIndex = 0;

        private readonly UnityEvent<int> _onViewLastIndexChanged = new UnityEvent<int>();

        private UnityEvent _resetScrollEvent = new UnityEvent();

        public int ViewLastIndex
        {
            get { return _viewLastIndex; }
            set { _viewLastIndex = value; }
        }

        private IList items;

        public UnityEvent<int> OnViewLastIndexChanged
        {
            get { return _onViewLastIndexChanged; }
        }

        public UnityEvent ResetScrollEvent
        {
            get { return _resetScrollEvent; }
            set { _resetScrollEvent = value; }
        }

        public IList Items
        {
            get { return items; }
            set
            {
                // Assigning the same list again returns early, so it is not subscribed twice and
                // no extra reset happens.
                if (ReferenceEquals(items, value))
                {
                    return;
                }

                // Unsubscribes from the old collection first, so its later changes no longer reach
                // this scroll.
                if (items is INotifyCollectionChanged nc)
                {
                    nc.CollectionChanged -= OnItemsCollectionChanged;
                }

                items = value;

                nc = items as INotifyCollectionChanged;
                if (nc != null)
                {
                    nc.CollectionChanged += OnItemsCollectionChanged;
                }

                // Resets the view to the new count, or to 0 when the value is null; before
                // initialization this does nothing and OnInitialized covers it.
                OnItemsChanged();
            }
        }

        /// <summary>
        /// Turns list notifications into OSA count changes, using the indices carried by the event
        /// args. Notifications that arrive before initialization are dropped.
        /// </summary>
        protected void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IsInitialized)
            {
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // For example, adding 3 items at index 5 becomes InsertItems(5, 3, …). Without
                    // insert support, the whole list is reset to its current count.
                    if (InsertAtIndexSupported)
                        InsertItems(e.NewStartingIndex, e.NewItems.Count, Parameters.contentPanelEndEdgeStationary,
                            Parameters.keepVelocity);
                    else
                        ResetItems(items?.Count ?? 0, _contentPanelEndEdgeStationaryOnAdd, _keepVelocityOnAdd);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // This mirrors Add, using OldStartingIndex and the removed count, with a full
                    // reset as the fallback.
                    if (RemoveFromIndexSupported)
                        RemoveItems(e.OldStartingIndex, e.OldItems.Count, Parameters.contentPanelEndEdgeStationary,
                            Parameters.keepVelocity);
                    else
                        ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary,
                            Parameters.keepVelocity);
                    break;

                // Reset, Replace and Move carry no usable range here, so each one rebuilds from
                // the list's current count.
                case NotifyCollectionChangedAction.Reset:
                    ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;

                case NotifyCollectionChangedAction.Move:
                    ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
                    break;
            }
        }

        /// <summary>
        /// Calls Highlight on every IClickableItem model before the base layout rebuild for a
        /// resized viewport.
        /// </summary>
        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            UpdateContorl();
            base.RebuildLayoutDueToScrollViewSizeChange();
        }

        /// <summary>
        /// Items may have been assigned before initialization, when the setter skipped the reset,
        /// so the first population happens here.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
        }

        /// <summary>
        /// Calls Highlight on each model in Items that is an IClickableItem and skips the others. A
        /// null list does nothing.
        /// </summary>
        private void UpdateContorl()
        {
            if (Items == null)
            {
                return;
            }

            foreach (var loxodonFrameViewsHolder in Items)
            {
                if (loxodonFrameViewsHolder is IClickableItem clickableItem)
                {
                    clickableItem.Highlight();
                }
            }
        }

        /// <summary>
        /// Detaches from the list's notifications so a destroyed scroll is not called back.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (items is INotifyCollectionChanged nc)
            {
                nc.CollectionChanged -= OnItemsCollectionChanged;
            }
        }

        /// <summary>
        /// After an insert or remove shifts a holder's index, the holder is bound again to the
        /// model now at that index. Without this it would keep showing the model of its old
        /// position.
        /// </summary>
        protected override void OnItemIndexChangedDueInsertOrRemove(ListItemViewHolder newOrRecycledViewsHolder, int oldItemIndex,
            bool initiallyStoredModelExistance,
            int oldItemIndexForInitiallyStoredModel)
        {
            base.OnItemIndexChangedDueInsertOrRemove(newOrRecycledViewsHolder, oldItemIndex,
                initiallyStoredModelExistance, oldItemIndexForInitiallyStoredModel);
            newOrRecycledViewsHolder.SetItemsSource(Items[newOrRecycledViewsHolder.ItemIndex]);
        }

        /// <summary>
        /// In a vertical list, once a holder's height has been recomputed, its model is unmarked.
        /// UpdateViewsHolder uses the IsMarked state to request that rebuild.
        /// </summary>
        protected override void OnItemHeightChangedPreTwinPass(ListItemViewHolder vh)
        {
            base.OnItemHeightChangedPreTwinPass(vh);
            if (!_Params.IsHorizontal)
            {
                IClickableItem item = items[vh.ItemIndex] as IClickableItem;
                if (item != null)
                {
                    item.Unmark();
                }
            }
        }

        /// <summary>
        /// This is the horizontal counterpart of the height case: the model is unmarked after its
        /// width changes.
        /// </summary>
        protected override void OnItemWidthChangedPreTwinPass(ListItemViewHolder vh)
        {
            base.OnItemWidthChangedPreTwinPass(vh);
            if (_Params.IsHorizontal)
            {
                IClickableItem item = items[vh.ItemIndex] as IClickableItem;
                if (item != null)
                {
                    item.Unmark();
                }
            }
        }

        /// <summary>
        /// Protected virtual hook that runs each time Items is replaced.
        /// </summary>
        protected virtual void OnItemsChanged()
        {
            if (!IsInitialized)
            {
                return;
            }

            ResetItems(items?.Count ?? 0, Parameters.contentPanelEndEdgeStationary, Parameters.keepVelocity);
        }

        /// <summary>
        /// A RESET count change first runs UpdateContorl over the models, then delegates unchanged
        /// to OSA.
        /// </summary>
        public override void ChangeItemsCount(
            ItemCountChangeMode changeMode, int itemsCount, int atIndexOrRemoveFromIndex = -1,
            bool contentPanelEndEdgeStationary = false,
            bool keepVelocity = false
        )
        {
            if (changeMode == ItemCountChangeMode.RESET)
            {
                UpdateContorl();
            }

            base.ChangeItemsCount(changeMode, itemsCount, atIndexOrRemoveFromIndex, contentPanelEndEdgeStationary,
                keepVelocity);
        }


        /// <summary>
        /// A holder is reused only when both the incoming model and the holder's current model are
        /// IClickableItem with equal ViewType. For example, ViewType 2 and 2 reuses the holder,
        /// while 2 and 1 does not. An out-of-range index, or a model that is not IClickableItem,
        /// returns false, so a new holder is created.
        /// </summary>
        protected override bool IsRecyclable(ListItemViewHolder recycableCandidate, int indexOfItemThatWillBecomeVisible,
            double sizeOfItemThatWillBecomeVisible)
        {
            IClickableItem viewType0 = null;
            if (indexOfItemThatWillBecomeVisible >= 0 &&
                Items.Count > indexOfItemThatWillBecomeVisible)
            {
                viewType0 = Items[indexOfItemThatWillBecomeVisible] as IClickableItem;
            }

            if (viewType0 == null)
            {
                return false;
            }

            IClickableItem viewType;
            if (recycableCandidate != null && recycableCandidate.ItemIndex >= 0 &&
                Items.Count > recycableCandidate.ItemIndex)
            {
                viewType = Items[recycableCandidate.ItemIndex] as IClickableItem;
            }
            else
            {
                return false;
            }

            if (viewType == null)
            {
                return false;
            }

            return viewType.ViewType == viewType0.ViewType;
        }

        /// <summary>
        /// The prefab is chosen per model through _Params.GetPrefabForViewC, so Items must be
        /// non-null and contain itemIndex.
        /// </summary>
        protected override ListItemViewHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new ListItemViewHolder(_Params);

            instance.Init(_Params.GetPrefabForViewC(Items[itemIndex]),
                _Params.Content, itemIndex, false, true);

            return instance;
        }

        /// <summary>
        /// This empty override keeps the base Start logic from running when Unity calls Start.
        /// </summary>
        protected override void Start()
        {
        }

        /// <summary>
        /// Binds the holder to its model and raises the furthest-seen index.
        /// </summary>
        protected override void UpdateViewsHolder(ListItemViewHolder newOrRecycled)
        {
            object model = Items[newOrRecycled.ItemIndex];
            newOrRecycled.SetItemsSource(model);
            // A marked model gets its holder flagged for rebuild, and a twin pass is scheduled to
            // recompute sizes. The size-changed callbacks above then unmark it.
            if (model is IClickableItem clickableItem && clickableItem.IsMarked)
            {
                newOrRecycled.MarkForRebuild();
                ScheduleComputeVisibilityTwinPass();
            }

            // The value only grows here. For example, after binding items 0 to 9 it is 9;
            // scrolling back to 3 raises nothing; binding item 10 raises the event with 10.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
                OnViewLastIndexChanged?.Invoke(newOrRecycled.ItemIndex);
            }
        }

        /// <summary>
        /// Binds a paged list model: its items, the furthest index shown and its page count request.
        /// </summary>
        public virtual void Binding<T>(BindingSet<ViewBase<T>, T> bindingSet) where T : PagedListViewModel
        {
            bindingSet.Bind(this).For(v => v.Items).To(PagedListViewModel.PropertyNameItems).OneWay();
            // OneWayToSource pushes ViewLastIndex to the view model each time
            // OnViewLastIndexChanged fires.
            bindingSet.Bind(this).For(v => v.ViewLastIndex, v => v.OnViewLastIndexChanged).To(vm => vm.ViewLastIndex).OneWayToSource();
            bindingSet.Bind(this).For(v => v.OnGetPageCountRequest).To(vm => vm.GetPageCountRequest);
        }

        /// <summary>
        /// Answers a paging request by filling PagingOptions.PageCount and invoking the callback.
        /// Any other context is ignored, and then the callback is not invoked.
        /// </summary>
        public void OnGetPageCountRequest(object sender, InteractionEventArgs e)
        {
            if (e.Context is PagingOptions context)
            {
                context.PageCount = _Params.GetPrefabCountA();
                e.Callback?.Invoke();
            }
        }

        /// <summary>
        /// Relays the interaction request to listeners of ResetScrollEvent.
        /// </summary>
        public void OnResetScroll(object sender, InteractionEventArgs args)
        {
            ResetScrollEvent?.Invoke();
        }
    }
}
