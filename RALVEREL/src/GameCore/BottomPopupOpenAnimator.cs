/*
 * Slides a bottom popup panel up into view when the component is enabled and down out of view on
 * request, using DOTween anchored-position tweens. Enabling starts the open coroutine, which
 * places the panel one panel height below its resting Y of 0 and then tweens it up to 0.
 * SetMoveEnd snaps the panel to 0 and stops that coroutine. MoveOut starts the close slide, and
 * the callback receives false once the move duration has passed. IsCoroutine gates MoveOut on the
 * stored close coroutine.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{

    public class BottomPopupOpenAnimator : MonoBehaviour
    {
        public delegate void CloseCallback(bool isForce);

        public float _wait_duration = 0.023324f;
        public float _move_duration = 0.17493f;

        [SerializeField]
        private GameObject _move_obj = null;

        private Coroutine _coroutine;

        private bool IsCoroutine()
        {
            if (_close_coroutine != null)
                return true;
            return false;
        }

        private void OnEnable()
        {
            _coroutine = StartCoroutine(MoveScreen());
        }

        private void OnDisable()
        {
            if (_coroutine != null)
                StopCoroutine(_coroutine);
        }

        private IEnumerator MoveScreen()
        {
            // Offsetting by the rect height starts the panel fully below its resting spot; for
            // example, a 400-unit-tall panel starts at y = -400.
            _move_obj.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -_move_obj.GetComponent<RectTransform>().rect.height);

            if (_move_obj != null)
            {
                _ = _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0, _move_duration);

                yield return new WaitForSeconds(_wait_duration);
            }
        }

        public IEnumerator MoveOutBottomScreen(CloseCallback callback_)
        {
            if (_move_obj != null)
            {
                _ = _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(-_move_obj.GetComponent<RectTransform>().rect.height, _move_duration);

                // Waits the whole move duration, so the callback fires only after the slide-out
                // tween has had time to finish.
                yield return new WaitForSeconds(_move_duration);
            }

            callback_(false);
        }

        public void MoveOut(CloseCallback callback_)
        {
            if (IsCoroutine() == true) return;

            _callback = callback_;
            _close_coroutine = StartCoroutine(MoveOutBottomScreen(callback_));
        }

        public void SetMoveEnd()
        {
            // Keeps the current x and forces y to the resting 0, then stops the open coroutine if
            // one is stored.
            _move_obj.GetComponent<RectTransform>().anchoredPosition = new Vector2(_move_obj.GetComponent<RectTransform>().anchoredPosition.x, 0);

            if (_coroutine != null)
                StopCoroutine(_coroutine);
        }

        private CloseCallback _callback;
        private Coroutine _close_coroutine;
    }

}
