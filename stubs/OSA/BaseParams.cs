// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Core): the adapter's parameters.
using System;
using Com.TheFallenGames.OSA.Core.Data.Animations;
using UnityEngine;

namespace Com.TheFallenGames.OSA.Core
{
    [Serializable]
    public class BaseParams
    {
        public enum OrientationEnum
        {
            VERTICAL,
            HORIZONTAL
        }

        [Serializable]
        public class GalleryEffectParams
        {
            public float OverallAmount;
        }

        [Serializable]
        public class Effects
        {
            public GalleryEffectParams Gallery = new GalleryEffectParams();
            public bool LoopItems;
        }

        [Serializable]
        public class AnimationParams
        {
            public AnimationCancelling Cancel = new AnimationCancelling();
        }

        public RectTransform Content;
        public RectTransform Viewport;
        public OrientationEnum Orientation;
        public float ContentSpacing;
        public bool UseUnscaledTime = true;
        public Effects effects = new Effects();
        public AnimationParams Animation = new AnimationParams();
        [SerializeField] float _DefaultItemSize = 60f;

        public float DefaultItemSize
        {
            get { return _DefaultItemSize; }
            set { _DefaultItemSize = value; }
        }

        public RectTransform ScrollViewRT { get; private set; }

        public bool IsHorizontal => Orientation == OrientationEnum.HORIZONTAL;

        /// <summary>
        /// Fills what the inspector left empty: the scroll view is the adapter's own RectTransform, the viewport
        /// defaults to it, and the content to a new child of the viewport.
        /// </summary>
        public virtual void InitIfNeeded(IOSA iAdapter)
        {
            ScrollViewRT = iAdapter.AsMonoBehaviour.transform as RectTransform;
            if (!Viewport)
                Viewport = ScrollViewRT;
            if (!Content)
            {
                var go = new GameObject("Content", typeof(RectTransform));
                Content = go.transform as RectTransform;
                Content.SetParent(Viewport, false);
            }
        }

        public void AssertValidWidthHeight(RectTransform rt)
        {
            var size = rt.rect.size;
            if (size.x <= 0f || size.y <= 0f)
                throw new OSAException(rt.name + ": width and height must be > 0 (now " + size.x + "x" + size.y + ")");
        }
    }
}

namespace Com.TheFallenGames.OSA.CustomParams
{
    using Com.TheFallenGames.OSA.Core;

    [Serializable]
    public class BaseParamsWithPrefab : BaseParams
    {
        public RectTransform ItemPrefab;

        /// <summary>The item prefab's size along the scroll axis becomes the default item size.</summary>
        public override void InitIfNeeded(IOSA iAdapter)
        {
            base.InitIfNeeded(iAdapter);
            if (!ItemPrefab)
                throw new OSAException("ItemPrefab is not set");
            AssertValidWidthHeight(ItemPrefab);
            DefaultItemSize = IsHorizontal ? ItemPrefab.rect.width : ItemPrefab.rect.height;
        }
    }
}

namespace Com.TheFallenGames.OSA.Core.Data.Animations
{
    [Serializable]
    public class AnimationCancelling
    {
        [Serializable]
        public class UserAnimationsCancelling
        {
            public bool OnCountChanges = true;
            public bool OnSizeChanges = true;
        }

        public UserAnimationsCancelling UserAnimations = new UserAnimationsCancelling();
    }

    public enum AnimationFunctionType
    {
        SLOW_OUT,
        LINEAR
    }
}
