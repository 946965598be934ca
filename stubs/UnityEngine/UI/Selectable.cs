// Stand-in for Unity uGUI (UnityEngine.UI): Selectable keeps interactable and its pointer/selection state; tints are not drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler,
        IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Selected,
            Disabled
        }

        [SerializeField]
        private bool m_Interactable = true;

        [SerializeField]
        private Graphic m_TargetGraphic;

        [SerializeField]
        private ColorBlock m_Colors = new ColorBlock { fadeDuration = 0.1f };

        private bool m_PointerInside;
        private bool m_PointerDown;
        private bool m_HasSelection;

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable != value)
                {
                    m_Interactable = value;
                    EvaluateAndTransition(false);
                }
            }
        }

        public Graphic targetGraphic
        {
            get { return m_TargetGraphic; }
            set { m_TargetGraphic = value; }
        }

        public Image image
        {
            get { return m_TargetGraphic as Image; }
            set { m_TargetGraphic = value; }
        }

        public ColorBlock colors
        {
            get { return m_Colors; }
            set
            {
                m_Colors = value;
                EvaluateAndTransition(false);
            }
        }

        protected SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable())
                {
                    return SelectionState.Disabled;
                }
                if (m_PointerDown)
                {
                    return SelectionState.Pressed;
                }
                if (m_HasSelection)
                {
                    return SelectionState.Selected;
                }
                return m_PointerInside ? SelectionState.Highlighted : SelectionState.Normal;
            }
        }

        public virtual bool IsInteractable()
        {
            return m_Interactable;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            EvaluateAndTransition(true);
        }

        protected override void OnDisable()
        {
            m_PointerInside = false;
            m_PointerDown = false;
            m_HasSelection = false;
            base.OnDisable();
        }

        // The tint of each state is drawn by Unity's renderer; here a subclass override is the only effect.
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
        }

        private void EvaluateAndTransition(bool instant)
        {
            if (IsActive())
            {
                DoStateTransition(currentSelectionState, instant);
            }
        }

        // The nearest active, interactable selectable below this one, by the transforms' positions.
        public virtual Selectable FindSelectableOnDown()
        {
            Selectable nearest = null;
            float nearestDistance = float.MaxValue;
            Vector3 here = transform.position;
            // Unity's Selectable first follows its navigation setting (explicit target, or null
            // when vertical moves are off) and scores candidates by direction and distance. This
            // stub takes any selectable lower in world y at the shortest straight-line distance.
            foreach (var other in FindObjectsOfType<Selectable>())
            {
                if (other == this || !other.IsActive() || !other.IsInteractable())
                {
                    continue;
                }
                Vector3 offset = other.transform.position - here;
                float distance = offset.sqrMagnitude;
                if (offset.y < 0f && distance < nearestDistance)
                {
                    nearest = other;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        public virtual void Select()
        {
            // Unity returns early when there is no current EventSystem or it is already selecting,
            // but this stub calls it directly.
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            // Unity also requires a navigation mode other than None and a current EventSystem
            // before selecting on press.
            if (IsInteractable())
            {
                EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            }
            m_PointerDown = true;
            EvaluateAndTransition(false);
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            m_PointerDown = false;
            EvaluateAndTransition(false);
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            m_PointerInside = true;
            EvaluateAndTransition(false);
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            m_PointerInside = false;
            EvaluateAndTransition(false);
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
            m_HasSelection = true;
            EvaluateAndTransition(false);
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
            m_HasSelection = false;
            EvaluateAndTransition(false);
        }
    }
}
