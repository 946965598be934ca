// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.CustomAdapters.GridView): a grid whose list items are groups (rows or columns) of cells.
using System;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Com.TheFallenGames.OSA.CustomAdapters.GridView
{
    [Serializable]
    public class GridConfig
    {
        public RectTransform CellPrefab;
        /// <summary>Cells in a group; 0 or less fits as many as the viewport's width (or height) holds.</summary>
        public int MaxCellsPerGroup = -1;
        public float SpacingInGroup;
        public bool CellWidthForceExpandInGroup;
        public bool CellHeightForceExpandInGroup;
        public TextAnchor AlignmentOfCellsInGroup = TextAnchor.UpperLeft;
        public RectOffset GroupPadding = new RectOffset();
    }

    [Serializable]
    public class GridParams : BaseParams
    {
        public GridConfig Grid = new GridConfig();

        LayoutGroup _CellGroupPrefab;

        public int CurrentUsedNumCellsPerGroup { get; private set; }

        public override void InitIfNeeded(IOSA iAdapter)
        {
            base.InitIfNeeded(iAdapter);
            if (!Grid.CellPrefab)
                throw new OSAException("Grid.CellPrefab is not set");
            AssertValidWidthHeight(Grid.CellPrefab);

            var cellSize = Grid.CellPrefab.rect.size;
            DefaultItemSize = IsHorizontal ? cellSize.x : cellSize.y;
            CurrentUsedNumCellsPerGroup = Grid.MaxCellsPerGroup > 0 ? Grid.MaxCellsPerGroup : CellsThatFit(cellSize);
        }

        int CellsThatFit(Vector2 cellSize)
        {
            var vp = Viewport.rect.size;
            float room = IsHorizontal ? vp.y : vp.x;
            float cell = IsHorizontal ? cellSize.y : cellSize.x;
            int n = (int)((room + Grid.SpacingInGroup) / (cell + Grid.SpacingInGroup));
            return Math.Max(1, n);
        }

        public virtual int GetGroupIndex(int cellIndex)
        {
            return cellIndex / CurrentUsedNumCellsPerGroup;
        }

        public virtual int GetNumberOfRequiredGroups(int cellsCount)
        {
            return cellsCount == 0 ? 0 : (cellsCount - 1) / CurrentUsedNumCellsPerGroup + 1;
        }

        /// <summary>An inactive group object under the scroll view, with the layout group that places its cells.</summary>
        public virtual LayoutGroup GetGroupPrefab(int forGroupAtIndex)
        {
            if (!_CellGroupPrefab)
            {
                var go = new GameObject(ScrollViewRT.name + "_CellGroupPrefab", typeof(RectTransform));
                go.SetActive(false);
                go.transform.SetParent(ScrollViewRT, false);
                _CellGroupPrefab = AddLayoutGroupToCellGroupPrefab(go);
                InitOrReinitCellGroupPrefabLayoutGroup(_CellGroupPrefab);
            }
            return _CellGroupPrefab;
        }

        protected LayoutGroup AddLayoutGroupToCellGroupPrefab(GameObject cellGroupPrefabGO)
        {
            if (IsHorizontal)
                return cellGroupPrefabGO.AddComponent<VerticalLayoutGroup>();
            return cellGroupPrefabGO.AddComponent<HorizontalLayoutGroup>();
        }

        protected virtual void InitOrReinitCellGroupPrefabLayoutGroup(LayoutGroup cellGroupPrefabLayoutGroup)
        {
            var hv = cellGroupPrefabLayoutGroup as HorizontalOrVerticalLayoutGroup;
            if (hv)
            {
                hv.spacing = Grid.SpacingInGroup;
                hv.childForceExpandWidth = Grid.CellWidthForceExpandInGroup;
                hv.childForceExpandHeight = Grid.CellHeightForceExpandInGroup;
            }
            cellGroupPrefabLayoutGroup.childAlignment = Grid.AlignmentOfCellsInGroup;
            cellGroupPrefabLayoutGroup.padding = Grid.GroupPadding;
        }
    }

    public class CellViewsHolder : AbstractViewsHolder
    {
        /// <summary>The child named "Views" when the cell has one, else the root; hidden when the cell is unused.</summary>
        public RectTransform views;

        public override void CollectViews()
        {
            base.CollectViews();
            var v = root.Find("Views") as RectTransform;
            views = v != null ? v : root;
        }

        public void InitWithExistingRootPrefab(RectTransform rootInstance)
        {
            root = rootInstance;
            CollectViews();
        }
    }

    /// <summary>A list item of the grid: a group object holding _Capacity cells, of which NumActiveCells are shown.</summary>
    public class CellGroupViewsHolder<TCellVH> : BaseItemViewsHolder where TCellVH : CellViewsHolder, new()
    {
        protected int _Capacity;
        protected RectTransform[] _ContainingCellInstances;
        int _ItemIndex;
        int _NumActiveCells;

        public TCellVH[] ContainingCellViewsHolders { get; private set; }

        public override int ItemIndex
        {
            get { return _ItemIndex; }
            set
            {
                _ItemIndex = value;
                if (ContainingCellViewsHolders != null)
                    UpdateIndicesOfContainingCells();
            }
        }

        public int NumActiveCells
        {
            get { return _NumActiveCells; }
            set
            {
                _NumActiveCells = value;
                for (int i = 0; i < _Capacity; i++)
                    ContainingCellViewsHolders[i].views.gameObject.SetActive(i < value);
            }
        }

        /// <summary>Instantiates the group from its prefab and numCells cells from the cell prefab inside it.</summary>
        public void Init(GameObject groupPrefab, RectTransform parent, int itemIndex, RectTransform cellPrefab, int numCells)
        {
            Init(groupPrefab, parent, itemIndex, true, false);
            _Capacity = numCells;
            _ContainingCellInstances = new RectTransform[numCells];
            for (int i = 0; i < numCells; i++)
            {
                var cell = UnityEngine.Object.Instantiate(cellPrefab.gameObject, root, false).transform as RectTransform;
                cell.gameObject.SetActive(true);
                _ContainingCellInstances[i] = cell;
            }
            CollectViews();
        }

        public override void CollectViews()
        {
            base.CollectViews();
            ContainingCellViewsHolders = new TCellVH[_Capacity];
            for (int i = 0; i < _Capacity; i++)
            {
                var cellVH = new TCellVH();
                cellVH.InitWithExistingRootPrefab(_ContainingCellInstances[i]);
                ContainingCellViewsHolders[i] = cellVH;
            }
            _NumActiveCells = _Capacity;
        }

        protected virtual void UpdateIndicesOfContainingCells()
        {
            for (int i = 0; i < _Capacity; i++)
                ContainingCellViewsHolders[i].ItemIndex = _ItemIndex * _Capacity + i;
        }
    }

    /// <summary>
    /// The adapter's item count is the cells' count; its list items are the groups that GridParams packs them in.
    /// </summary>
    public abstract class GridAdapter<TParams, TCellVH> : OSA<TParams, CellGroupViewsHolder<TCellVH>>
        where TParams : GridParams
        where TCellVH : CellViewsHolder, new()
    {
        int _CellsCount;

        public override bool InsertAtIndexSupported => false;
        public override bool RemoveFromIndexSupported => false;

        protected abstract void UpdateCellViewsHolder(TCellVH viewsHolder);

        /// <summary>itemsCount is in cells; the list below counts the groups they need.</summary>
        public override void ChangeItemsCount(ItemCountChangeMode changeMode, int itemsCount, int indexIfInsertingOrRemoving = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (changeMode != ItemCountChangeMode.RESET)
                throw new OSAException("A grid only supports ResetItems");
            _CellsCount = itemsCount;
            base.ChangeItemsCount(changeMode, _Params.GetNumberOfRequiredGroups(itemsCount), indexIfInsertingOrRemoving, contentPanelEndEdgeStationary, keepVelocity);
        }

        public override void Refresh(bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            ChangeItemsCount(ItemCountChangeMode.RESET, _CellsCount, -1, contentPanelEndEdgeStationary, keepVelocity);
        }

        protected virtual CellGroupViewsHolder<TCellVH> GetNewCellGroupViewsHolder()
        {
            return new CellGroupViewsHolder<TCellVH>();
        }

        protected override CellGroupViewsHolder<TCellVH> CreateViewsHolder(int itemIndex)
        {
            var group = GetNewCellGroupViewsHolder();
            group.Init(_Params.GetGroupPrefab(itemIndex).gameObject, _Params.Content, itemIndex, _Params.Grid.CellPrefab, _Params.CurrentUsedNumCellsPerGroup);
            foreach (var cell in group.ContainingCellViewsHolders)
                OnCellViewsHolderCreated(cell, group);
            ConfigureCellsLayoutForGroup(group);
            return group;
        }

        protected virtual void OnCellViewsHolderCreated(TCellVH cellVH, CellGroupViewsHolder<TCellVH> cellGroup)
        {
        }

        /// <summary>Gives each cell the group's size across the scroll axis, as the group's layout group would.</summary>
        protected virtual void ConfigureCellsLayoutForGroup(CellGroupViewsHolder<TCellVH> cellGroup)
        {
            int axis = _Params.IsHorizontal ? 0 : 1;
            foreach (var cell in cellGroup.ContainingCellViewsHolders)
                cell.root.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, (float)_ItemsDesc.defaultSize);
        }

        /// <summary>Shows the group's cells that hold items and binds each of them.</summary>
        protected override void UpdateViewsHolder(CellGroupViewsHolder<TCellVH> newOrRecycled)
        {
            int first = newOrRecycled.ItemIndex * _Params.CurrentUsedNumCellsPerGroup;
            int active = Math.Max(0, Math.Min(newOrRecycled.ContainingCellViewsHolders.Length, _CellsCount - first));
            newOrRecycled.NumActiveCells = active;
            for (int i = 0; i < active; i++)
                UpdateCellViewsHolder(newOrRecycled.ContainingCellViewsHolders[i]);
        }

        public TCellVH GetCellViewsHolderIfVisible(int withCellIndex)
        {
            var group = GetItemViewsHolderIfVisible(_Params.GetGroupIndex(withCellIndex));
            if (group == null)
                return null;
            foreach (var cell in group.ContainingCellViewsHolders)
            {
                if (cell.ItemIndex == withCellIndex)
                    return cell;
            }
            return null;
        }
    }
}
