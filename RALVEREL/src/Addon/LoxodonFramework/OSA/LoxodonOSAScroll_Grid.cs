/*
 * Connects an OSA grid to a list bound from a Loxodon view model, and keeps the grid in step with
 * that list. The Items setter subscribes to the list's change notifications, and
 * OnItemsCollectionChanged turns each change into an insert, a remove or a full reset. Before any
 * count change, ChangeItemsCount rebuilds the group data held in the params from the current
 * items, and CollectItemsSizes, IsRecyclable and CreateViewsHolder then read each group's cells
 * and size from it. Each adapter item is a group of cells, and UpdateViewsHolder binds each active
 * cell to its entry in Items. Interaction-request handlers fill in page counts and move the scroll
 * position.
 */
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Com.TheFallenGames.OSA.Core;
using Loxodon.Framework.Views;
using System.Linq;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using RALVEREL;
using Loxodon.Framework.Commands;
using System;
using Loxodon.Framework.Observables;
using UnityEngine.Events;
using System.Collections.Specialized;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Addon.LoxodonFramework.OSA
{
    public class LoxodonOSAScroll_Grid : GridAdapter<LoxodonOSAParam_Grid, CellViewsHolder2>
    {
        /// <summary>
        /// Used only when an Add cannot be inserted in place and the whole grid is reset instead;
        /// every other reset path takes its flags from Parameters.
        /// </summary>
        [SerializeField]
        [Header("Loxodon OSA")]
        private bool _contentPanelEndEdgeStationaryOnAdd = false;

        /// <summary>
        /// Bound one-way-to-source, so its value is pushed to the view model when
        /// OnViewLastIndexChanged fires.
        /// </summary>
        public int ViewLastIndex { get; set; }

        /// <summary>
        /// Paired with _contentPanelEndEdgeStationaryOnAdd and read on the same Add fallback path.
        /// </summary>
        [SerializeField]
        private bool _keepVelocityOnAdd = true;

        public UnityEvent<int> OnViewLastIndexChanged { get; } = new UnityEvent<int>();

        /// <summary>
        /// Raised by OnResetScroll; the scroll position is not changed by that handler itself.
        /// </summary>
        public UnityEvent ResetScrollEvent { get; set; } = new UnityEvent();

        [Header("Option")]
        [SerializeField]
        public RALVEREL.GameObjectWrapper NoDataGo;

        #region Private Fields

        /// <summary>
        /// Backing field for Items; while it is null every reset uses a count of 0.
        /// </summary>
        private IList items = null;

        #endregion

        /// <summary>
        /// Unsubscribes from the list so that changes made after this component is destroyed no
        /// longer call OnItemsCollectionChanged.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            var obs = this.items as INotifyCollectionChanged;
            if (obs != null)
                obs.CollectionChanged -= OnItemsCollectionChanged;
        }

        /// <summary>
        /// The cell's ItemIndex is used as a flat index into items, so items must be set and hold
        /// that index.
        /// </summary>
        protected override void UpdateCellViewsHolder(CellViewsHolder2 newOrRecycled)
        {
            var item = this.items[newOrRecycled.ItemIndex];

            newOrRecycled.OnBind(item);
        }

        /// <summary>
        /// A group holder can be reused for another group only if both groups list the same
        /// CellIndexes in the same order. For example, [0,1,2] against [0,1] fails the count check,
        /// and [0,1,2] against [0,1,3] fails at the third element.
        /// </summary>
        protected override bool IsRecyclable(CellGroupViewsHolder<CellViewsHolder2> viewsHolder, int indexIfRecycled, double sizeIfRecycled)
        {
            var g1 = this._Params.GetGroupInfoOrNull(viewsHolder.ItemIndex);
            var g2 = this._Params.GetGroupInfoOrNull(indexIfRecycled);
            // The count check runs first, so g2.CellIndexes[i] stays in range during the
            // element-wise comparison.
            return g1.CellIndexes.Count == g2.CellIndexes.Count && !g1.CellIndexes.Where((t, i) => t != g2.CellIndexes[i]).Any();
        }

        /// <summary>
        /// Binds a paged list model: its items, the furthest index shown and its scroll requests.
        /// </summary>
        public void Binding<T>(BindingSet<ViewBase<T>, T> bindingSet) where T : PagedListViewModel
        {
            // Each time the view model's list changes, the Items setter runs: it re-subscribes to
            // the new list and resets the grid.
            bindingSet.Bind(this).For(v => v.Items).To(PagedListViewModel.PropertyNameItems).OneWay();
            bindingSet.Bind(this).For(v => v.ViewLastIndex, v => v.OnViewLastIndexChanged).To(vm => vm.ViewLastIndex).OneWayToSource();
            bindingSet.Bind(this).For(v => v.OnGetPageCountRequest).To(vm => vm.GetPageCountRequest);
            bindingSet.Bind(this).For(v => v.OnResetPosScroll).To(vm => vm.ResetPosScrollRequest);
            bindingSet.Bind(this).For(v => v.OnMovePosScroll).To(vm => vm.MovePosScrollRequest);
        }

        /// <summary>
        /// Only a PagingOptions context is answered. It gets the params' prefab summary as
        /// PageCount, and then the callback is invoked. For any other context the callback is never
        /// invoked.
        /// </summary>
        public void OnGetPageCountRequest(object sender, InteractionEventArgs e)
        {
            if (e.Context is PagingOptions context)
            {
                context.PageCount = _Params.GetPrefabsSummary();
                e.Callback?.Invoke();
            }
        }

        /// <summary>
        /// Sizes are indexed by group. Each size is first set to the default, the real index of the
        /// first visible group is carried over, and then each entry is overwritten with its group's
        /// height (vertical) or width (horizontal).
        /// </summary>
        protected override void CollectItemsSizes(ItemCountChangeMode changeMode, int itemCount, int changedItemIndex, ItemsDescriptor itemsDesc)
        {
            // Read before ReinitializeSizes so that the old count can be passed to
            // ReinitializeRealIndexOfFirstItemInView.
            int oldCount = itemsDesc.itemsCount;
            itemsDesc.ReinitializeSizes(changeMode, itemCount, changedItemIndex, _Params.DefaultItemSize);

            // -1 signals that no group is visible.
            int firstViewIndex = VisibleItemsCount > 0 ? _VisibleItems[0].ItemIndex : -1;
            itemsDesc.ReinitializeRealIndexOfFirstItemInView(oldCount, changeMode, itemCount, changedItemIndex, firstViewIndex, _Params.effects.LoopItems);

            if (_Params.Orientation == BaseParams.OrientationEnum.VERTICAL)
            {
                for (int i = 0; i < itemCount; ++i)
                {
                    // Each single assignment is wrapped in its own Begin/End pair.
                    itemsDesc.BeginChangingItemsSizes(i);
                    itemsDesc[i] = _Params.GetGroupInfoOrNull(i).Size.y;
                    itemsDesc.EndChangingItemsSizes();
                }
            }
            else
            {
                for (int i = 0; i < itemCount; ++i)
                {
                    itemsDesc.BeginChangingItemsSizes(i);
                    itemsDesc[i] = _Params.GetGroupInfoOrNull(i).Size.x;
                    itemsDesc.EndChangingItemsSizes();
                }
            }
        }

        protected override CellGroupViewsHolder<CellViewsHolder2> GetNewCellGroupViewsHolder()
        {
            return new GridCellGroupHolder();
        }

        /// <summary>
        /// Picks the prefab for the item's ViewType. It falls back to Grid.CellPrefab when Index is
        /// past the end, when the entry is null or not an IClickableItem, or when no prefab matches
        /// the ViewType.
        /// </summary>
        private RectTransform GetCellPrefab(int Index)
        {
            RectTransform prefab = null;
            if (this.Items != null && this.Items.Count > Index && this.Items[Index] != null)
            {
                var item = this.Items[Index] as IClickableItem;
                if (item != null)
                {
                    prefab = this._Params.GetPrefabRectTransform(item.ViewType);
                }
            }

            if (prefab == null)
                return this._Params.Grid.CellPrefab;
            return prefab;
        }
        /// <summary>
        /// Has the same behaviour as OnGetPageCountRequest.
        /// </summary>
        public void OnUpdatePageCount(object sender, InteractionEventArgs e)
        {
            if (e.Context is PagingOptions context)
            {
                context.PageCount = _Params.GetPrefabsSummary();
                e.Callback?.Invoke();
            }
        }

        /// <summary>
        /// Changes that arrive before initialization are dropped, because OnInitialized later
        /// resets the grid to the full list. For example, adding 2 items at index 5 calls
        /// InsertItems(5, 2, …) when insertion is supported. Replace, Move and Reset always rebuild
        /// the grid from the current count.
        /// </summary>
        protected void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IsInitialized) return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (InsertAtIndexSupported)
                        this.InsertItems(e.NewStartingIndex, e.NewItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                    {
                        this.ResetItems(this.items == null ? 0 : this.items.Count, this._contentPanelEndEdgeStationaryOnAdd, this._keepVelocityOnAdd);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (RemoveFromIndexSupported)
                        this.RemoveItems(e.OldStartingIndex, e.OldItems.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    else
                        this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;

                case NotifyCollectionChangedAction.Reset:
                    {
                        this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Performs the first layout from whatever list was assigned before initialization.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        protected virtual void ResetItemsIfInitialized()
        {
            // The Items setter calls this method, so assigning a list before initialization only
            // stores it.
            if (!IsInitialized) return;

            this.ResetItems(this.items == null ? 0 : this.items.Count, this.Parameters.contentPanelEndEdgeStationary, this.Parameters.keepVelocity);
        }

        /// <summary>
        /// Left empty, so the base Start logic does not run from here.
        /// </summary>
        protected override void Start() { }

        /// <summary>
        /// Has the same behaviour as OnGetPageCountRequest.
        /// </summary>
        public void OnRefreshPageCount(object sender, InteractionEventArgs e)
        {
            if (e.Context is PagingOptions context)
            {
                context.PageCount = _Params.GetPrefabsSummary();
                e.Callback?.Invoke();
            }
        }

        public void OnResetScroll(object sender, InteractionEventArgs e)
        {
            ResetScrollEvent?.Invoke();
        }

        public void OnResetPosScroll(object sender, InteractionEventArgs e)
        {
            // Jumps back to item 0.
            this.ScrollTo(0, 0, -1);
        }

        /// <summary>
        /// Calls Highlight on each IClickableItem in Items and skips entries of any other type. It
        /// runs on every RESET count change and before a rebuild caused by a change in view size.
        /// </summary>
        private void ResetScrollView()
        {
            if (this.Items == null) return;
            foreach (object data in this.Items)
            {
                if (data is IClickableItem item)
                {
                    item.Highlight();
                }
            }
        }

        public void OnMovePosScroll(object sender, InteractionEventArgs e)
        {
            if (e.Context is LoxodonOSAScrollContext_MoveScrollToPosition context)
            {
                ScrollTo(context.ItemIndex, 0, 0);
            }
        }
        public void OnScrollToFixedPosition(object sender, InteractionEventArgs e)
        {
            if (e.Context is LoxodonOSAScrollContext_MoveScrollToPosition context)
            {
                ScrollTo(context.ItemIndex, 803f, 306f);
            }
        }

        /// <summary>
        /// ItemIndex here is the group index. NumActiveCells is set to the group's cell count, and
        /// only that many leading cells are bound; a count of 0 binds none.
        /// </summary>
        protected override void UpdateViewsHolder(CellGroupViewsHolder<CellViewsHolder2> newOrRecycled)
        {
            int activeCellsCount = this._Params.GetCellCountOrZero(newOrRecycled.ItemIndex);

            newOrRecycled.NumActiveCells = activeCellsCount;

            for (int containedCellIndexInGroup = 0; containedCellIndexInGroup < activeCellsCount; containedCellIndexInGroup++)
                UpdateCellViewsHolder(newOrRecycled.ContainingCellViewsHolders[containedCellIndexInGroup]);
        }

        /// <summary>
        /// The group data is rebuilt before the base call, so the sizes and holders created during
        /// that call match the new items. A null Items is treated as an empty list.
        /// </summary>
        public override void ChangeItemsCount(ItemCountChangeMode changeMode, int itemsCountChange, int firstItemIndex = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (changeMode == ItemCountChangeMode.RESET)
                ResetScrollView();

            this._Params.RebuildGroupInfos(this.Items ?? Array.Empty<object>());

            base.ChangeItemsCount(changeMode, itemsCountChange, firstItemIndex, contentPanelEndEdgeStationary, keepVelocity);
        }

        protected override CellGroupViewsHolder<CellViewsHolder2> CreateViewsHolder(int itemIndex)
        {
            var newView = (GridCellGroupHolder)GetNewCellGroupViewsHolder();
            // Cells are created through GetCellPrefab, so each cell can use a different prefab
            // according to its item's ViewType.
            newView.SetupGroupCells(this._Params.GetGroupPrefab(itemIndex).gameObject, this._Params.Content, itemIndex, GetCellPrefab, this._Params.GetGroupInfoOrNull(itemIndex));
            foreach (var vh in newView.ContainingCellViewsHolders)
                OnCellViewsHolderCreated(vh, newView);

            // Runs after every cell has been created and passed to OnCellViewsHolderCreated.
            this.ConfigureCellsLayoutForGroup(newView);
            return newView;
        }

        /// <summary>
        /// Assigning the same reference does nothing. Otherwise the setter moves the change
        /// subscription from the old list to the new one and resets the grid if it is initialized.
        /// Assigning null unsubscribes and resets to 0 items.
        /// </summary>
        public System.Collections.IList Items
        {
            get { return items; }
            set
            {
                if (items == value) return;

                var obs = this.items as INotifyCollectionChanged;
                if (obs != null)
                    obs.CollectionChanged -= OnItemsCollectionChanged;

                this.items = value;
                obs = this.items as INotifyCollectionChanged;
                if (obs != null)
                    obs.CollectionChanged += OnItemsCollectionChanged;

                ResetItemsIfInitialized();
            }
        }

        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            // Runs before the base rebuild, so items are highlighted before their views are laid
            // out again.
            ResetScrollView();
            base.RebuildLayoutDueToScrollViewSizeChange();
        }
    }
}
