// Stand-in for Unity uGUI (UnityEngine.UI): LayoutUtility reads the sizes of a rect's layout elements.
using System;

namespace UnityEngine.UI
{
    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis)
        {
            return GetLayoutProperty(rect, e => axis == 0 ? e.minWidth : e.minHeight);
        }

        public static float GetPreferredSize(RectTransform rect, int axis)
        {
            return Math.Max(GetMinSize(rect, axis), GetLayoutProperty(rect, e => axis == 0 ? e.preferredWidth : e.preferredHeight));
        }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return GetPreferredSize(rect, 0);
        }

        // The element of highest priority that sets the value wins; among equals, the largest value.
        private static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property)
        {
            if (rect == null)
            {
                return 0f;
            }
            float result = 0f;
            int priority = int.MinValue;
            foreach (var element in rect.GetComponents<ILayoutElement>())
            {
                var behaviour = element as Behaviour;
                if (behaviour != null && !behaviour.isActiveAndEnabled)
                {
                    continue;
                }
                float value = property(element);
                if (value < 0f)
                {
                    continue;
                }
                if (element.layoutPriority > priority)
                {
                    priority = element.layoutPriority;
                    result = value;
                }
                else if (element.layoutPriority == priority && value > result)
                {
                    result = value;
                }
            }
            return result;
        }
    }
}
