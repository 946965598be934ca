/*
 * Shows an on or off state by activating one of two child panel objects, and runs an optional
 * click action. The state is read back from the on panel's activeSelf rather than kept in a field,
 * so IsOn and IsOnPanelActive reflect whatever last changed that panel. AssignPanelReferences and
 * Reset wire the button and panels from the hierarchy by child name. Several setter and invoke
 * methods repeat SetIsOn, the OnClickAction setter or Click.
 */
using Loxodon.Framework.Binding;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGToggleButton : UIMonoBehaviour
    {
        [SerializeField]
        private Button _button = null;
        [SerializeField]
        private GameObject _onObj = null;
        [SerializeField]
        private GameObject _offObj = null;

        private Action _onClickAction = null;

        public void Click()
        {
            OnClickAction?.Invoke();
        }

        public Button Button => _button;
        public Action OnClickAction { get => _onClickAction; set => _onClickAction = value; }

        public bool IsOn()
        {
            // When IsValid rejects _onObj the result is false; activeSelf is the object's own
            // flag, so an inactive parent does not turn this false.
            return !UnityExtensions.IsValid(_onObj) ? false : _onObj.activeSelf;
        }

        public void SetIsOn(bool isOn)
        {
            // Each panel is checked on its own, so a button with only one panel still works; the
            // off panel gets the inverse, e.g. SetIsOn(true) shows the on panel and hides the off
            // panel.
            if(UnityExtensions.IsValid(_onObj))
                _onObj.SetActive(isOn);
            if (UnityExtensions.IsValid(_offObj))
                _offObj.SetActive(!isOn);
        }

        public void AssignPanelReferences()
        {
            // Passing true includes inactive objects, and the search also covers this object
            // itself.
            _button = GetComponentInChildren<Button>(true);

            // Transform.Find matches direct children by name. panelOn wins over ON, and if neither
            // exists the serialized reference is kept.
            if (UnityExtensions.IsValid(transform.Find("panelOn")))
            {
                _onObj = transform.Find("panelOn").gameObject;
            }
            else if (UnityExtensions.IsValid(transform.Find("ON")))
            {
                _onObj = transform.Find("ON").gameObject;
            }

            if (UnityExtensions.IsValid(transform.Find("panelOff")))
            {
                _offObj = transform.Find("panelOff").gameObject;
            }
            else if (UnityExtensions.IsValid(transform.Find("OFF")))
            {
                _offObj = transform.Find("OFF").gameObject;
            }
        }
        
        public Button GetButton()
        {
            return _button;
        }

        public Action GetClickHandler()
        {
            return _onClickAction;
        }

        public void ApplyStateBothPanels(bool isOn)
        {
            // Unlike SetIsOn, both panels receive the same flag, so true shows both and false
            // hides both.
            if (UnityExtensions.IsValid(_onObj))
                _onObj.SetActive(isOn);
            if (UnityExtensions.IsValid(_offObj))
                _offObj.SetActive(isOn);
        }

        public void ApplyToggleState(bool _bOn)
        {
            if (UnityExtensions.IsValid(_onObj))
                _onObj.SetActive(_bOn);
            if (UnityExtensions.IsValid(_offObj))
                _offObj.SetActive(!_bOn);
        }

        public bool IsOnPanelActive()
        {
            return !UnityExtensions.IsValid(_onObj) ? false : _onObj.activeSelf;
        }
        public void SetClickHandler(Action _value)
        {
            OnClickAction = _value;
        }
        public void AssignClickAction(Action _value)
        {
            OnClickAction = _value;
        }
        public void UpdateClickAction(Action _value)
        {
            OnClickAction = _value;
        }
        public void TriggerClickAction()
        {
            OnClickAction?.Invoke();
        }
        public void InvokeClickAction()
        {
            // Reads the action through GetClickHandler; as with Click, nothing happens when no
            // action is set.
            GetClickHandler()?.Invoke();
        }
        public void ApplyToggleVisuals(bool isOn)
        {
            if(UnityExtensions.IsValid(_onObj))
                _onObj.SetActive(isOn);
            if (UnityExtensions.IsValid(_offObj))
                _offObj.SetActive(!isOn);
        }
        public void RefreshToggleState(bool _bOn)
        {
            if(UnityExtensions.IsValid(_onObj))
                _onObj.SetActive(_bOn);
            if (UnityExtensions.IsValid(_offObj))
                _offObj.SetActive(!_bOn);
        }

        public void Reset()
        {
            // Repeats the AssignPanelReferences lookup, so both must stay in step if the child
            // names change.
            _button = GetComponentInChildren<Button>(true);

            if (UnityExtensions.IsValid(transform.Find("panelOn")))
            {
                _onObj = transform.Find("panelOn").gameObject;
            }
            else if (UnityExtensions.IsValid(transform.Find("ON")))
            {
                _onObj = transform.Find("ON").gameObject;
            }

            if (UnityExtensions.IsValid(transform.Find("panelOff")))
            {
                _offObj = transform.Find("panelOff").gameObject;
            }
            else if (UnityExtensions.IsValid(transform.Find("OFF")))
            {
                _offObj = transform.Find("OFF").gameObject;
            }
        }
    }
}
