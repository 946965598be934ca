/*
 * Keeps a scroll item's length along the scroll axis pinned to a stored size. Width is used for
 * horizontal lists and height otherwise. The size is reapplied after data binding, on rebuild
 * requests, and whenever a subclass supplies a new size.
 */
using Loxodon.Framework.ViewModels;
using TMPro;
using UnityEngine;

namespace RALVEREL
{
    public abstract class LoxodonOSAScrollItemFixedView<T> : LoxodonOSAScrollItemView<T> where T : PanelViewModel, IClickableItem
    {
        [SerializeField] Vector2 _sizeDelta = Vector2.zero;

        /// <summary>
        /// Does not call the base rebuild. The only work done is reapplying the fixed size.
        /// </summary>
        public override void MarkForRebuild()
        {
            FixRectTransformSizeDelta();
        }

        protected void SetFixedSize(Vector2 sizeDelta)
        {
            _sizeDelta = sizeDelta;
            FixRectTransformSizeDelta();
        }

        void FixRectTransformSizeDelta()
        {
            // When _baseParams is null, the vertical branch runs, so height is the dimension
            // fixed.
            if (_baseParams != null
                && _baseParams.IsHorizontal)
            {
                // Skips the write when the current size already matches, so an unchanged item is
                // not resized again.
                if (Mathf.Abs(rectTransform.sizeDelta.x - _sizeDelta.x) < float.Epsilon)
                    return;
                UiTextHelpers.SetWidth(rectTransform, _sizeDelta.x);
            }
            else
            {
                if (Mathf.Abs(rectTransform.sizeDelta.y - _sizeDelta.y) < float.Epsilon)
                    return;
                UiTextHelpers.SetHeight(rectTransform, _sizeDelta.y);
            }
        }

        protected override void ApplyDataContext(T viewModel)
        {
            base.ApplyDataContext(viewModel);
            FixRectTransformSizeDelta();
        }
    }
}
