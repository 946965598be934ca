/*
 * Turns Unity pointer events on this object into the OnClick, OnLongClick and OnLongClickEnd
 * UnityEvents, and forwards drag events to empty virtual hooks that subclasses can override.
 * Pointer down schedules ReceiveLongClick after holdTime seconds. Releasing before it fires
 * cancels it and raises OnClick, while releasing after it raises OnLongClickEnd. With
 * _use_mouse_over_yn set, no timer runs: pointer enter starts the long press and pointer exit ends
 * it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class GGLongClick : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler {
	[SerializeField]
	private bool _use_mouse_over_yn;
	public UnityEvent OnClick;
	public UnityEvent OnLongClick;
	public UnityEvent OnLongClickEnd;
	private bool _click;
	private bool _long_click;
	[SerializeField]
	[Tooltip("How long must pointer be down on this object to trigger a long press")]
	private float holdTime = 1f;

	public virtual void OnDragCancellable() {
	}

	public void OnPointerUp(PointerEventData eventData) {
		_click = false;
		CancelInvoke("ReceiveLongClick");
		// _long_click stays set after this release, and the next pointer down clears it through
		// EndLongClickInvoke.
		if (_long_click) {
			OnLongClickEnd.Invoke();
		}
		else {
			OnClick.Invoke();
		}
	}

	public void OnPointerExit(PointerEventData eventData) {
		if (_use_mouse_over_yn) {
			EndLongClickInvoke();
		}
		else {
			CancelInvoke("ReceiveLongClick");
		}
	}

	public void OnBeginDrag(PointerEventData eventData) {
		OnBeginDragCancellable();
	}
	private void ReceiveLongClick() {
		_long_click = true;
		OnLongClick.Invoke();
	}
	public void EndLongClickInvoke() {
		_click = false;
		CancelInvoke("ReceiveLongClick");
		if (_long_click) {
			OnLongClickEnd.Invoke();
			_long_click = false;
		}
	}

	public virtual void OnEndDragCancellable() {
	}

	public void OnEndDrag(PointerEventData eventData) {
		OnEndDragCancellable();
	}

	public void OnDrag(PointerEventData eventData) {
		OnDragCancellable();
	}

	public void OnPointerDown(PointerEventData eventData) {
		// Further presses are ignored until release, so a second pointer cannot restart the timer.
		if (_click) {
			return;
		}
		EndLongClickInvoke();
		_click = true;
		if (!_use_mouse_over_yn) {
			Invoke("ReceiveLongClick", holdTime);
		}
	}

	public void OnPointerEnter(PointerEventData eventData) {
		if (_use_mouse_over_yn && !_long_click) {
			ReceiveLongClick();
		}
	}

	public virtual void OnBeginDragCancellable() {
	}
}
