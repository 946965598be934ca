/*
 * Keeps a checked flag for a button and mirrors it on the object's Animator by playing the Pressed
 * or Normal state. The flag flips on a pointer-up routed through an EventTrigger that Start wires,
 * or on ToggleCheckOnClick, and both ignore input while the Button is not interactable. OnEnable
 * caches the Animator and replays the current flag, so SetCheck relies on it having run first.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL {
    public class CheckButtonEffect : MonoBehaviour {
        private Animator _button_anim;
        private EventTrigger _event_trigger;
        public bool _check;

        /// <summary>
        /// Flips the flag; does nothing while the sibling Button is disabled.
        /// </summary>
        public void ToggleCheckOnClick() {
            if (false == gameObject.GetComponent<Button>().interactable) {
                return;
            }
            SetCheck(!_check);
        }
        public void OnMouseDrag() {
        }
        private void Awake() {
        }

        public bool IsCheck() {
            return _check;
        }

        public void OnPointerUp() {
            if (false == gameObject.GetComponent<Button>().interactable) {
                return;
            }
            SetCheck(!_check);
        }



        void OnPointerUpEvent(BaseEventData eventData) {
            OnPointerUp();
        }

        public bool GetCheckState() {
            return _check;
        }
        public void OnDeselect() {
        }

        void OnPointerDownEvent(BaseEventData eventData) {
            OnPointerDown();
        }

        public void OnPointerEnter() {
        }

        public void OnPointerDown() {
        }
        /// <summary>
        /// The Animator must be cached here before SetCheck uses it; re-applying _check restores
        /// the visual state each time the object is enabled.
        /// </summary>
        void OnEnable() {
            _button_anim = transform.GetComponent<Animator>();
            _event_trigger = transform.GetComponent<EventTrigger>();

            SetCheck(_check);
        }

        public void OnPointerExit() {
        }
        public void OnSelect() {
        }
        public bool GetCheckValue() {
            return _check;
        }
        void Start() {
            EventTrigger trigger = GetComponent<EventTrigger>();
            if (null != trigger) {
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerDown;
                entry.callback.AddListener(OnPointerDownEvent);
                trigger.triggers.Add(entry);

                EventTrigger.Entry entryUp = new EventTrigger.Entry();
                entryUp.eventID = EventTriggerType.PointerUp;
                entryUp.callback.AddListener(OnPointerUpEvent);
                trigger.triggers.Add(entryUp);
            }
        }

        public void OnDrop() {
        }

        public void SetCheck(bool check) {
            _check = check;
            // Layer -1 with normalized time 0 restarts the chosen state from its start.
            _button_anim.Play(check ? "Pressed" : "Normal", -1, 0);
        }
    }
}
