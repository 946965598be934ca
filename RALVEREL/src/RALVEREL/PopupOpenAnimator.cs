using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace RALVEREL
{
    /// <summary>
    /// 팝업이 생성될 때 작아져있다가 커지는 애니메이션 + 페이드 인 애니메이션
    /// </summary>
    public class PopupOpenAnimator : MonoBehaviour
    {
        /// <summary>
        /// 팝업의 스케일 추적 오브젝트
        /// </summary>
        [SerializeField]
        private GameObject _scale_obj;

        /// <summary>
        /// 팝업이 활성화할 때 스케일 추적 오브젝트
        /// </summary>
        [SerializeField]
        private GameObject _enable_scale_obj;

        /// <summary>
        /// 연출이 끝났을 때의 기준 스케일 값
        /// </summary>
        [SerializeField]
        private float _targetScale = 1f;

        /// <summary>
        /// 연출 기본 딜레이 값(_duration * 2숫자는 기본 딜레이)
        /// </summary>
        private float _duration = 0.011662f;

        /// <summary>
        /// _scale_obj의 캔버스 그룹
        /// </summary>
        private CanvasGroup _canvas;

        /// <summary>
        /// _enable_scale_obj의 캔버스 그룹
        /// </summary>
        private CanvasGroup _enable_canvas;

        /// <summary>
        /// 팝업 활성화 이벤트 함수
        /// </summary>
        private void Awake() => Show();

        /// <summary>
        /// 팝업 활성화 이벤트 함수
        /// </summary>
        private void OnEnable()
        {
            // When _scale_obj is set, Awake already ran Show, so re-enabling does not replay that
            // animation here.
            if (_scale_obj != null)
            {
                return;
            }

            //_scale_obj가 없으면 _enable_scale_obj를 대상으로 연출한다
            if (_enable_scale_obj != null)
            {
                // Each enable starts a new OnObjPop, which reuses the CanvasGroup on
                // _enable_scale_obj or adds one if none exists.
                StartCoroutine(OnObjPop());
            }
        }

        /// <summary>
        /// 팝업이 활성화되면 실행되는 연출
        /// </summary>
        public void Show()
        {
            //_scale_obj 사용 시
            if (_scale_obj != null)
            {
                //캔버스 그룹을 횐득하고 없으면 애드한다
                _canvas = _scale_obj.GetComponent<CanvasGroup>();
                if (_canvas == null)
                {
                    _canvas = _scale_obj.AddComponent<CanvasGroup>();
                }
                // Stops any earlier ShowAnim1 or ImmediatePopup so two delayed starts never
                // overlap on the same object.
                StopAllCoroutines();

                //초기화
                _scale_obj.transform.localScale = Vector3.one * 0.001f;
                // A zero-duration fade hides the popup at once, before the delayed fade-in starts.
                _canvas.DOFade(0, 0);
                StartCoroutine(ShowAnim1());
                StartCoroutine(ImmediatePopup());
            }
        }

        /// <summary>
        /// 팝업의 스케일 조정 함수 이벤트용
        /// </summary>
        public void SetTargetScale(float scale) => _targetScale = scale;

        /// <summary>
        /// 기본 딜레이 후 _scale_obj의 캔버스를 페이드 인 시키는 연출
        /// </summary>
        private IEnumerator ImmediatePopup()
        {
            // Waits _duration * 2, about 0.023 s, the same delay ShowAnim1 uses, so the fade and
            // the scale start together.
            yield return new WaitForSeconds(_duration * 2);

            //페이드 인 연출
            if (_canvas != null)
            {
                // The fade lasts _duration * 7, about 0.082 s, ending as the 1.02 overshoot
                // finishes.
                _canvas.DOFade(1, _duration * 7).SetEase(Ease.Linear);
            }
        }

        /// <summary>
        /// 팝업 활성화 시 작아졌다가 살짝 크게 커진 뒤 기준 스케일로 돌아오는 연출
        /// </summary>
        private IEnumerator ShowAnim1()
        {
            //_scale_obj가 있을 때만 연출한다
            if (_scale_obj != null)
            {
                yield return new WaitForSeconds(_duration * 2);

                //각각 _targetScale만큼 길이 참조해서 커지는 연출인데 커지기 전 한번 작아지도록 되어있음
                _scale_obj.transform.DOScale(0.9f * _targetScale, _duration);
                // Starts after the 0.9 dip ends (delay _duration) and runs _duration * 6, so it
                // ends at _duration * 7.
                _scale_obj.transform.DOScale(1.02f * _targetScale, _duration * 6).SetDelay(_duration);
                // Starts at _duration * 7, once the overshoot is done, and settles on _targetScale
                // after _duration * 3; the whole pop takes _duration * 10 after the delay.
                _scale_obj.transform.DOScale(1f * _targetScale, _duration * 3).SetDelay(_duration * 7);
            }
        }

        /// <summary>
        /// _enable_scale_obj 대상 활성화 연출
        /// 캔버스 그룹을 붙이고 스케일과 페이드 인 연출을 진행한다
        /// </summary>
        private IEnumerator OnObjPop()
        {
            _enable_canvas = _enable_scale_obj.GetComponent<CanvasGroup>();
            if (_enable_canvas == null)
            {
                _enable_canvas = _enable_scale_obj.AddComponent<CanvasGroup>();
            }
            _enable_scale_obj.transform.localScale = Vector3.one * 0.001f;
            _enable_canvas.DOFade(0, 0);
            // The object stays tiny and invisible during this delay, so it does not flash at full
            // size.
            yield return new WaitForSeconds(_duration * 2);

            //작아졌다가 살짝 크게 커진 뒤 기준 스케일로 돌아온다
            if (_enable_scale_obj != null)
            {
                _enable_scale_obj.transform.DOScale(0.9f * _targetScale, _duration);
                _enable_scale_obj.transform.DOScale(1.02f * _targetScale, _duration * 6).SetDelay(_duration);
                _enable_scale_obj.transform.DOScale(1f * _targetScale, _duration * 3).SetDelay(_duration * 7);
            }
            if (_enable_canvas != null)
            {
                _enable_canvas.DOFade(1, _duration * 7).SetEase(Ease.Linear);
            }
        }
    }
}
