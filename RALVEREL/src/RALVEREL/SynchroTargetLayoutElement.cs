/*
 * Lets a layout element follow a size that is pushed to it from elsewhere, by setting its
 * preferred width or height from a given value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [RequireComponent(typeof(LayoutElement))]
    public class SynchroTargetLayoutElement : SynchroTarget
    {
        private LayoutElement _layoutElement;

        /// <summary>
        /// Caches the LayoutElement and fetches it again with GetComponent whenever IsValid rejects
        /// the cached reference.
        /// </summary>
        private LayoutElement layoutElement
        {
            get
            {
                if (UnityExtensions.IsValid(_layoutElement))
                {
                    return _layoutElement;
                }

                _layoutElement = GetComponent<LayoutElement>();
                return _layoutElement;
            }
        }

        /// <summary>
        /// Any axis other than Horizontal is treated as vertical. The value plus margin is clamped
        /// to the base class limits, so value 100, margin 10, min 50 and max 80 give 80.
        /// </summary>
        public override void Synchro(RectTransform.Axis axis, float value)
        {
            if (axis == RectTransform.Axis.Horizontal)
            {
                layoutElement.preferredWidth = Mathf.Clamp(value + _margin.width, _min.width, _max.width);
            }
            else
            {
                layoutElement.preferredHeight = Mathf.Clamp(value + _margin.height, _min.height, _max.height);
            }
        }
    }
}
