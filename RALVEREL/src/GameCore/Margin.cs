/*
 * A serializable four-sided float margin given as left, top, right and bottom. Every derived
 * property is a sum of two opposite sides, and every vector property pairs those sums.
 */
using System;

namespace RALVEREL
{
    /// <summary>
    /// 좌측, 상단, 우측, 하단 여백
    /// </summary>
    [Serializable]
    public struct Margin
    {
        public float left;
        public float top;
        public float right;
        public float bottom;

        /// <summary>
        /// Example: left 4 and right 6 give horizontal 10.
        /// </summary>
        public float horizontal => left + right;
        public float vertical => top + bottom;

        public UnityEngine.Vector2 Total => new UnityEngine.Vector2(horizontal, vertical);

        /// <summary>
        /// Parameters are taken in left, top, right, bottom order. The order of the assignments
        /// inside has no effect.
        /// </summary>
        public Margin(float _left, float _top, float _right, float _bottom)
        {
            this.left = _left;
            this.right = _right;
            this.top = _top;
            this.bottom = _bottom;
        }

        /// <summary>
        /// 상하 총합
        /// </summary>
        public float VerticalTotal => top + bottom;
        /// <summary>
        /// 좌우 총합
        /// </summary>
        public float HorizontalInset => left + right;
        /// <summary>
        /// 좌우 총합
        /// </summary>
        public float HorizontalPadding => left + right;        
        /// <summary>
        /// 상하 총합
        /// </summary>
        public float VerticalMargin => top + bottom;
        /// <summary>
        /// 상하 총합
        /// </summary>
        public float VerticalPadding => top + bottom;

        public float VerticalInset => top + bottom;

        /// <summary>
        /// PaddingVector, TotalPaddingVector and HorizontalPaddingVector each equal Total, (left +
        /// right, top + bottom).
        /// </summary>
        public UnityEngine.Vector2 PaddingVector => new UnityEngine.Vector2(horizontal, VerticalMargin);
        public UnityEngine.Vector2 TotalPaddingVector => new UnityEngine.Vector2(HorizontalPadding, VerticalMargin);
        public UnityEngine.Vector2 HorizontalPaddingVector => new UnityEngine.Vector2(HorizontalPadding, vertical);
    }

}
