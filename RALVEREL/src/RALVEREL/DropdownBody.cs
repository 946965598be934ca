/*
 * Animates a dropdown panel between a collapsed state and an expanded size with DOTween. Awake
 * sets the collapsed state; Expand and Shrink flip a shared _expanded flag, ignore repeat calls,
 * kill running tweens, then tween size, anchored position and canvas-group alpha. Raycasts and
 * interaction are on only while expanded.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

namespace RALVEREL
{
    public class DropdownBody : UIMonoBehaviour
    {
        [SerializeField, Header("Expand")] private float _expandDuration = 0.5f;

        [SerializeField] private EventTrigger _eventTrigger;

        [SerializeField] private CanvasGroup _canvasGroup;

        [SerializeField] private Vector2 _minSize;

        [SerializeField] private float _expandStep1DrationRatio = 0.2f;

        [SerializeField] private Vector2 _expandStep1Ratio;

        [SerializeField] private Vector2 _shrinkedPos;

        [SerializeField, Header("Shrink")] private float _shrinkDuration = 0.2f;

        /// <summary>
        /// Guards Expand and Shrink so each runs only on a state change.
        /// </summary>
        private bool _expanded = false;

        public void Expand(Vector2 size)
        {
            if (_expanded)
                return;
            
            _expanded = true;
            
            _canvasGroup.blocksRaycasts = true;
            _canvasGroup.interactable = true;

            // Stops tweens left from an earlier Expand or Shrink so they don't fight the new ones;
            // false stops them without jumping to their end values.
            rectTransform.DOKill(false);
            _canvasGroup.DOKill(false);
            
            // Moves each axis part way toward the target by _expandStep1Ratio; e.g. current
            // (100,40), target (300,200), ratio (1,0.2) gives (300,72).
            var midPoint = rectTransform.sizeDelta + Vector2.Scale(size - rectTransform.sizeDelta, _expandStep1Ratio);

            // Two-stage size tween: ease in to the midpoint, then overshoot to the final size; the
            // two times add up to _expandDuration.
            rectTransform.DOSizeDelta(midPoint, _expandDuration * _expandStep1DrationRatio).SetEase(Ease.InSine)
                .OnComplete(() => rectTransform.DOSizeDelta(size, _expandDuration * (1 - _expandStep1DrationRatio))
                    .SetEase(Ease.OutBack));
            rectTransform.DOAnchorPos(Vector3.zero, _expandDuration * 0.8f)
                .SetEase(Ease.Linear);

            _canvasGroup.DOFade(1f, _expandDuration * 0.8f)
                .SetEase(Ease.Linear);
        }

        public void Shrink()
        {
            if (!_expanded)
                return;

            _expanded = false;
            _canvasGroup.blocksRaycasts = false;
            _canvasGroup.interactable = false;
            
            rectTransform.DOKill(false);
            _canvasGroup.DOKill(false);

            // Collapses the height first while keeping the width, then snaps the whole size to
            // _minSize when done.
            rectTransform.DOSizeDelta(new Vector2(rectTransform.sizeDelta.x, _minSize.y), _shrinkDuration)
                .SetEase(Ease.OutQuart).OnComplete(() => rectTransform.sizeDelta = _minSize);
            rectTransform.DOAnchorPos(_shrinkedPos, _shrinkDuration)
                .SetEase(Ease.Linear);

            _canvasGroup.DOFade(0f, _shrinkDuration * 0.8f).SetEase(Ease.InSine);
        }

        private void Awake()
        {
            // Starts in the same state Shrink ends in, so the first Expand animates from it.
            rectTransform.sizeDelta = _minSize;
            _canvasGroup.blocksRaycasts = false;
            _canvasGroup.interactable = false;
            _canvasGroup.alpha = 0f;
            rectTransform.anchoredPosition = _shrinkedPos;
        }
    }
}
