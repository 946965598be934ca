/*
 * Shows a notice by snapping a canvas group to full opacity, holding it for one second, then
 * fading it out over 0.2 seconds. At most one show coroutine runs at a time, because Show, Hide
 * and ShowImmediately each stop the running one first; Hide and ShowImmediately also kill any
 * running fade tween. Every call does nothing while the object is inactive in the hierarchy, where
 * Unity can't start coroutines.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace RALVEREL
{
    public class SmartHUDNicknameHistoryNoti : UIMonoBehaviour
    {
        [SerializeField] private CanvasGroup _canvasGroup;

        private Coroutine _currentCoroutine;

        private const float ShowDuration = 1f;
        private const float FadeDuration = 0.2f;
        
        private void Awake()
        {
            // Starts invisible and blocks no input; nothing in this class turns interactable or
            // raycasts back on.
            _canvasGroup.alpha = 0f;
            _canvasGroup.interactable = false;
            _canvasGroup.blocksRaycasts = false;
        }

        public void Show()
        {
            if (!gameObject.activeInHierarchy)
                return;
            
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }
            _currentCoroutine = StartCoroutine(ShowCoroutine());
        }
        
        public void Hide()
        {
            if (!gameObject.activeInHierarchy)
                return;
            
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }
            _canvasGroup.DOKill();
            _canvasGroup.alpha = 0f;
        }
        
        public void ShowImmediately()
        {
            if (!gameObject.activeInHierarchy)
                return;
            
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }
            // DOKill(true) completes a running fade before killing it, and then alpha is forced to
            // 1.
            _canvasGroup.DOKill(true);
            _canvasGroup.alpha = 1f;
        }

        private IEnumerator ShowCoroutine()
        {
            _canvasGroup.DOKill();
            _canvasGroup.alpha = 1f;

            yield return WaitForSecondsCache.GetWaitForSeconds(ShowDuration);

            _canvasGroup.DOFade(0f, FadeDuration);
        }
    }
}
