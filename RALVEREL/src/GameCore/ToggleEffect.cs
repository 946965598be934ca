/*
 * Drives a sliding on/off switch: a pointer-up flips the selected state, tweens the handle to the
 * matching X position, and then reports the new state to a registered callback and to the OnClick
 * event. Awake hooks pointer events through the EventTrigger on the same object and sets the
 * starting state from _on_yn, and OnEnable snaps the handle to that state. SetSelect and
 * SetSelectedState change the state from code and move the handle at once without notifying
 * anyone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

namespace RALVEREL
{
    public class ToggleEffect : MonoBehaviour
    {
        /// <summary>
        /// Toggle의 handle
        /// </summary>
        [SerializeField] private RectTransform _handle_obj;

        public UnityEvent OnClick;

        private SelectChangeCallback _callback_SelectChange = null;

        private EventTrigger _event_trigger;


        [SerializeField] public bool interactive = true;

        public delegate void SelectChangeCallback(bool value);

        /// <summary>
        /// Picks both the position layout and the starting selected state. When true, selected sits
        /// at -off_move_value and unselected at -146; when false, selected sits at +off_move_value
        /// and unselected at its negative.
        /// </summary>
        [SerializeField] private bool _on_yn = true;

        /// <summary>
        /// 선택 여부
        /// </summary>
        private bool _selected = false;

        /// <summary>
        /// Set while the handle tween runs, so further pointer-ups are ignored until it completes.
        /// </summary>
        private bool _no_used = false;

        [SerializeField] private int off_move_value = 48;

        public void OnDeselect()
        {
        }

        public void SetInteractiveToggle(bool value)
        {
            interactive = value;
        }

        private void UpdateUIImmediately()
        {
            if (!_on_yn)
            {
                _handle_obj.anchoredPosition =
                    new Vector2(_selected ? off_move_value : -off_move_value, _handle_obj.anchoredPosition.y);
            }
            else
            {
                _handle_obj.anchoredPosition =
                    new Vector2(_selected ? -off_move_value : -146, _handle_obj.anchoredPosition.y);
            }
        }

        void TriggerDown(BaseEventData data)
        {
            OnPointerDown();
        }

        void TriggerUp(BaseEventData data)
        {
            OnPointerUp();
        }

        private void OnEnable()
        {
            UpdateUIImmediately();
        }

        public void OnPointerUp()
        {
            if (_no_used)
                return;

            if (!interactive)
            {
                return;
            }
            
            // The state flips before the tween starts, so IsSelected already returns the new value
            // during the 0.3 second animation. For example, with _on_yn true and off_move_value
            // 48, going from unselected to selected moves the handle to X -48.
            _selected = !_selected;
            float dirtyVariableValue = 0;
            if (!_on_yn)
            {
                dirtyVariableValue = _selected ? off_move_value : -off_move_value;
            }
            else
            {
                dirtyVariableValue = _selected ? -off_move_value : -146;
            }

            _no_used = true;

            // The callback and OnClick fire only from OnComplete, so listeners are told once the
            // handle has arrived, not at the moment of the press.
            _handle_obj.DOLocalMoveX(dirtyVariableValue, 0.3f).SetEase(Ease.InOutCubic)
                .OnComplete(() =>
                {
                    _no_used = false;

                    if (_callback_SelectChange != null)
                        _callback_SelectChange.Invoke(_selected);

                    if (OnClick != null)
                        OnClick.Invoke();
                });
        }

        public void OnPointerMoveHook()
        {
        }

        public void OnPointerDown()
        {
        }


        /// <summary>
        /// Interactive 상태를 설정한다.
        /// </summary>
        /// <param name="value"></param>
        public void SetInteractiveState(bool value)
        {
            interactive = value;
        }

        public void OnFocusLostHook()
        {
        }

        public void OnMouseDrag()
        {
        }

        public void OnPointerExit()
        {
        }

        public void OnDragStartHook()
        {
        }

        void Awake()
        {
            // Expects an EventTrigger on the same GameObject. The down and up entries are appended
            // to its existing triggers and route to OnPointerDown and OnPointerUp.
            _event_trigger =
                transform.GetComponent<UnityEngine.EventSystems.EventTrigger>();
            var down = new EventTrigger.Entry();
            down.eventID = EventTriggerType.PointerDown;
            down.callback.AddListener(TriggerDown);
            GetComponent<UnityEngine.EventSystems.EventTrigger>().triggers.Add(down);

            var up = new EventTrigger.Entry();
            up.eventID = EventTriggerType.PointerUp;
            up.callback.AddListener(TriggerUp);
            GetComponent<UnityEngine.EventSystems.EventTrigger>().triggers.Add(up);

            // Awake runs before OnEnable, so the first snap in UpdateUIImmediately already
            // reflects _on_yn.
            _selected = _on_yn;
        }

        void Start()
        {
        }

        public void OnPointerEnter()
        {
        }

        /// <summary>
        /// select값을 설정한다.
        /// </summary>
        /// <param name="value">선택 여부</param>
        public void SetSelect(bool value)
        {
            // An unchanged value returns early and skips the position reset. Neither this method
            // nor SetSelectedState invokes the change callback or OnClick.
            if (_selected == value)
                return;

            _selected = value;
            UpdateUIImmediately();
        }

        public void SetSelectedState(bool value)
        {
            if (_selected == value)
                return;

            _selected = value;

            UpdateUIDelayed();
        }

        /// <summary>
        /// Check값이 변경될시 호출될 Callback 등록
        /// </summary>
        /// <param name="callback"></param>
        public void SetSelectChangeCallback(SelectChangeCallback callback)
        {
            _callback_SelectChange = callback;
        }

        private void UpdateUIDelayed()
        {
            if (!_on_yn)
            {
                _handle_obj.anchoredPosition =
                    new Vector2(_selected ? off_move_value : -off_move_value, _handle_obj.anchoredPosition.y);
            }
            else
            {
                // Unselected uses -146 here, as in the instant and tween paths.
                _handle_obj.anchoredPosition =
                    new Vector2(_selected ? -off_move_value : -146, _handle_obj.anchoredPosition.y);
            }
        }

        public void OnDrop()
        {
        }

        /// <summary>
        /// 토글의 선택 여부를 반환한다.
        /// </summary>
        /// <returns></returns>
        public bool IsSelected()
        {
            return _selected;
        }

        public void SetInteractiveEnabled(bool value)
        {
            interactive = value;
        }

        public void OnSelect()
        {
        }

        private void OnDisable()
        {
            // Clears the animation lock on disable, so input is accepted again after re-enabling
            // even if the tween's completion did not clear it.
            _no_used = false;
        }
    }
}
