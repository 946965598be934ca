/*
 * Packs a flat list of item models into variable-size cell groups (rows in vertical orientation,
 * columns otherwise) and answers the grid adapter's group queries from them. RebuildGroupInfos
 * maps each model's ViewType to an entry in Prefabs. It then fills _groupInfos greedily until the
 * next prefab would overflow the scroll view along the group axis. GetNumberOfRequiredGroups,
 * GetGroupIndex and GetGroupPrefab only read _groupInfos, so it has to be rebuilt before the
 * adapter asks about a new set of models.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Addon.LoxodonFramework.OSA
{
    [System.Serializable]
    public class LoxodonOSAParam_Grid : GridParams
    {
        [Header("Loxodon OSA")]
        public bool contentPanelEndEdgeStationary;

        /// <summary>
        /// iew의 타입마다 다른 프리팹을 갖는다면 index에 prefab을 연결하여 사용.
        /// iew의 타입이 하나라면 prefab은 하나만 필요하다.
        /// </summary>
        public GameObject[] Prefabs;

        /// <summary>
        /// Size holds the group's extent along its axis, spacing included, and its largest cell
        /// extent across that axis; CellIndexes lists the group's model indexes in ascending order.
        /// </summary>
        public class CellGroupParams
        {
            public Vector2 Size;
            public readonly List<int> CellIndexes = new List<int>();
        }

        /// <summary>
        /// Filled only by RebuildGroupInfos; a group's position in this list is the group index
        /// that every query below uses.
        /// </summary>
        private List<CellGroupParams> _groupInfos = new List<CellGroupParams>();

        public bool keepVelocity = true;


#region IGroupAdapter implementation

        #region IGridAdapter implementation

        /// <summary>
        /// Returns the position of the first group containing the cell; for example, groups [0,1,2]
        /// and [3,4] with cell 4 give 1. A cell that is in no group, such as a model skipped for
        /// lacking a prefab, makes First throw InvalidOperationException.
        /// </summary>
        public override int GetGroupIndex(int cellIndex)
        {
            int groupIndex = _groupInfos
                .Select((v, i) => new {info = v, index = i})
                .First(t => t.info.CellIndexes.Contains(cellIndex))
                .index;
            if (groupIndex < 0) return cellIndex;
            return groupIndex;
        }

        /// <summary>
        /// Ignores the expected count and returns the number of groups built by RebuildGroupInfos.
        /// </summary>
        public override int GetNumberOfRequiredGroups(int exptdCount) { return _groupInfos.Count; }

        /// <summary>
        /// groupViewType is used as a group index: an existing group gives the inactive object its
        /// computed Size, and any other value leaves the default size.
        /// </summary>
        public override LayoutGroup GetGroupPrefab(int groupViewType)
        {
            var cgo = new GameObject(ScrollViewRT.name + "_" + groupViewType + "_CellGroupPrefab",
                typeof(RectTransform));
            cgo.SetActive(false);
            cgo.transform.SetParent(ScrollViewRT, false);

            if (GetGroupInfoOrNull(groupViewType) != null)
            {
                ((RectTransform)cgo.transform).sizeDelta = GetGroupInfoOrNull(groupViewType).Size;
            }

            var lg = AddLayoutGroupToCellGroupPrefab(cgo);
            InitOrReinitCellGroupPrefabLayoutGroup(lg);

            return lg;
        }

        /// <summary>
        /// Spacing and force-expand apply only to horizontal or vertical groups; alignment and
        /// padding apply to any layout group, grids included.
        /// </summary>
        protected override void InitOrReinitCellGroupPrefabLayoutGroup(LayoutGroup cellGrpPrefabLayoutGrp)
        {
            // Extra params/components if it's a horizontal or vertical group
            var hv = cellGrpPrefabLayoutGrp as HorizontalOrVerticalLayoutGroup;
            if (hv)
            {
                hv.spacing = Grid.SpacingInGroup;
                hv.childForceExpandWidth = Grid.CellWidthForceExpandInGroup;
                hv.childForceExpandHeight = Grid.CellHeightForceExpandInGroup;
            }

            // The params which are also used for a GridLayoutGroup
            cellGrpPrefabLayoutGrp.childAlignment = Grid.AlignmentOfCellsInGroup;
            cellGrpPrefabLayoutGrp.padding = Grid.GroupPadding;
        }

#endregion

        /// <summary>
        /// An index at or past the group count gives 0; a negative index reaches the List indexer,
        /// which throws.
        /// </summary>
        public int GetCellCountOfGroup(int groupIndex)
        {
            if (groupIndex >= _groupInfos.Count)
            {
                return 0;
            }

            return _groupInfos[groupIndex].CellIndexes.Count;
        }

        public int GetCellCountOrZero(int groupIndex)
        {
            if (groupIndex >= _groupInfos.Count)
            {
                return 0;
            }

            return _groupInfos[groupIndex].CellIndexes.Count;
        }

        /// <summary>
        /// Same as above, but falls back to 1 instead of 0, as do the two variants that follow.
        /// </summary>
        public int GetCellCountOrOne(int groupIndex)
        {
            if (groupIndex >= _groupInfos.Count)
            {
                return 1;
            }

            return _groupInfos[groupIndex].CellIndexes.Count;
        }

        public int GetCellCountOrOneSafe(int groupIndex)
        {
            if (groupIndex >= _groupInfos.Count)
            {
                return 1;
            }

            return _groupInfos[groupIndex].CellIndexes.Count;
        }

        public int GetCellCountOrOneChecked(int groupIndex)
        {
            if (groupIndex >= _groupInfos.Count)
            {
                return 1;
            }

            return _groupInfos[groupIndex].CellIndexes.Count;
        }

        /// <summary>
        /// Starts at 1 and adds the cell counts of groups 1 to groupIndex-1, skipping group 0 and
        /// stopping at the last group; counts [3,2,4] with groupIndex 3 give 1+2+4 = 7.
        /// </summary>
        public int GetCellGroupStartingItemIndex(int groupIndex)
        {
            int startingIndex = 1;
            for (int i = 1; i < groupIndex && i < _groupInfos.Count; i++)
            {
                startingIndex += _groupInfos[i].CellIndexes.Count;
            }

            return startingIndex;
        }
        /// <summary>
        /// Sums all groups before groupIndex, clamped to the existing groups; counts [3,2,4] with
        /// groupIndex 2 give 5.
        /// </summary>
        public int CountCellsBeforeGroup(int groupIndex)
        {
            int startingIndex = 0;
            for (int i = 0; i < groupIndex && i < _groupInfos.Count; i++)
            {
                startingIndex += _groupInfos[i].CellIndexes.Count;
            }

            return startingIndex;
        }

        /// <summary>
        /// Skips group 0 and starts at 0; counts [3,2,4] with groupIndex 3 give 6.
        /// </summary>
        public int CountCellsBeforeGroupFromOne(int groupIndex)
        {
            int startingIndex = 0;
            for (int i = 1; i < groupIndex && i < _groupInfos.Count; i += 1)
            {
                startingIndex += _groupInfos[i].CellIndexes.Count;
            }

            return startingIndex;
        }
        
        
        
        /// <summary>
        /// When no cell prefab is assigned, the first entry of Prefabs becomes the cell prefab
        /// before base initialization runs.
        /// </summary>
        public override void InitIfNeeded(IOSA vsAdapter)
        {
            if (!Grid.CellPrefab && Prefabs.Length != 0)
                Grid.CellPrefab = Prefabs[0].transform as RectTransform;

            base.InitIfNeeded(vsAdapter);
        }
        #endregion


        /// <summary>
        /// Vertical orientation lays cells along x. A cell joins the current group while group
        /// width + spacing + its own width fits the scroll view width, and the group height becomes
        /// the tallest cell. Horizontal orientation does the same along y. For example, with width
        /// 500, spacing 10 and 200-wide cells, the running width is 200, then 410, then 620 &gt;
        /// 500, which closes a two-cell group. Every model must be an IClickableItem, or the cast
        /// throws.
        /// </summary>
        public void RebuildGroupInfos(IList _models)
        {

            CellGroupParams groupInfo = null;
            RectTransform prefab = null;
            _groupInfos.Clear();
            var groupSizeLimit = ScrollViewRT.rect.size;
            for (int i = 0; i < _models.Count; i++)
            {
                // Models whose ViewType has no prefab are skipped and belong to no group.
                prefab = GetPrefabRectTransform(((IClickableItem)_models[i]).ViewType);
                if (prefab == null)
                {
                    continue;
                }

                if (groupInfo == null)
                    groupInfo = new CellGroupParams();

                if (Orientation == BaseParams.OrientationEnum.VERTICAL)
                {
                    // An empty group accepts any first cell, even one larger than the limit, so
                    // the retry below always makes progress.
                    if (groupInfo.CellIndexes.Count == 0)
                    {
                        groupInfo.Size.x += prefab.sizeDelta.x;
                        groupInfo.Size.y = prefab.sizeDelta.y;
                        groupInfo.CellIndexes.Add(i);
                    }
                    else if (groupInfo.Size.x + Grid.SpacingInGroup + prefab.sizeDelta.x <= groupSizeLimit.x)
                    {
                        groupInfo.Size.x += Grid.SpacingInGroup + prefab.sizeDelta.x;
                        if (groupInfo.Size.y < prefab.sizeDelta.y)
                        {
                            groupInfo.Size.y = prefab.sizeDelta.y;
                        }

                        groupInfo.CellIndexes.Add(i);
                    }
                    else
                    {
                        // Decrementing i makes the loop revisit this model so that it starts the
                        // next group.
                        _groupInfos.Add(groupInfo);
                        groupInfo = null;
                        i = i - 1;
                    }
                }
                else
                {
                    if (groupInfo.CellIndexes.Count == 0)
                    {
                        groupInfo.Size.y += prefab.sizeDelta.y;
                        groupInfo.Size.x = prefab.sizeDelta.x;

                        groupInfo.CellIndexes.Add(i);
                    }
                    else if (groupInfo.Size.y + Grid.SpacingInGroup + prefab.sizeDelta.y <= groupSizeLimit.y)
                    {
                        groupInfo.Size.y += Grid.SpacingInGroup + prefab.sizeDelta.y;
                        if (groupInfo.Size.x < prefab.sizeDelta.x)
                        {
                            groupInfo.Size.x = prefab.sizeDelta.x;
                        }

                        groupInfo.CellIndexes.Add(i);
                    }
                    else
                    {
                        _groupInfos.Add(groupInfo);
                        groupInfo = null;
                        i = i - 1;
                    }
                }
            }

            // Keeps the last, partly filled group.
            if (groupInfo != null)
            {
                _groupInfos.Add(groupInfo);
            }
        }


        /// <summary>
        /// Returns null for an unset array or an index past its end, which RebuildGroupInfos treats
        /// as a skip.
        /// </summary>
        public RectTransform GetPrefabRectTransform(int viewIndex)
        {
            if (Prefabs != null && Prefabs.Length > viewIndex)
                return Prefabs[viewIndex].transform as RectTransform;
            return null;
        }

        public RectTransform GetPrefabTransform(int viewIndex)
        {
            if (Prefabs != null && Prefabs.Length > viewIndex)
                return Prefabs[viewIndex].transform as RectTransform;
            return null;
        }


        /// <summary>
        /// Checks both bounds, so any out-of-range index yields null.
        /// </summary>
        public CellGroupParams GetGroupInfoOrNull(int groupIndex)
        {
            if (groupIndex < 0 || groupIndex >= _groupInfos.Count)
            {
                return null;
            }

            return _groupInfos[groupIndex];
        }

        public CellGroupParams GetGroupInfoAt(int groupIndex)
        {
            if (groupIndex < 0 || groupIndex >= _groupInfos.Count)
            {
                return null;
            }

            return _groupInfos[groupIndex];
        }
        /// <summary>
        /// Returns null for models that are not IClickableItem; otherwise ViewType indexes Prefabs
        /// directly, so it must be a valid index. The next two methods do the same lookup.
        /// </summary>
        public GameObject GetPrefabForCell(object model)
        {
            var groupModel = model as IClickableItem;

            if (groupModel == null)
                return null;

            return Prefabs[groupModel.ViewType];
        }
        
        public GameObject GetPrefabForViewData(object model)
        {
            var groupModel = model as IClickableItem;

            if (groupModel == null)
                return null;

            return Prefabs[groupModel.ViewType];
        }

        public GameObject GetPrefabForItem(object model)
        {
            var groupModel = model as IClickableItem;

            if (groupModel == null)
                return null;

            return Prefabs[groupModel.ViewType];
        }

        /// <summary>
        /// Same sum as GetCellGroupStartingItemIndex, as is GetAllCellsCount;
        /// SumCellsFromSecondGroup matches CountCellsBeforeGroupFromOne.
        /// </summary>
        public int GetStartCellIndexOfGroup(int viewIndex)
        {
            int orgIndex = 1;
            for (int i = 1; i < viewIndex && i < _groupInfos.Count; i += 1)
            {
                orgIndex += _groupInfos[i].CellIndexes.Count;
            }
            
            return orgIndex;
        }

        public int GetAllCellsCount(int viewIndex)
        {
            int orgIndex = 1;
            for (int i = 1; i < viewIndex && i < _groupInfos.Count; i += 1)
            {
                orgIndex += _groupInfos[i].CellIndexes.Count;
            }
            
            return orgIndex;
        }
        
        public int SumCellsFromSecondGroup(int viewIndex)
        {
            int orgIndex = 0;
            for (int i = 1; i < viewIndex && i < _groupInfos.Count; i += 1)
            {
                orgIndex += _groupInfos[i].CellIndexes.Count;
            }
            
            return orgIndex;
        }

        public int GetPrefabsSummary()
        {
            return NumberFormatting.CalcPageCount(Prefabs);
        }
    }
}
