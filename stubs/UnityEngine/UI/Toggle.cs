// Stand-in for Unity uGUI (UnityEngine.UI): Toggle keeps isOn, follows its ToggleGroup and raises onValueChanged.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        // Not filled with a blank group when a scene loads: a toggle belongs to no group unless one is set.
        private ToggleGroup m_Group;

        [SerializeField]
        private bool m_IsOn;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value, true); }
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                SetToggleGroup(value);
                if (m_IsOn && m_Group != null && IsActive())
                {
                    m_Group.NotifyToggleOn(this, true);
                }
            }
        }

        public void SetIsOnWithoutNotify(bool value)
        {
            Set(value, false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetToggleGroup(m_Group);
        }

        protected override void OnDisable()
        {
            if (m_Group != null)
            {
                m_Group.UnregisterToggle(this);
            }
            base.OnDisable();
        }

        private void SetToggleGroup(ToggleGroup newGroup)
        {
            if (m_Group != null)
            {
                m_Group.UnregisterToggle(this);
            }
            m_Group = newGroup;
            if (newGroup != null && IsActive())
            {
                newGroup.RegisterToggle(this);
            }
        }

        private void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value)
            {
                return;
            }
            m_IsOn = value;
            // In an active group one toggle stays on (unless the group allows none), and turning one on turns the others off.
            if (m_Group != null && m_Group.isActiveAndEnabled && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            if (sendCallback)
            {
                onValueChanged.Invoke(m_IsOn);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            if (IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }
}
