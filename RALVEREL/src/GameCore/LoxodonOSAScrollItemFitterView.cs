/*
 * Base view for scroll items whose size comes from a required ContentSizeFitter. After a data
 * context is applied, the item's layout is rebuilt at once so that its new size is known.
 * MarkForRebuild and UnmarkForRebuild switch the fitter on and off, so it resizes the item only
 * while the item is marked.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [RequireComponent(typeof(ContentSizeFitter))]
    public abstract class LoxodonOSAScrollItemFitterView<T> : LoxodonOSAScrollItemView<T> where T : PanelViewModel, IClickableItem
    {
        private ContentSizeFitter _contentSizeFitter;
        /// <summary>
        /// Looks up the fitter on first access and caches it for the calls that follow.
        /// </summary>
        private ContentSizeFitter ContentSizeFitter
        {
            get
            {
                if (_contentSizeFitter == null)
                {
                    _contentSizeFitter = GetComponent<ContentSizeFitter>();
                }

                return _contentSizeFitter;
            }
        }

        protected override void ApplyDataContext(T scrollData)
        {
            base.ApplyDataContext(scrollData);
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public override void MarkForRebuild()
        {
            ContentSizeFitter.enabled = true;
        }

        public override void UnmarkForRebuild()
        {
            ContentSizeFitter.enabled = false;
        }
    }
}
