/*
 * Slides a full-screen popup's content horizontally. Start hides the network wait and calls
 * ShowLoading, then places the moving object one panel width to the right. After a short wait it
 * tweens the object back to x = 0, raising _e_move_end when the tween completes. MoveOutFullScreen
 * tweens the object out to the right again and yields for the same duration.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Lean.Gui;

namespace RALVEREL
{
    public class FullScreenPopupOpenAnimator : UIMonoBehaviour
    {
        [SerializeField]
        GameObject _move_obj;

        // 단계별 대기시간
        public float _wait_duration = 0.023324f;
        
        public float _move_duration2 = 0.17493f;
        
        [SerializeField]
        UnityEvent _e_move_end;

        public IEnumerator MoveOutFullScreen()
        {
            if (false == UnityExtensions.IsValid(_move_obj))
            {
                yield break;
            }

            _move_obj.transform.DOLocalMoveX(rectTransform.rect.width, _move_duration2);
            yield return WaitForSecondsCache.GetWaitForSeconds(_move_duration2);
        }

        /// <summary>
        /// Enables or disables LeanDrag, LeanSnap and LeanSwipe on the moving object, each only if
        /// present; Awake passes false.
        /// </summary>
        void ActiveDrag(bool isEnable)
        {
            if (_move_obj.TryGetComponent(out LeanDrag moveDrag))
            {
                moveDrag.enabled = isEnable;
            }

            if (_move_obj.TryGetComponent(out LeanSnap moveSnap))
            {
                moveSnap.enabled = isEnable;
            }

            if (_move_obj.TryGetComponent(out LeanSwipe moveSwipe))
            {
                moveSwipe.enabled = isEnable;
            }
        }

        void Awake()
        {
            ActiveDrag(false);
        }

        void Start()
        {
            StartCoroutine(StartAnimation());
        }

        void end_move()
        {
            _e_move_end?.Invoke();
        }

        IEnumerator StartAnimation()
        {
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            if (false == UnityExtensions.IsValid(_move_obj))
            {
                yield break;
            }

            var move_trans = _move_obj.transform as RectTransform;
            // Placing it at the panel width before the wait keeps it off-screen to the right
            // during the delay; e.g. width 1080 starts it at x 1080.
            UiTextHelpers.SetAnchoredX(move_trans, rectTransform.rect.width);

            yield return WaitForSecondsCache.GetWaitForSeconds(_wait_duration);

            move_trans.DOLocalMoveX(0, _move_duration2)
                .OnComplete(end_move);
        }
    }
}
