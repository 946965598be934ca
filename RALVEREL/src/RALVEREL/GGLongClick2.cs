/*
 * Fires onDown over and over while the left pointer button is held, waiting _repeat_ms between
 * calls, which is passed to WaitForSeconds as seconds. Start attaches PointerDown and PointerUp
 * listeners to an EventTrigger that it fetches or adds. A press starts a coroutine and a release
 * stops it. _coroutine is the one shared handle: every start method stops the old loop first and
 * every stop method clears it, so at most one loop runs. The first call comes one interval after
 * the press.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace RALVEREL
{
	/// <summary>
	/// 누르고 있는 동안 _repeat_ms 간격마다 onDown이 호출됨
	/// </summary>
	public class GGLongClick2 : MonoBehaviour
	{
		public UnityEvent onDown => mOnDown;
		/// <summary>
		/// onDown and all four Get accessors return this same instance, so listeners added through
		/// any of them share one event.
		/// </summary>
		public UnityEvent mOnDown = new UnityEvent();
		
		/// <summary>
		///  0 이상의 값이어야 함.
		/// </summary>
		public        float          _repeat_ms = 0.2f;

		private System.Collections.IEnumerator _coroutine;

		private void Start()
		{
			var eventTrigger = UnityExtensions.GetOrAddComponent<EventTrigger>(this);
			UnityExtensions.AddTriggerListener(eventTrigger, EventTriggerType.PointerDown, PointerEventData.InputButton.Left, OnPointerDown);
			UnityExtensions.AddTriggerListener(eventTrigger, EventTriggerType.PointerUp, PointerEventData.InputButton.Left, OnPointerUp);
			return;
		}

		public UnityEvent GetDownEventHandle()
		{
			return mOnDown;
		}

		public UnityEvent GetDownEventSource()
		{
			return mOnDown;
		}

		public UnityEvent GetDownEventRef()
		{
			return mOnDown;
		}

		public UnityEvent GetDownEventBinding()
		{
			return mOnDown;
		}

		public void BeginRepeat()
		{
			// Works the same as OnPointerDown and StartRepeatRoutine.
			if (null != _coroutine) StopCoroutine(_coroutine);
			_coroutine = LongClick();
			StartCoroutine(_coroutine);
		}

		public void StartRepeatRoutine()
		{
			if (null != _coroutine) StopCoroutine(_coroutine);
			_coroutine = LongClick();
			StartCoroutine(_coroutine);
		}

		public void OnPointerDown()
        {
            // Any running loop is stopped before a new coroutine replaces the stored one.
            if (null != _coroutine) StopCoroutine(_coroutine);
            _coroutine = LongClick();
            StartCoroutine(_coroutine);
        }

		public void OnPointerUp()
		{
			if (null != _coroutine)
			{
				StopCoroutine(_coroutine);
				// Clearing the handle lets the other stop methods and the next press see that
				// nothing is running.
				_coroutine = null;
			}
		}

		public void CancelRepeatOnExit()
		{
			if (null != _coroutine)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}

		public void StopRepeatRoutine()
		{
			if (null != _coroutine)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}

		public void OnPointerExitCancel()
		{
			if (null != _coroutine)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}
		
		private System.Collections.IEnumerator LongClick()
        {
	        // Loops until stopped, waiting before each call, so a release within the first
	        // interval fires nothing.
	        while (true)
	        {
		        yield return new WaitForSeconds(_repeat_ms);

		        if (mOnDown != null)
			        mOnDown.Invoke();
	        }
        }
		
		/// <summary>
		/// Stops any loop on disable, since no PointerUp will end it while the object is off.
		/// </summary>
		private void OnDisable()
		{
			if (null != _coroutine)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}
	}
}
