/*
 * Shows a popup at the top of the game screen that plays queued title and content notices one
 * after another. ShowPopup reads the message from the popup parameters and passes it to Append.
 * Append queues it and starts PlayCoroutine unless a run is already going. The coroutine dequeues
 * each message and runs StartShow, which fades in, waits the message's duration, fades out, and
 * finally closes the popup once the queue is empty. A button click sets a flag that ends the
 * current notice's wait early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RALVEREL.Addon.DoTween;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameTopNoticePopup : BasePopupMonoBehaviour
    {
        [SerializeField] private Button _button;

        [SerializeField] private CanvasGroupFadeTweener _tweener;
        [SerializeField] private Text _title;
        [SerializeField] private Text _content;

        private bool _onPlaying = false;
        private bool _skipRequested = false;
        /// <summary>
        /// Clicks during the first 0.2 seconds after a notice appears are dropped, because the skip
        /// flag is reset after this wait.
        /// </summary>
        private float CanSkipTime = 0.2f;
        private float CheckCoolTimeSec = 0.05f;


        private readonly Queue<NoticeMessage> _queue = new Queue<NoticeMessage>();
        private Coroutine _currentCoroutine;

        public class NoticeMessage
        {
            public string Title;
            public string Content;
            public float Duration;

            public NoticeMessage(string title, string content, float duration)
            {
                this.Title = title;
                this.Content = content;
                this.Duration = duration;
            }
        }

        #region Overriding...
        protected override void Awake()
        {
            base.Awake();
            _button.onClick.AddListener(OnClick);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            NoticeMessage paramMsg = _vParam.Get<NoticeMessage>("message");
            Append(paramMsg);
            return true;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _queue.Clear();
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }
        }

        public override PopupType2 PopupType => PopupType2.InGameTopNotice;
        #endregion
        public void Append(NoticeMessage message) // 큐에 Notification 요청
        {
            _queue.Enqueue(message);
            // While a run is in progress the new message just waits in the queue, and the running
            // loop picks it up.
            if (!_onPlaying)
            {
                if (_currentCoroutine != null)
                {
                    StopCoroutine(_currentCoroutine);
                    _currentCoroutine = null;
                }
                _currentCoroutine = StartCoroutine(PlayCoroutine());
            }
        }

        private IEnumerator StartShow(NoticeMessage message)
        {
            // 콘텐츠 교체    
            _title.text = message.Title;
            _content.text = message.Content;
            _tweener.PlayFadeIn(null);
            DateTime endTime = DateTime.UtcNow;

            yield return WaitForSecondsCache.GetWaitForSeconds(CanSkipTime);
            _skipRequested = false;
            // Example: Duration 3 and fade 0.5 put the end 3.3 seconds after fade-in began,
            // leaving about 3.1 seconds of loop after the 0.2-second guard.
            endTime = endTime.AddSeconds(message.Duration + _tweener.Duration - CanSkipTime); // 타이핑 시간 + 딜레이 시간 + Fade 끝나는시간까지 계산

            while (DateTime.UtcNow < endTime)
            {
                if (_skipRequested)
                {
                    _skipRequested = false;
                    break;
                }

                // Polls every 0.05 seconds, so a skip takes effect within about that long.
                yield return WaitForSecondsCache.GetWaitForSeconds(CheckCoolTimeSec);
            }
            
            _tweener.FadeOutThenHide();
            yield return WaitForSecondsCache.GetWaitForSeconds(_tweener.Duration);
        }

        private IEnumerator PlayCoroutine()
        {
            _onPlaying = true;

            // 다음 메시지가 있을 때만 재생
            while (_queue.TryDequeue(out NoticeMessage next))
            {
                yield return StartShow(next);
            }

            _onPlaying = false;
            // The popup closes only after the last queued message has faded out.
            ClosePopup();
        }

        private void OnClick()
        {
            _skipRequested = true;
        }
    }
}
