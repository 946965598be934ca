/*
 * Slides a UI panel vertically with DOTween. On enable, when auto show is set, it waits
 * _wait_duration and then tweens the panel's anchored Y to 0. The move-out routine tweens Y to the
 * panel's own height plus a correction and waits out the tween. The remaining Show and Hide
 * methods either forward to these two coroutines, start the show tween at once, or yield nothing.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace RALVEREL
{
    public class TopPopupOpenAnimator : MonoBehaviour
    {
        [SerializeField] private GameObject _move_obj;

        public float _wait_duration = 0.023324f;
        public float _move_duration = 0.17493f;
        public float _move_out_correction_value = 100;
        [SerializeField] private bool _is_auto_show = true;

        private void OnEnable()
        {
            if (_is_auto_show)
            {
                // The coroutine is started from OnEnable, so it runs on each activation, not only
                // the first.
                StartCoroutine(MoveShowBottomScreen());
            }
        }

        public IEnumerator MoveShowBottomScreen()
        {
            yield return new WaitForSeconds(_wait_duration);

            if (_move_obj != null)
            {
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0, _move_duration);
            }
        }
        
        public IEnumerator MoveOutBottomScreen()
        {
            if (_move_obj != null)
            {
                // Example: a panel 800 high with the default correction of 100 ends at anchored Y
                // 900, which is its full height plus 100 away from the resting Y of 0.
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(_move_obj.transform.GetComponent<RectTransform>().rect.height + _move_out_correction_value, _move_duration);
                // Yielding for the tween's duration lets a caller that yields on this coroutine
                // resume only after the slide ends; with no _move_obj it finishes at once.
                yield return new WaitForSeconds(_move_duration);
            }
        }

        public IEnumerator ShowFromWait()
        {
            return MoveShowBottomScreen();
        }

        public IEnumerator ShowAfterMove()
        {
            if (_move_obj != null)
            {
                // Unlike MoveShowBottomScreen, this variant and the two after it skip the wait and
                // start the tween on their first step.
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0.0f, _move_duration);
            }
            yield break;
        }

        public IEnumerator ShowAfterDelay()
        {
            if (_move_obj != null)
            {
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0.0f, _move_duration);
            }
            yield break;
        }

        public IEnumerator ShowAfterDelayAlt()
        {
            if (_move_obj != null)
            {
                _move_obj.transform.GetComponent<RectTransform>().DOAnchorPosY(0.0f, _move_duration);
            }
            yield break;
        }

        public IEnumerator MoveOutFromStart()
        {
            return MoveOutBottomScreen();
        }

        public IEnumerator HideFromDelay()
        {
            yield break;
        }

        public IEnumerator MoveOutAfterWait()
        {
            yield break;
        }
    }
}
