/*
 * Shows queued messages one at a time as a banner that slides down into place, waits, then slides
 * back up. The enqueue methods append to a list and may activate the object; FixedUpdate then runs
 * a state machine (none, down_drawing, wait, up_drawing) that takes the next message, sizes the
 * banner to its text, and moves the object's anchored y by a fixed speed. When the last message
 * has slid up, the object deactivates itself and stops updating until another message is queued.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TopUpMessageController : MonoBehaviour
    {
        [SerializeField]
        private Text _msg_text;

        #region Components
        /// <summary>
        /// Pending messages in arrival order; the message being shown has already been removed.
        /// </summary>
        private List<TopUpMessage> _infos = new List<TopUpMessage>();
        #endregion

        #region Datas
        /// <summary>
        /// Slide speed in anchored-position units per second.
        /// </summary>
        private float _Speed = 400;

        private DisplayState _state;
        private TopUpMessage _current_data;

        /// <summary>
        /// One queued message; height is filled in when display starts and is both the start and
        /// end y of the slide.
        /// </summary>
        public struct TopUpMessage
        {
            public string msg;
            public float waitSecs;
            public int height;

            public TopUpMessage(string msg, float waitSecs)
            {
                this.msg = msg;
                this.waitSecs = waitSecs;
                this.height = 0;
            }
        }

        private enum DisplayState
        {
            none,
            down_drawing,
            wait,
            up_drawing
        }
        #endregion

        /// <summary>
        /// Runs only while the object is active; inside FixedUpdate Unity's Time.deltaTime gives
        /// the fixed timestep.
        /// </summary>
        private void FixedUpdate()
        {
            if (_state == DisplayState.none && _infos.Count == 0)
                return;

            if (_state == DisplayState.none)
            {
                _current_data = _infos[(0)];
                _infos.RemoveAt(0);

                _state = DisplayState.down_drawing;

                _msg_text.text = _current_data.msg;
                _msg_text.gameObject.SetActive(true);

                if (_msg_text.TryGetComponent(out RectTransform trMsg))
                {
                    trMsg.sizeDelta = new Vector2(LayoutManager.CurrentStyle.AdjustSize.x, _msg_text.preferredHeight);
                }

                // 하단 앵커포인트를 기준으로 이후 위쪽 방향으로 생성 -> 상단 벽에 부딪혔을 때 정상 캔버스 영역 안에 들어갈 수 있도록...
                _current_data.height = (int)_msg_text.preferredHeight + 144; // 72 + 72
                if (gameObject.TryGetComponent(out RectTransform tr))
                {
                    tr.sizeDelta = new Vector2(LayoutManager.CurrentStyle.AdjustSize.x, _msg_text.preferredHeight + 144);
                    tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, _current_data.height);
                }
            }
            if (_state == DisplayState.down_drawing || _state == DisplayState.up_drawing)
            {
                RectTransform tr = gameObject.GetComponent<RectTransform>();
                // Negative while sliding down, positive while sliding up; at 400 units per second
                // and a 0.02 s step each step moves 8 units, so 200 units take 25 steps.
                float add = tr.anchoredPosition.y + (_Speed * Time.deltaTime * (_state == DisplayState.down_drawing ? -1 : 1));
                if (_state == DisplayState.down_drawing)
                {
                    if (0 < add)
                    {
                        tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, add);
                        return;
                    }

                    // Clamps to exactly 0 so an overshoot does not leave the banner below its
                    // resting place.
                    tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, 0);
                    _state = DisplayState.wait;
                }
                else
                {
                    if (_current_data.height > add)
                    {
                        tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, add);
                        return;
                    }

                    tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, _current_data.height);
                    // If more messages remain, the next FixedUpdate picks up the next one from
                    // state none.
                    _state = DisplayState.none;

                    if (_infos.Count == 0)
                    {
                        gameObject.SetActive(false);
                        return;
                    }
                }
            }
            else if (_state == DisplayState.wait)
            {
                // waitSecs counts down on the stored copy of the message; the slide up starts once
                // it drops below zero.
                if (0 > (_current_data.waitSecs -= Time.deltaTime))
                {
                    _state = DisplayState.up_drawing;
                }
            }
        }

        public void Add(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            // When the object was inactive, it is switched on with the text hidden until
            // FixedUpdate assigns the new message.
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                _msg_text.gameObject.SetActive(false);
            }
        }

        private void Awake()
        {
            if (_msg_text.TryGetComponent(out RectTransform trMsg))
            {
                // Sets the text width to the current layout width and keeps its existing height.
                trMsg.sizeDelta = new Vector2(LayoutManager.CurrentStyle.AdjustSize.x, trMsg.rect.height);
            }
        }

        public void EnqueueMessage(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                _msg_text.gameObject.SetActive(false);
            }
        }

        public void EnqueueMessageHidden(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            if (gameObject.activeSelf == false)
            {
                // The object stays inactive here, so the message waits in the list until something
                // activates the controller.
                gameObject.SetActive(false);
                _msg_text.gameObject.SetActive(false);
            }
        }

        public void EnqueueMessageShown(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                _msg_text.gameObject.SetActive(false);
            }
        }

        public void EnqueueMessageWithText(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                // Here the text object is shown immediately, before FixedUpdate sets the new
                // message into it.
                _msg_text.gameObject.SetActive(true);
            }
        }

        public void EnqueueMessageAllVisible(string _msg, float _waitSecs)
        {
            _infos.Add(new TopUpMessage(_msg, _waitSecs));
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                _msg_text.gameObject.SetActive(true);
            }
        }
    }
}
