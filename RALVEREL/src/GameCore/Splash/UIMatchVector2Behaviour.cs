/*
 * Resizes a target RectTransform from a given size, using one of five scaling helpers chosen by
 * matchCanvasType, and passes ratio to each helper unchanged. The four public methods run the same
 * switch and differ only in name, so calling any of them at start, on screen change, on update or
 * directly gives the same sizeDelta. The Width case uses ScaleByHeight and the Height case uses
 * ScaleByWidth. Any ResizeMode value outside the five cases leaves sizeDelta untouched. A change
 * to this mapping has to be repeated in all four methods to keep them identical.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
    public class UIMatchVector2Behaviour : MonoBehaviour
    {
        /// <summary>
        /// This must be assigned, because every method passes it to a helper and writes the result
        /// to its sizeDelta.
        /// </summary>
        [SerializeField] private RectTransform rectTransform;
        /// <summary>
        /// Defaults to Bigger, which uses FitRectOutside.
        /// </summary>
        [SerializeField] private ResizeMode matchCanvasType = ResizeMode.Bigger;
        /// <summary>
        /// Passed to every helper as it is; the default is 1.
        /// </summary>
        [SerializeField] private float ratio = 1.0f;


        /// <summary>
        /// Meant for screen size changes; it gives the same result as Match.
        /// </summary>
        public void ApplyMatchSizeOnScreenChange(Vector2 newSize)
        {
            switch (matchCanvasType)
            {
                // The Width mode is routed to ScaleByHeight.
                case ResizeMode.Width:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByHeight(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Height:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByWidth(rectTransform, newSize, ratio);
                    break;
                // Bigger fits the rect outside the size and Smaller fits it inside.
                case ResizeMode.Bigger:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectOutside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Smaller:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectInside(rectTransform, newSize, ratio);
                    break;
                // Both hands the size and ratio to ScaleVector.
                case ResizeMode.Both:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleVector(rectTransform, newSize, ratio);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Meant for the first sizing; it gives the same result as Match.
        /// </summary>
        public void ApplyMatchSizeOnStart(Vector2 newSize)
        {
            switch (matchCanvasType)
            {
                case ResizeMode.Width:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByHeight(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Height:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByWidth(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Bigger:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectOutside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Smaller:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectInside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Both:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleVector(rectTransform, newSize, ratio);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// This is the direct entry point, with the same mapping as the other three methods.
        /// </summary>
        public void Match(Vector2 newSize)
        {
            switch (matchCanvasType)
            {
                case ResizeMode.Width:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByHeight(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Height:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByWidth(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Bigger:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectOutside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Smaller:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectInside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Both:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleVector(rectTransform, newSize, ratio);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Meant for per-frame calls; it gives the same result as Match.
        /// </summary>
        public void ApplyMatchSizeOnUpdate(Vector2 newSize)
        {
            switch (matchCanvasType)
            {
                case ResizeMode.Width:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByHeight(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Height:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleByWidth(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Bigger:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectOutside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Smaller:
                    rectTransform.sizeDelta = SpriteScaleHelper.FitRectInside(rectTransform, newSize, ratio);
                    break;
                case ResizeMode.Both:
                    rectTransform.sizeDelta = SpriteScaleHelper.ScaleVector(rectTransform, newSize, ratio);
                    break;
                // An unlisted mode leaves the current sizeDelta as it is.
                default: break;
            }
        }
    }
}
