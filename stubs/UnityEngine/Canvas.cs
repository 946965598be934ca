// Stand-in for Unity (UnityEngine): Canvas, CanvasGroup and CanvasRenderer holding their state; nothing is drawn.
using System;

namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    [Flags]
    public enum AdditionalCanvasShaderChannels
    {
        None = 0,
        TexCoord1 = 1,
        TexCoord2 = 2,
        TexCoord3 = 4,
        Normal = 8,
        Tangent = 16
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public int sortingOrder { get; set; }
        public int targetDisplay { get; set; }
        public float planeDistance { get; set; } = 100f;
        public Camera worldCamera { get; set; }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform != null ? transform.parent : null; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null)
                    {
                        root = c;
                    }
                }
                return root;
            }
        }

        /// <summary>
        /// This stub has an empty body, unlike Unity, which rebuilds the layout and geometry of
        /// every canvas.
        /// </summary>
        public static void ForceUpdateCanvases()
        {
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp01(value); }
        }

        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        private Color m_Color = Color.white;
        private float m_Alpha = 1f;

        public void SetColor(Color color) => m_Color = color;
        public Color GetColor() => m_Color;
        public void SetAlpha(float alpha) => m_Alpha = alpha;
        public float GetAlpha() => m_Alpha;

        public void Clear()
        {
        }
    }
}
