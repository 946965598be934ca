/*
 * Shows server-wide messages as a ticker that scrolls across the screen. PlayMessage adds each
 * message to a queue and, if the popup is hidden, starts the intro. The intro plays a sound,
 * resets the start animation and, after 1.5 s, starts _logic. _logic takes messages from the front
 * of the queue and scrolls each one repeat_cnt times, then runs the outro. The outro plays the
 * same clip backwards, hides the popup and starts a new cycle if more messages arrived in the
 * meantime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace RALVEREL
{
    public class Wide_Message_Popup : UIMonoBehaviour
    {
        private const string AnimKeyStart = "WideMSGStart";

        [SerializeField] Animation _anim = null;
        [SerializeField] RectTransform _contentParent = null;
        [SerializeField] RectTransform _content = null;
        [SerializeField] UnityEngine.UI.Text _contentLabel = null;

        /// <summary>
        /// This is a first-in, first-out queue, always read and removed at index 0.
        /// </summary>
        List<ProtocolMessages.P_SYS_WIDE_MSG_INFO> _messages = new List<ProtocolMessages.P_SYS_WIDE_MSG_INFO>();
        /// <summary>
        /// This stays set to the last message taken from the queue.
        /// </summary>
        ProtocolMessages.P_SYS_WIDE_MSG_INFO _currentMessage = null;

        /// <summary>
        /// The speed is in UI units per second. A 600-wide label in a 1000-wide parent travels 1600
        /// units, which takes 8 s.
        /// </summary>
        private const float ContentSpeed = 200f;

        public void PlayMessage(ProtocolMessages.P_SYS_WIDE_MSG_INFO info)
        {
            var self = transform.GetComponent<RectTransform>();
            if (self != null)
            {
                UiTextHelpers.ResetOffsets(self);
            }

            _messages.Add(info);
            // A visible popup does not restart the intro, because the running _logic loop checks
            // the queue again after each message.
            if (gameObject.activeSelf == false)
            {
                SetActive(true);
                StartCoroutine(_routineIntro());
            }
        }

        public void RemoveMessage(ProtocolMessages.P_SYS_WIDE_MSG_CANCEL_INFO info)
        {
            // The loop runs backwards so RemoveAt does not skip entries, and every queued copy
            // with the matching msg_no is removed.
            for (int i = _messages.Count - 1; i >= 0; i--)
            {
                if (_messages[i] != null && _messages[i].msg_no == info.msg_no)
                {
                    _messages.RemoveAt(i);
                }
            }
            if (_currentMessage != null && _currentMessage.msg_no == info.msg_no)
            {
                StartCoroutine(_routineOutro());
            }
        }

        IEnumerator _routineIntro()
        {
            SetActive(true);
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Notification_Top_Toast, -1);

            // Setting a forward speed and rewinding resets the clip that the outro later plays in
            // reverse.
            _anim[AnimKeyStart].speed = 1;
            _anim.Rewind(AnimKeyStart);
            yield return new WaitForSeconds(1.5f);
            StartCoroutine(_logic());
        }

        IEnumerator _logic()
        {
            while (_messages.Count > 0)
            {
                _currentMessage = _messages[0];
                _messages.RemoveAt(0);
                // A repeat_cnt of zero or less scrolls nothing, so that message is dropped.
                var scroll_count = _currentMessage.repeat_cnt;

                while (scroll_count > 0)
                {
                    _content.DOKill();
                    _contentLabel.text = _currentMessage.msg;
                    // The text is set and fitted before sizeDelta is read for the start position
                    // and the tween duration.
                    UiTextHelpers.FitTextWidthPadded(_contentLabel, 18, 0);

                    // The label starts one content width plus one parent width to the right and
                    // moves linearly to x = 0.
                    _content.anchoredPosition = new Vector2(_content.sizeDelta.x + _contentParent.sizeDelta.x, _content.anchoredPosition.y);
                    yield return _content.DOAnchorPosX(0, (_content.sizeDelta.x + _contentParent.sizeDelta.x) / ContentSpeed).SetEase(Ease.Linear).WaitForCompletion();
                    scroll_count -= 1;
                }
            }

            StartCoroutine(_routineOutro());
        }

        IEnumerator _routineOutro()
        {
            // A negative speed, with time set to the clip's length, plays the intro animation
            // backwards.
            _anim[AnimKeyStart].speed = -1;
            _anim[AnimKeyStart].time = _anim[AnimKeyStart].length;
            _anim.Play(AnimKeyStart);
            yield return new WaitForSeconds(1.0f);
            SetActive(false);
            // Messages that were queued during the 1 s outro start a new intro.
            if (_messages.Count > 0)
            {
                SetActive(true);
                StartCoroutine(_routineIntro());
            }
        }
    }
}
