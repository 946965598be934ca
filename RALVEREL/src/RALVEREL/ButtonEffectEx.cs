/*
 * Drives a button's Animator from pointer input and from the Button's interactable flag. Start
 * adds PointerDown and PointerUp entries to the EventTrigger on the same GameObject, which play
 * "Pressed" and "Normal" only while the button is interactable. OnEnable and SetDisable choose
 * "Disabled" or "Normal" from the interactable state, so the shown animation follows it. The
 * GameObject needs a Button, an Animator and an EventTrigger.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL {
    public class ButtonEffectEx : MonoBehaviour {

        private EventTrigger _event_trigger;

        // Start is called before the first frame update
        void Start() {
            EventTrigger.Entry pointerDownEntry = new EventTrigger.Entry();
            pointerDownEntry.eventID = EventTriggerType.PointerDown;
            pointerDownEntry.callback.AddListener((eventData) => { this.OnPointerDown((PointerEventData)eventData); });
            // The entry is appended to the EventTrigger's list, so entries already set on that
            // component stay in place.
            GetComponent<EventTrigger>().triggers.Add(pointerDownEntry);

            EventTrigger.Entry pointerUpEntry = new EventTrigger.Entry();
            pointerUpEntry.eventID = EventTriggerType.PointerUp;
            pointerUpEntry.callback.AddListener((eventData) => { this.OnPointerUp((PointerEventData)eventData); });
            GetComponent<EventTrigger>().triggers.Add(pointerUpEntry);
        }

        void Awake() {
            _event_trigger = transform.GetComponent<EventTrigger>();
        }
        private void OnEnable() {
            transform.GetComponent<Animator>().Play((this.gameObject.GetComponent<Button>().interactable) ? "Normal" : "Disabled");
        }
        public void OnPointerDown(PointerEventData eventData) {

            if (!this.gameObject.GetComponent<Button>().interactable) { return; }
            // Layer -1 with normalized time 0 restarts "Pressed" from its start even when it is
            // already playing, so every press replays it.
            transform.GetComponent<Animator>().Play("Pressed", -1, 0);
        }
        public void OnPointerUp(PointerEventData eventData) {

            if (!this.gameObject.GetComponent<Button>().interactable) { return; }
            transform.GetComponent<Animator>().Play("Normal", -1, 0);
        }
        public void OnDeselect() {
        }

        public void OnSelect() {
        }

        public bool IsEnable() {
            return this.gameObject.GetComponent<Button>().interactable;
        }

        /// <summary>
        /// Passing true sets interactable to false and plays "Disabled"; passing false restores
        /// interaction and plays "Normal".
        /// </summary>
        public void SetDisable(bool isDisable) {
            this.gameObject.GetComponent<Button>().interactable = !isDisable;
            transform.GetComponent<Animator>().Play((isDisable) ? "Disabled" : "Normal");
        }

        public void OnMouseDrag() {

        }

        public void OnDrop() {

        }

        public void OnPointerEnter() {

        }

        public void OnPointerExit() {

        }
    }
}
