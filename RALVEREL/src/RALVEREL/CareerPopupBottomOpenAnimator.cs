/*
 * Slides a panel up to anchored Y 0 shortly after the component is enabled, and offers a coroutine
 * that slides it below the screen, both as DOTween tweens on the panel's RectTransform.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


namespace RALVEREL
{
    public class CareerPopupBottomOpenAnimator : MonoBehaviour
    {
        [SerializeField]
        private GameObject _move_obj;

        private float _duration = 0.011662f;


        private void OnEnable()
        {
            StartCoroutine(MoveToOriginPos());
        }

        private IEnumerator MoveToOriginPos()
        {
            // Waits twice the base duration (about 0.023 s), then tweens over fifteen times it
            // (about 0.175 s), starting from wherever the panel already sits.
            yield return new WaitForSeconds(_duration * 2);

            if(_move_obj != null)
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0, _duration * 15);
        }

        public IEnumerator MoveOutBottomScreen()
        {
            if(_move_obj == null)
                yield break;

            _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(-LayoutManager.CurrentStyle.AdjustSize.y, _duration * 15);

            // Waiting out the tween lets a caller that yields on this coroutine resume only once
            // the panel is off screen.
            yield return new WaitForSeconds(_duration * 15);
        }

        public IEnumerator MoveOutBottomScreenRoutine()
        {
            return MoveOutBottomScreen();
        }

    }

}
