// Stand-in for Lean GUI (Lean.Gui): LeanDrag moves its RectTransform with drags, LeanSnap snaps it to a grid cell and reports the move's end, LeanSwipe marks swipeable boxes.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Lean.Gui
{
    public class LeanDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public bool Horizontal = true;
        public bool Vertical = true;

        Vector2 _LastPosition;

        public bool Dragging { get; private set; }

        RectTransform Target => transform as RectTransform;

        public void OnBeginDrag(PointerEventData eventData)
        {
            Dragging = enabled;
            _LastPosition = eventData.position;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!Dragging)
                return;
            Vector2 delta = eventData.position - _LastPosition;
            _LastPosition = eventData.position;
            var p = Target.anchoredPosition;
            if (Horizontal)
                p.x += delta.x;
            if (Vertical)
                p.y += delta.y;
            Target.anchoredPosition = p;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (!Dragging)
                return;
            Dragging = false;
            var snap = GetComponent<LeanSnap>();
            if (snap != null && snap.enabled)
                snap.OnSwipeEnd();
        }
    }

    /// <summary>
    /// Snaps the RectTransform's anchored position to the nearest cell of the intervals (an interval of 0 leaves that
    /// axis free) and raises OnMoveEnded with the cell.
    /// </summary>
    public class LeanSnap : MonoBehaviour
    {
        [Serializable]
        public class Vector2IntEvent : UnityEvent<Vector2Int>
        {
        }

        public float HorizontalInterval;
        public float VerticalInterval;

        [SerializeField] Vector2IntEvent onMoveEnded = new Vector2IntEvent();

        public Vector2IntEvent OnMoveEnded => onMoveEnded;

        public Vector2Int Position { get; private set; }

        /// <summary>Ends a swipe: the box moves to its nearest cell and the move's end is reported.</summary>
        public void OnSwipeEnd()
        {
            var rt = transform as RectTransform;
            var p = rt.anchoredPosition;
            var cell = new Vector2Int(
                HorizontalInterval != 0f ? Mathf.RoundToInt(p.x / HorizontalInterval) : 0,
                VerticalInterval != 0f ? Mathf.RoundToInt(p.y / VerticalInterval) : 0);
            if (HorizontalInterval != 0f)
                p.x = cell.x * HorizontalInterval;
            if (VerticalInterval != 0f)
                p.y = cell.y * VerticalInterval;
            rt.anchoredPosition = p;
            Position = cell;
            onMoveEnded.Invoke(cell);
        }
    }

    /// <summary>Marks a box that the user can swipe away; the code only turns it on and off.</summary>
    public class LeanSwipe : MonoBehaviour
    {
    }
}
