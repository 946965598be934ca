// Stand-in for Unity uGUI (UnityEngine.EventSystems): EventSystem keeps the selected object and sends it select events.
namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static EventSystem s_Current;
        private GameObject m_CurrentSelected;
        private bool m_SelectionGuard;

        // A scene holds one EventSystem object; scenes are not written, so the first use creates it.
        public static EventSystem current
        {
            // Unity gives null here when no EventSystem is enabled.
            get
            {
                if (s_Current == null)
                {
                    var go = new GameObject("EventSystem");
                    s_Current = go.AddComponent<EventSystem>();
                }
                return s_Current;
            }
        }

        public GameObject currentSelectedGameObject
        {
            get { return m_CurrentSelected; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (s_Current == null)
            {
                s_Current = this;
            }
        }

        protected override void OnDisable()
        {
            if (s_Current == this)
            {
                s_Current = null;
            }
            base.OnDisable();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested call returns silently here; Unity logs an error before returning.
            if (m_SelectionGuard || selected == m_CurrentSelected)
            {
                return;
            }
            m_SelectionGuard = true;
            var previous = m_CurrentSelected;
            if (previous != null)
            {
                // Every handler is called, disabled ones too; Unity's ExecuteEvents skips
                // components that are not active and enabled.
                foreach (var handler in previous.GetComponents<IDeselectHandler>())
                {
                    handler.OnDeselect(pointer);
                }
            }
            m_CurrentSelected = selected;
            if (selected != null)
            {
                foreach (var handler in selected.GetComponents<ISelectHandler>())
                {
                    handler.OnSelect(pointer);
                }
            }
            m_SelectionGuard = false;
        }

        // Each frame the selected object gets OnUpdateSelected, as Unity's input module sends it.
        protected virtual void Update()
        {
            if (s_Current != this || m_CurrentSelected == null)
            {
                return;
            }
            var data = new BaseEventData(this);
            foreach (var handler in m_CurrentSelected.GetComponents<IUpdateSelectedHandler>())
            {
                handler.OnUpdateSelected(data);
            }
        }
    }
}
