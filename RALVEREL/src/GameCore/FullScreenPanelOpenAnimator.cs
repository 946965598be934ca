/*
 * Slides a full-screen panel sideways in and out with DOTween and fires serialized UnityEvents
 * when each slide ends. The panel starts one layout width to the right, at
 * LayoutManager.CurrentStyle.AdjustSize.x. To show, it moves to local x 0; to hide, it moves back
 * out to that width. Drag, snap and swipe input on the moving object is switched off in Awake.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class FullScreenPanelOpenAnimator : UIMonoBehaviour
	{
		[SerializeField]
		private GameObject _move_obj;

		[SerializeField]
		private UnityEvent _e_move_end = new UnityEvent();

		[SerializeField]
		private UnityEvent _e_out_end = new UnityEvent();

		public float _wait_duration = 0.023324f;

		public float _move_duration2 = 0.17493f;

		private void PanelMoveEndEvent()
		{
			if (_e_move_end != null)
			{
				_e_move_end.Invoke();
			}
		}

		private void SetInputEnable(bool can_input)
		{
			if (_move_obj.TryGetComponent<Lean.Gui.LeanDrag>(out var component))
			{
				component.enabled = can_input;
			}
			if (_move_obj.TryGetComponent<Lean.Gui.LeanSnap>(out var component2))
			{
				component2.enabled = can_input;
			}
			if (_move_obj.TryGetComponent<Lean.Gui.LeanSwipe>(out var component3))
			{
				component3.enabled = can_input;
			}
		}

		private void Awake()
		{
			SetInputEnable(false);
		}

		private void Reset()
		{
			// In the editor, Reset sets the moved object to this component's own GameObject by
			// default.
			_move_obj = base.gameObject;
		}

		public IEnumerator MoveOutFullScreen()
		{
			if (UnityExtensions.IsValid(_move_obj))
			{
				_move_obj.transform.DOLocalMoveX(LayoutManager.CurrentStyle.AdjustSize.x, _move_duration2);
				// Hiding waits out the tween's duration and then fires onOutEnd, instead of
				// hooking the tween's completion as showing does.
				yield return WaitForSecondsCache.GetWaitForSeconds(_move_duration2);
				onOutEnd?.Invoke();
			}
		}

		public IEnumerator MoveOutFullScreenCoroutine()
		{
			return MoveOutFullScreen();
		}

		public UnityEvent onMoveEnd => _e_move_end;

		public void SetMoveEnd()
		{
			// Jumps straight to the shown position without tweening and without firing onMoveEnd.
			_move_obj.GetComponent<RectTransform>().localPosition = Vector2.zero;
		}

		public IEnumerator MoveShowFullScreen()
		{
			((RectTransform)_move_obj.transform).anchoredPosition = new Vector2(LayoutManager.CurrentStyle.AdjustSize.x, 0f);
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
			Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
			if (UnityExtensions.IsValid(_move_obj))
			{
				yield return WaitForSecondsCache.GetWaitForSeconds(_wait_duration);
				_move_obj.transform.DOLocalMoveX(0f, _move_duration2).OnComplete(PanelMoveEndEvent);
			}
		}

		public UnityEvent onOutEnd => _e_out_end;
	}
}
