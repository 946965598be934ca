/*
 * Resizes this RectTransform along one axis to a given length plus a margin, clamped between a
 * minimum and a maximum for that axis. The default maximum leaves the upper bound open.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [DisallowMultipleComponent]
    public class SynchroTarget : UIMonoBehaviour
    {
        [SerializeField] protected RectSize _min;
        [SerializeField] protected RectSize _max = new RectSize(float.MaxValue, float.MaxValue);
        [SerializeField] protected RectSize _margin;

        public virtual void MarkLayoutForRebuild() { LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }

        public virtual void Synchro(RectTransform.Axis axis, float minusValue)
        {
            // For example, a length of 100 with a margin of 20 and a minimum of 150 gives 150.
            rectTransform.SetSizeWithCurrentAnchors(axis,
                axis == RectTransform.Axis.Horizontal ? Mathf.Clamp(minusValue + _margin.width, _min.width, _max.width) : Mathf.Clamp(minusValue + _margin.height, _min.height, _max.height));
        }
    }
}
