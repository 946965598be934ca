/*
 * Two unrelated UI pieces share this file. SlotCasinoMembershipParams extends the OSA list
 * parameters with prefab templates for a title, a membership overview, a header and eleven benefit
 * rows; InitIfNeeded checks each template and caches its current rect height. ColorThemeChange
 * colors the Graphic on its object from the theme palette, keyed by its UiThemeElement. The
 * palette lookup uses the transform on Awake and when color is assigned, or the StoneColor passed
 * to Change and its variants.
 */
using AlraNo.Script.Core.UI.ColorTheme;
using Com.TheFallenGames.OSA.Core;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RALVEREL
{
    namespace SlotCasino
    {
        [System.Serializable]
        public class SlotCasinoMembershipParams : BaseParams
        {
            public Prefab Title;
            public Prefab MembershipOverview;
            public Prefab Header;
            public Prefab[] Benefits;
            [System.NonSerialized] public bool
                freezeItemEndEdgeWhenResizing;

            /// <summary>
            /// Builds a new 14-entry array on each read; Benefits must hold at least 11 elements or
            /// this throws, and any entries past index 10 are left out.
            /// </summary>
            public RectTransform[] AllRectTransforms
            {
                get
                {
                    return new RectTransform[]
                    {
                        Title.Origin, MembershipOverview.Origin, Header.Origin,
                        Benefits[0].Origin, Benefits[1].Origin, Benefits[2].Origin, Benefits[3].Origin,
                        Benefits[4].Origin, Benefits[5].Origin, Benefits[6].Origin, Benefits[7].Origin,
                        Benefits[8].Origin, Benefits[9].Origin, Benefits[10].Origin
                    };
                }
            }


            [System.Serializable]
            public class Prefab
            {
                /// <summary>
                /// Height is copied from this rect only when one of the methods below runs, all of
                /// which do the same copy, so it does not follow later resizes of Origin.
                /// </summary>
                public RectTransform Origin;

                public float Height { get; private set; }

                public void ResetHeightFromOrigin()
                {
                    Height = Origin.rect.height;
                }

                public void ResetHeightFromOriginAlt()
                {
                    Height = Origin.rect.height;
                }

                public void UpdateOriginHeight()
                {
                    Height = Origin.rect.height;
                }

                public void UpdateHeightFromOrigin()
                {
                    Height = Origin.rect.height;
                }

                public void UpdateTitleHeight()
                {
                    Height = Origin.rect.height;
                }
            }

            public override void InitIfNeeded(IOSA osa)
            {
                // The base initialisation runs first, and each template is checked before its
                // height is cached.
                base.InitIfNeeded(osa);
                AssertValidWidthHeight(Title.Origin);
                Title
                    .UpdateOriginHeight();
                AssertValidWidthHeight(MembershipOverview.Origin);
                MembershipOverview.UpdateOriginHeight();
                AssertValidWidthHeight(Header.Origin);
                Header.UpdateOriginHeight();
                // Indices 0 to 10 are read, so a Benefits array shorter than 11 throws here.
                for (int i = 0; i < 11; i++)
                {
                    AssertValidWidthHeight(Benefits[i].Origin);
                    Benefits[i].UpdateOriginHeight();
                }
            }
        }
    }
}

namespace AlraNo.Script.Core.UI.ColorTheme
{
    [RequireComponent(typeof(Graphic))]
    public class ColorThemeChange : RALVEREL.UIMonoBehaviour
    {
        /// <summary>
        /// FormerlySerializedAs keeps values that were saved under the field name _colorType.
        /// </summary>
        [FormerlySerializedAs("_colorType")] [SerializeField]
        protected UiThemeElement _color;

        public UiThemeElement color
        {
            get => _color;
            // Assigning a new element applies its color at once, with the palette entry resolved
            // from this transform.
            set
            {
                _color = value;
                SetGraphicColor(ColorPalettes.SOColor.GetThemePopupColor(transform, _color));
            }
        }

        protected virtual void OnColorRefresh(Color color)
        {
            var graphic = GetComponent<Graphic>();
            if (graphic) graphic.color = color;
        }

        protected virtual void ApplyGraphicColor(Color color)
        {
            var graphic = GetComponent<Graphic>();
            if (graphic) graphic.color = color;
        }

        private void Awake()
        {
            // Applies the serialized element's color at startup, without needing a setter call.
            SetGraphicColor(ColorPalettes.SOColor.GetThemePopupColor(transform, _color));
        }

        public virtual void Change(StoneColor eNetWork)
        {
            // The palette entry is chosen by the given StoneColor instead of the transform;
            // ChangeFromSource and ChangeFromTarget do the same.
            SetGraphicColor(ColorPalettes.SOColor.GetThemePopupColor(eNetWork, _color));
        }

        protected virtual void OnColorChanged(Color color)
        {
            var graphic = GetComponent<Graphic>();
            if (graphic) graphic.color = color;
        }

        protected virtual void SetGraphicColor(Color color)
        {
            // The component is looked up on every call, and a missing or destroyed Graphic is
            // skipped through Unity's bool conversion.
            var graphic = GetComponent<Graphic>();
            if (graphic) graphic.color = color;
        }

        public virtual void ChangeFromSource(StoneColor eNetWork)
        {
            SetGraphicColor(ColorPalettes.SOColor.GetThemePopupColor(eNetWork, _color));
        }

        public virtual void ChangeFromTarget(StoneColor eNetWork)
        {
            SetGraphicColor(ColorPalettes.SOColor.GetThemePopupColor(eNetWork, _color));
        }
    }
}
