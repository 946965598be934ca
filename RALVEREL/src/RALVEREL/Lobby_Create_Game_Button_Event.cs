/*
 * Turns press-and-hold on this object into repeated callbacks. Start attaches an EventTrigger
 * whose pointer-down and pointer-up entries filter for the left button and start or stop a
 * coroutine. While the button is held, the callback fires every 0.2 seconds; the first call comes
 * after the first 0.2 seconds, not on the press itself. Releasing the button or disabling the
 * object stops the loop and clears the stored coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

namespace RALVEREL
{
    public class Lobby_Create_Game_Button_Event : MonoBehaviour
    {
        public delegate void EventClickType();

        private IEnumerator _coroutine;
        private EventClickType _callback;

        /// <summary>
        /// Clearing _coroutine here means a later pointer-up after re-enabling has nothing left to
        /// stop.
        /// </summary>
        void OnDisable()
        {
            if (null != _coroutine)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        void _onPointerDown(BaseEventData data) {
            PointerEventData pointerData = data as PointerEventData;
            if (null != pointerData && pointerData.button == PointerEventData.InputButton.Left) OnPointerDown();
        }

        public void SetCallback(EventClickType callback) {
            _callback = callback;
        }

        void Start()
        {
            // The trigger is added at runtime, so the object needs no EventTrigger set up in the
            // editor for the hold to work.
            gameObject.AddComponent<EventTrigger>();

            EventTrigger.Entry eventDown = new EventTrigger.Entry();
            eventDown.eventID = EventTriggerType.PointerDown;
            eventDown.callback.AddListener(_onPointerDown);
            GetComponent<EventTrigger>().triggers.Add(eventDown);

            EventTrigger.Entry eventUp = new EventTrigger.Entry();
            eventUp.eventID = EventTriggerType.PointerUp;
            eventUp.callback.AddListener(_onPointerUp);
            GetComponent<EventTrigger>().triggers.Add(eventUp);
        }

        /// <summary>
        /// Loops until stopped by OnPointerUp or OnDisable; a callback must be set before the
        /// button is held.
        /// </summary>
        IEnumerator HoldClickButton()
        {
            while (true)
            {
                yield return new WaitForSeconds(0.2f);
                _callback();
            }
        }

        public void OnPointerDown()
        {
            _coroutine = HoldClickButton();
            StartCoroutine(_coroutine);
        }

        /// <summary>
        /// Same as SetCallback.
        /// </summary>
        public void AssignCallback(EventClickType callback) {
            _callback = callback;
        }

        /// <summary>
        /// Same as OnPointerDown, with no button check involved.
        /// </summary>
        public void StartHoldRoutine() {
            _coroutine = HoldClickButton();
            StartCoroutine(_coroutine);
        }

        public void OnPointerUp()
        {
            if (null != _coroutine)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        void _onPointerUp(BaseEventData data) {
            PointerEventData pointerData = data as PointerEventData;
            if (null != pointerData && pointerData.button == PointerEventData.InputButton.Left) OnPointerUp();
        }
    }
}
