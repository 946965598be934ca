// Stand-in for MPUIKit (namespace MPUIKIT): MPImage, a procedural UI image that keeps its shape, outline and gradient settings.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MPUIKIT
{
    /// <summary>A gradient setting as the colour themes hand it to images; drawing does nothing here.</summary>
    [Serializable]
    public struct GradientEffect
    {
    }

    [Serializable]
    public struct Rectangle
    {
        /// <summary>Corner radii in MPImage's corner order.</summary>
        public Vector4 CornerRadius;
    }

    public class MPImage : Image
    {
        [SerializeField] GradientEffect m_GradientEffect;
        [SerializeField] Rectangle m_Rectangle;
        [SerializeField] Color m_OutlineColor = Color.black;

        public GradientEffect GradientEffect
        {
            get { return m_GradientEffect; }
            set { m_GradientEffect = value; SetVerticesDirty(); }
        }

        public Rectangle Rectangle
        {
            get { return m_Rectangle; }
            set { m_Rectangle = value; SetVerticesDirty(); }
        }

        public Color OutlineColor
        {
            get { return m_OutlineColor; }
            set { m_OutlineColor = value; SetVerticesDirty(); }
        }
    }
}
