/*
 * Two-state switch. One of two parent objects is shown for each state, and a DOTween move slides a
 * handle between two stored positions. Awake adds an EventTrigger whose pointer-down goes through
 * OnPointerDownCheck to OnPointerDown. OnPointerDown passes through a busy flag, the interactive
 * flag, an optional check function and a click lock interval, then flips the state and tweens a
 * handle. When the tween finishes, OnStateReverseEnd snaps the handles back, swaps the visible
 * parent and raises onSelectChanged and then OnClick. SetSelect changes the state directly, with
 * no animation and no events. Awake needs at least two handles, and VisualStateUpdate needs at
 * least two parents.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace RALVEREL
{
    public class ToggleEffect2 : MonoBehaviour 
    {
        [SerializeField] private GameObject[] _parent_objs = null;		// 부모 오브젝트
        [SerializeField] private RectTransform[] _handle_objs = null;	// 스위치 핸들 오브젝트

        [SerializeField] private bool _on_yn = true;					// 처음 시작할때 ON/OFF 상태인가
        [SerializeField] public bool interactive = true;				// 상호작용 가능 여부
        [SerializeField] private float _animDuration = 0.3f;			// 이동 애니메이션 시간
        [SerializeField] private float _lockSec = 0.3f;					// 클릭 딜레이 시간

        public readonly UnityEvent<bool> onSelectChanged = new();		//선택 - 미선택 바뀔 시 이벤트
        
        public UnityEvent OnClick;								//OnClick 이벤트
        public UnityEvent OnPointerDownEvent; //버튼 다운 이벤트
        public Func<bool, bool> _checkFunc;
        private DateTime _lastClick;                            // 마지막 마우스 입력 시간 체크
        private bool _selected;                                 // 선택 여부
        private bool _no_used = false;
        private Vector2[] _origin_pos = null;
        private bool _isInit = false;

        private void Awake()
        {
            // Backdates the last click by one lock interval, so the very first press is not
            // rejected by the lock check.
            _lastClick = DateTime.Now.AddSeconds(-_lockSec);
            
            EventTrigger trigger = gameObject.AddComponent<EventTrigger>();

            EventTrigger.Entry pointDown = new EventTrigger.Entry();
            pointDown.eventID = EventTriggerType.PointerDown;
            pointDown.callback.AddListener(OnPointerDownCheck);
            trigger.triggers.Add(pointDown);
            
            // Starting handle positions; each state change restores the handles to them, and each
            // animation targets the other handle's x.
            _origin_pos = new Vector2[2];
            _origin_pos[0] = _handle_objs[0].anchoredPosition;
            _origin_pos[1] = _handle_objs[1].anchoredPosition;
            
            _selected = _on_yn;
            
            _isInit = true;
        }

        public void SetSelect(bool set)
        {
            // Before Awake this only records the value; Awake then copies _on_yn into _selected.
            if (!_isInit)
            {
                _on_yn = set;
                _selected = set;
                return;
            }
            if (_selected == set) return;
            // Stops the handle that OnPointerDown would have animated into the current state. A
            // killed tween never completes, so no change events fire, and clearing _no_used
            // re-enables input.
            DOTween.Kill(_selected ? _handle_objs[0] : _handle_objs[1]);
            _selected = set;
            _no_used = false;
            VisualStateUpdate();
        }

        private void VisualStateUpdate()
        {
            // Null until Awake runs, so OnEnable calls made before Awake leave the visuals alone.
            if (_origin_pos == null) return;
            _handle_objs[0].anchoredPosition = _origin_pos[0];
            _handle_objs[1].anchoredPosition = _origin_pos[1];
            _parent_objs[0].SetActive(!_selected);
            _parent_objs[1].SetActive(_selected);
        }
        public bool IsSelected()
        {
            return _selected;
        }

        public void OnPointerDown()
        {
            if (_no_used)
                return;
            if (!interactive)
                return;
            // The check function receives the state the toggle would switch to; returning false
            // cancels the press.
            if (_checkFunc != null && !_checkFunc(!_selected))
                return;
            // With _lockSec 0.3, a press 0.2 s after the last accepted one gives now - 0.3 <
            // _lastClick, so it is ignored.
            if (DateTime.Now.AddSeconds(-_lockSec) < _lastClick)
                return;
		
            _lastClick = DateTime.Now;
            _selected = !_selected;
            // The handle slides to the other handle's original x: turning on moves handle 0 to
            // handle 1's x.
            float dis = 0;
            if (_selected)
                dis = _origin_pos[1].x;
            else
                dis = _origin_pos[0].x;
            // Blocks any further press until OnStateReverseEnd, or until SetSelect or OnDisable
            // clears the flag.
            _no_used = true;
            _handle_objs[_selected ? 0 : 1].DOLocalMoveX(dis, _animDuration, false).SetEase(Ease.OutCubic).OnComplete(OnStateReverseEnd);
        }
        /// <summary>
        /// 이벤트 등록해줌, 셀렉트 바뀔때 call
        /// </summary>
        /// <param name="callback"></param>
        public void SetSelectChangeCallback(UnityAction<bool> callback){
            // Replaces every earlier listener, so only the latest callback receives changes.
            onSelectChanged.RemoveAllListeners();
            onSelectChanged.AddListener(callback);
        }

        private void OnStateReverseEnd()
        {
            // Snaps both handles home and swaps the parents, so the moved handle's end position is
            // not kept.
            VisualStateUpdate();
            onSelectChanged?.Invoke(_selected);
            OnClick.Invoke();
            _no_used = false;
        }

        public void SetInteractiveToggle(bool interactive_)
        {
            interactive = interactive_;
        }

        public void SetCheckFunc(Func<bool, bool> check_func)
        {
            _checkFunc = check_func;
        }
        
        private void OnEnable()
        {
            // Re-applies handle positions and parent visibility for the current state on every
            // enable.
            VisualStateUpdate();
        }
        
        private void OnDisable()
        {
            // Clears the busy flag so that, once re-enabled, the toggle accepts presses again.
            _no_used = false;
        }
        private void OnPointerDownCheck(BaseEventData _)
        {
            // This event fires before any gate, so it runs even when the press is then ignored.
            OnPointerDownEvent?.Invoke();
            OnPointerDown();
        }
    }
}
