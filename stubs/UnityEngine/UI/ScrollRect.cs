// Stand-in for Unity uGUI (UnityEngine.UI): ScrollRect keeps its normalized position, follows drags and raises onValueChanged.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        [SerializeField]
        private RectTransform m_Content;

        [SerializeField]
        private RectTransform m_Viewport;

        [SerializeField]
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        // 0 is the left or bottom end, 1 the right or top end; a new view starts at the top left.
        private Vector2 m_NormalizedPosition = new Vector2(0f, 1f);
        private Vector2 m_PrevPosition = new Vector2(0f, 1f);
        private Vector2 m_PointerStart;
        private Vector2 m_PositionStart;
        private bool m_Dragging;

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public RectTransform viewport
        {
            get { return m_Viewport; }
            set { m_Viewport = value; }
        }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                horizontalNormalizedPosition = value.x;
                verticalNormalizedPosition = value.y;
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { m_NormalizedPosition = new Vector2(Mathf.Clamp01(value), m_NormalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { m_NormalizedPosition = new Vector2(m_NormalizedPosition.x, Mathf.Clamp01(value)); }
        }

        // Nothing scrolls by inertia outside Unity, so there is no movement to stop.
        public virtual void StopMovement()
        {
        }

        protected override void OnDisable()
        {
            m_Dragging = false;
            base.OnDisable();
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
            {
                return;
            }
            m_PointerStart = eventData.position;
            m_PositionStart = m_NormalizedPosition;
            m_Dragging = true;
        }

        // The content follows the pointer: a drag of the hidden length moves from one end to the other.
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null)
            {
                return;
            }
            var view = m_Viewport != null ? m_Viewport : GetComponent<RectTransform>();
            var hidden = m_Content.rect.size - (view != null ? view.rect.size : Vector2.zero);
            var moved = eventData.position - m_PointerStart;
            var position = m_PositionStart;
            if (hidden.x > 0f)
            {
                position.x = m_PositionStart.x - moved.x / hidden.x;
            }
            if (hidden.y > 0f)
            {
                position.y = m_PositionStart.y - moved.y / hidden.y;
            }
            normalizedPosition = position;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            m_Dragging = false;
        }

        // As in Unity, a change of position is reported once a frame, after the updates.
        protected virtual void LateUpdate()
        {
            if (m_NormalizedPosition != m_PrevPosition)
            {
                m_PrevPosition = m_NormalizedPosition;
                m_OnValueChanged.Invoke(m_NormalizedPosition);
            }
        }
    }
}
