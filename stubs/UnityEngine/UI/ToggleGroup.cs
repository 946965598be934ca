// Stand-in for Unity uGUI (UnityEngine.UI): ToggleGroup keeps at most one of its toggles on.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField]
        private bool m_AllowSwitchOff;

        private readonly List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff
        {
            get { return m_AllowSwitchOff; }
            set { m_AllowSwitchOff = value; }
        }

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle))
            {
                m_Toggles.Add(toggle);
            }
        }

        public void UnregisterToggle(Toggle toggle)
        {
            m_Toggles.Remove(toggle);
        }

        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            // Unity first throws ArgumentException when the toggle is not registered in this
            // group. This stub accepts any toggle.
            foreach (var other in m_Toggles.ToArray())
            {
                if (other == toggle || other == null || other.group != this)
                {
                    continue;
                }
                if (sendCallback)
                {
                    other.isOn = false;
                }
                else
                {
                    other.SetIsOnWithoutNotify(false);
                }
            }
        }

        public bool AnyTogglesOn()
        {
            return GetFirstActiveToggle() != null;
        }

        public Toggle GetFirstActiveToggle()
        {
            foreach (var toggle in m_Toggles)
            {
                if (toggle != null && toggle.group == this && toggle.isOn)
                {
                    return toggle;
                }
            }
            return null;
        }
    }
}
