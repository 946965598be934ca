/*
 * Scales a UI Image with one uniform factor so that, at native size, it either covers or fits
 * inside a target RectTransform. Resize sets native size, caches both rect sizes and picks the
 * scale. Awake runs it once, and LateUpdate reruns it whenever a cached size no longer matches the
 * live rects.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace RALVEREL
{
    public class AutoFitImage : UIMonoBehaviour
    {
        /// <summary>
        /// Bigger takes the larger axis ratio so the image covers the target; Smaller takes the
        /// smaller ratio so it fits inside.
        /// </summary>
        [SerializeField]
        private CompareDirection _preserveType;

        [SerializeField]
        private Image _image;

        [SerializeField]
        private RectTransform _fitTarget;

        /// <summary>
        /// When set, an image that already exceeds the target on both axes in the chosen direction
        /// keeps scale 1 instead of being rescaled.
        /// </summary>
        [SerializeField]
        private bool _overflow = true;

        /// <summary>
        /// Sizes cached by the last Resize, which OnHasSizeDiff compares with the live rects.
        /// </summary>
        private Vector2 _targetSize = Vector2.zero;

        private Vector2 _imageSize = Vector2.zero;

        private void Awake()
        {
            Resize();
        }

        private void LateUpdate()
        {
            if (OnHasSizeDiff())
            {
                Resize();
            }
        }

        private void Resize()
        {
            _image.SetNativeSize();
            _imageSize.x = _image.rectTransform.rect.width;
            _imageSize.y = _image.rectTransform.rect.height;
            _targetSize.x = _fitTarget.rect.width;
            _targetSize.y = _fitTarget.rect.height;

            // A zero width or height would make the ratios below divide by zero, so sizing stops
            // here.
            if (Mathf.Abs(_imageSize.x) < float.Epsilon || Mathf.Abs(_imageSize.y) < float.Epsilon)
            {
                rectTransform.localScale = Vector3.one;
                return;
            }

            switch (_preserveType)
            {
                case CompareDirection.Bigger:
                {
                    // With overflow on, an image already larger than the frame on both axes is
                    // left at scale 1. That reset goes to the image's transform.
                    if (_overflow && _targetSize.x < _imageSize.x && _targetSize.y < _imageSize.y)
                    {
                        _image.rectTransform.localScale = Vector3.one;
                        return;
                    }

                    // Example: a 200x100 target and a 100x100 image give ratios 2 and 1; Max picks
                    // 2, so the image becomes 200x200 and covers the target.
                    float scaleX = _targetSize.x / _imageSize.x;
                    float scaleY = _targetSize.y / _imageSize.y;
                    _image.rectTransform.localScale = Vector3.one * Mathf.Max(scaleX, scaleY);
                    return;
                }
                case CompareDirection.Smaller:
                {
                    if (_overflow && _targetSize.x > _imageSize.x && _targetSize.y > _imageSize.y)
                    {
                        _image.rectTransform.localScale = Vector3.one;
                        return;
                    }

                    // With the same numbers, Min picks 1, so the image stays 100x100 inside the
                    // 200x100 target.
                    float scaleX = _targetSize.x / _imageSize.x;
                    float scaleY = _targetSize.y / _imageSize.y;
                    _image.rectTransform.localScale = Vector3.one * Mathf.Min(scaleX, scaleY);
                    return;
                }
            }
        }

        /// <summary>
        /// Scaling changes only localScale, not rect size, so a Resize does not by itself trigger
        /// another one on the next frame.
        /// </summary>
        private bool OnHasSizeDiff()
        {
            return Math.Abs(_targetSize.x - _fitTarget.rect.width) > float.Epsilon ||
                   Math.Abs(_targetSize.y - _fitTarget.rect.height) > float.Epsilon ||
                   Math.Abs(_imageSize.x - _image.rectTransform.rect.width) > float.Epsilon ||
                   Math.Abs(_imageSize.y - _image.rectTransform.rect.height) > float.Epsilon;
        }
    }
}
