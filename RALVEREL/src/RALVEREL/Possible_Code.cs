/*
 * Splits one bool callback into two Inspector-assigned UnityEvents: true invokes _onValueTrue and
 * false invokes _onValueFalse, never both. The six public methods have identical bodies, so any of
 * them can be wired as the target of a bool event such as a Toggle's onValueChanged. An empty
 * serializable EditMode subclass is declared alongside.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL {
    /// <summary>
    /// OnValueChanged에 들어가는 bool 값에 따라 TRUE, FALSE 이벤트를 나눠 호출하기
    /// </summary>
    public class OnValueChangedBoolListener : MonoBehaviour {
        /// <summary>
        /// The ?. invoke skips the call if either field is null.
        /// </summary>
        [SerializeField] private UnityEvent _onValueTrue;
        [SerializeField] private UnityEvent _onValueFalse;

        public void ForwardValueChange(bool value) {
            if(value) {
                _onValueTrue?.Invoke();
                // Returning here stops the false event from also firing when the value is true.
                return;
            }
            _onValueFalse?.Invoke();
        }

        public void RelayValueChange(bool value) {
            if (value) {
                _onValueTrue?.Invoke();
                return;
            }
            _onValueFalse?.Invoke();
        }

        public void DispatchValueChange(bool value) {
            if (value) {
                _onValueTrue?.Invoke();
                return;
            }
            _onValueFalse?.Invoke();
        }

        public void PublishValueChange(bool value) {
            if (value) {
                _onValueTrue?.Invoke();
                return;
            }
            _onValueFalse?.Invoke();
        }

        public void EmitValueChange(bool value) {
            if (value) {
                _onValueTrue?.Invoke();
                return;
            }
            _onValueFalse?.Invoke();
        }

        /// <summary>
        /// For example, passing false skips the branch and invokes only _onValueFalse.
        /// </summary>
        public void OnValueChanged(bool value) {
            if(value) {
                _onValueTrue?.Invoke();
                return;
            }
            _onValueFalse?.Invoke();
        }
    }

    /// <summary>
    /// HHSeat EditMode
    /// </summary>
    [Serializable]
    public class EditMdoeHHSeat : EditMode
    {
    }
}
