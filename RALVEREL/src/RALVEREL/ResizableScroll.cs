/*
 * Extends the OSA-based BaseScroll for items whose height follows their content. A model whose
 * IsMarked is set makes UpdateViewsHolder mark its views holder for rebuild and schedule a
 * visibility twin pass. When that pass reports a height change, the model's mark is cleared. Every
 * model gets MarkAsChanged on a viewport size change or a RESET count change, before the base
 * class lays out again.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;

namespace RALVEREL
{
    public abstract class ResizableScroll<TModelData, TModel, TParams, TItemViewsHolder> : BaseScroll<TModelData, TModel, TParams, TItemViewsHolder>
        where TParams : BaseParamsWithPrefab
        where TModel : MarkableData<TModelData>, new()
        where TItemViewsHolder : ContentFitView<TModel>, new()
    {
        protected override void OnItemHeightChangedPreTwinPass(TItemViewsHolder vh)
        {
            base.OnItemHeightChangedPreTwinPass(vh);
            Data[vh.ItemIndex].ClearMark();
        }

        

        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            // Marking comes first so the base relayout runs after every model has been flagged.
            MarkAllModelsForRebuild();
            base.RebuildLayoutDueToScrollViewSizeChange();
        }

        void MarkAllModelsForRebuild()
        {
            foreach (var model in Data)
            {
                model.MarkAsChanged();
            }
        }

        protected override void UpdateViewsHolder(TItemViewsHolder newOrRecycled)
        {
            base.UpdateViewsHolder(newOrRecycled);

            if (Data[newOrRecycled.ItemIndex].IsMarked)
            {
                newOrRecycled.MarkForRebuild();
                ScheduleComputeVisibilityTwinPass(true);
            }
        }

        public override void ChangeItemsCount(ItemCountChangeMode changeMode, int itemsCount, int indexIfInsertingOrRemoving = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            // Only RESET marks all models; inserts and removals leave existing marks as they are.
            if (changeMode == ItemCountChangeMode.RESET)
            {
                MarkAllModelsForRebuild();
            }
            base.ChangeItemsCount(changeMode, itemsCount, indexIfInsertingOrRemoving, contentPanelEndEdgeStationary, keepVelocity);
        }
    }
}
