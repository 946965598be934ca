/*
 * Abstract base for items in an OSA scroll list that are bound to a view model. It keeps the
 * adapter parameters the list hands in and copies the view type from each bound view model.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class LoxodonOSAScrollItemView<T> : ViewBase<T>, IPanelView, IItemView
        where T : PanelViewModel, IClickableItem
    {
        #region IGGPScrollItem 구혌
        protected Com.TheFallenGames.OSA.Core.BaseParams _baseParams;
        public void SetParams(Com.TheFallenGames.OSA.Core.BaseParams param) => _baseParams = param;

        #endregion

        #region IPanelView 구혌
        /// <summary>
        /// Stays -1 until a non-null view model is applied; applying null keeps the previous type.
        /// </summary>
        public int ViewType { get; protected set; } = -1;

        /// <summary>
        /// Explicit interface member that exposes the component's own GameObject through
        /// IPanelView.
        /// </summary>
        GameObject IPanelView.gameObject => gameObject;
        public virtual void OnBeforeDestroy() { }
        public virtual void UnmarkForRebuild() { }
        #endregion

        protected override void ApplyDataContext(T viewModel)
        {
            base.ApplyDataContext(viewModel);
            if (viewModel != null)
                ViewType = viewModel.ViewType;
        }

        public virtual void MarkForRebuild() { }
    }
}
