/*
 * Keeps a SimpleScrollSnap's size equal to its viewport. Start switches the scroll to manual size
 * control, and each frame Update copies the viewport rect size into the scroll's size whenever it
 * differs from the cached size.
 */
using System;
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;

namespace RALVEREL {
    public class SimpleScrollSnapFitController : MonoBehaviour {

        [SerializeField]
        private SimpleScrollSnap _scroll;

        private Vector2 _scrollSizeCache = Vector2.zero;

        private void Start() {
            _scroll.sizeControl = SimpleScrollSnap.SizeControl.Manual;
        }

        /// <summary>
        /// Unity calls Reset in the editor when the component is added or reset, so the reference
        /// fills in from a SimpleScrollSnap on the same object.
        /// </summary>
        private void Reset() {
            if (TryGetComponent<SimpleScrollSnap>(out var scroll)) {
                _scroll = scroll;
            }
        }

        private void Update() {
            // The cache starts at zero, so the first frame whose viewport has a non-zero size
            // writes the size.
            if (Math.Abs(_scrollSizeCache.x - _scroll.Viewport.rect.size.x) < float.Epsilon
                && Math.Abs(_scrollSizeCache.y - _scroll.Viewport.rect.size.y) < float.Epsilon) {
                return;
            }

            _scrollSizeCache = _scroll.Viewport.rect.size;
            _scroll.size = _scrollSizeCache;
        }
    }
}
