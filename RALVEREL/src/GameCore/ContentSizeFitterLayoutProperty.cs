/*
 * Serializable layout setting that gives a size either as a fixed number or as a target
 * RectTransform's current width or height. Mode None marks it as disabled.
 */
using UnityEngine;

namespace RALVEREL
{
    [System.Serializable]
    public class ContentSizeFitterLayoutProperty
    {
        [SerializeField] LayoutSizeMode _type = LayoutSizeMode.None;
        [SerializeField] RectTransform _target;
        [SerializeField] float _value = 0.0f;

        public bool IsEnable => _type != LayoutSizeMode.None;

        /// <summary>
        /// Returns 0 for None, for any unlisted mode, or when the target fails
        /// UnityExtensions.IsValid. For example, TargetWidth with a 200-wide rect gives 200.
        /// </summary>
        public float Value
        {
            get
            {
                switch (_type)
                {
                    case LayoutSizeMode.Value: return _value;
                    case LayoutSizeMode.TargetWidth:
                        {
                            if (UnityExtensions.IsValid(_target)) return _target.rect.width;
                        }
                        break;
                    case LayoutSizeMode.TargetHeight:
                        {
                            if (UnityExtensions.IsValid(_target)) return _target.rect.height;
                        }
                        break;
                }

                return 0.0f;
            }
        }
    }
}
