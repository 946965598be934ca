/*
 * Views holder for one grid row that can hold several cells laid out by group parameters, or a
 * single cell. SetupGroupCells clones one prefab per entry in the group's cell index list, with
 * each prefab chosen by the provider delegate. It sizes the row from the group parameters and
 * keeps them so that later index updates map slot i to CellIndexes[i]. SetupSingleCell clears
 * those parameters, so index updates fall back to the base class's default indexing. Either setup
 * must run before the holder is used, because both create the cell instances that CollectViews and
 * the index logic read.
 */
using UnityEngine;
using Addon.LoxodonFramework.OSA;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;

public class GridCellGroupHolder : CellGroupViewsHolder<CellViewsHolder2>
{


    public int CellItemIndex
    {
        get
        {
            // Reports an item index only when the row holds exactly one cell; multi-cell rows and
            // rows not yet set up give -1. The setter ignores any value.
            if(_ContainingCellInstances != null && _ContainingCellInstances.Length == 1)
                return (ContainingCellViewsHolders[0].ItemIndex);
            return -1;
        }
        set
        {
        }
    }
    /// <summary>
    /// Set by SetupGroupCells and cleared by SetupSingleCell; its presence decides which indexing
    /// UpdateIndicesOfContainingCells uses.
    /// </summary>
    private LoxodonOSAParam_Grid.CellGroupParams _groupInfo;

    protected override void UpdateIndicesOfContainingCells()
    {
        if (_groupInfo == null)
        {
            base.UpdateIndicesOfContainingCells();
            return;
        }
        // Indices come straight from the group list, so they need not be contiguous: CellIndexes
        // [4, 9] puts item 4 in slot 0 and item 9 in slot 1.
        for (int i = 0; i < _Capacity; ++i)
        {
            ContainingCellViewsHolders[i].ItemIndex = _groupInfo.CellIndexes[i];
        }
    }

    public void SetupGroupCells(
        GameObject groupPrefab, 
        RectTransform contentParent,
        int itemIndex, 
        CellPrefabProvider prefabProvider,
        LoxodonOSAParam_Grid.CellGroupParams groupInfo)
    {
        Init(groupPrefab, contentParent, itemIndex, true, false);
        _groupInfo = groupInfo;
        // Capacity follows the list length, so an empty list creates no cells, while the row is
        // still sized from groupInfo.
        _Capacity = groupInfo.CellIndexes.Count;
        Transform parent = groupPrefab.transform;
        _ContainingCellInstances = new RectTransform[_Capacity];

        for (int i = 0; i < _Capacity; ++i)
        {
            // The provider is called with the cell's data index, not the slot number, so each cell
            // can use a different prefab. The clone is created under the prefab's transform and
            // then moved under root.
            RectTransform newSlot = (UnityEngine.Object.Instantiate(prefabProvider(groupInfo.CellIndexes[i]).gameObject, parent, false)).transform as RectTransform;
            newSlot.gameObject.SetActive(true);
            newSlot.SetParent(root);
            _ContainingCellInstances[i] = newSlot;
        }
        // The row takes its size from the group parameters, not from the sizes of the cloned
        // cells.
        root.sizeDelta = groupInfo.Size;

        CollectViews();
    }

    public void SetupSingleCell(
        GameObject groupPrefab,
        RectTransform cellPrefab,
        RectTransform contentParent,
        int itemIndex,
        bool optionA = true,
        bool optionB = true)
    {
        Init(groupPrefab,
            contentParent, 
            itemIndex,
            true,
            false);
        // No group info here, so UpdateIndicesOfContainingCells uses the default indexing for a
        // single-cell row.
        _groupInfo = null;
        _Capacity = 1;
        Transform parent = groupPrefab.transform;
        _ContainingCellInstances = new RectTransform[_Capacity];

        for (int i = 0; i < _Capacity; ++i)
        {
            RectTransform newSlot = (UnityEngine.Object.Instantiate(cellPrefab.gameObject, parent, false)).transform as RectTransform;
            newSlot.gameObject.SetActive(true);
            newSlot.SetParent(root);
            _ContainingCellInstances[i] = newSlot;
        }
        // A single-cell row is exactly as large as the cell prefab's rect.
        root.sizeDelta = cellPrefab.rect.size;

        CollectViews();
    }

    /// <summary>
    /// Maps a cell's data index to the prefab that is cloned for that cell.
    /// </summary>
    public delegate RectTransform CellPrefabProvider(int cellIndex);
}
