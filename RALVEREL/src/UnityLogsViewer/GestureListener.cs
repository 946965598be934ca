/*
 * Detects a repeated circular drag made with a single touch on Android or iPhone, or with the left
 * mouse button elsewhere, and tracks the press position and drag offset. UpdateDownPos must run on
 * the press frame before GetDrag can give a meaningful offset. IsGestureDone must be called every
 * frame, because each call samples the pointer and then judges the collected path.
 */
using UnityEngine;
using System.Collections.Generic;


namespace UnityLogsViewer
{
    public class GestureListener : MonoBehaviour
    {
        [SerializeField] private int _numOfCircleToShow = 1;    //number of circle to show console UI
        /// <summary>
        /// Sampled pointer positions, each more than 10 pixels from the one before.
        /// </summary>
        private readonly List<Vector2> _gestureDetector = new List<Vector2>();
        private Vector2 _gestureSum = Vector2.zero;
        private float _gestureLength;
        private int _gestureCount;

        private Vector2 _startPos;
        private Vector2 _downPos;
        private Vector2 _mousePosition;
        public Vector2 DownPos { get { return _downPos; } }

        private static bool IsTouchPlatform()
        {
            return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
        }

        /// <summary>
        /// Records the press point only on the frame a single touch begins or the left button goes
        /// down.
        /// </summary>
        public void UpdateDownPos()
        {
            if (IsTouchPlatform())
            {
                if (Input.touches.Length == 1)
                {
                    if (Input.touches[0].phase == TouchPhase.Began)
                    {
                        _downPos = Input.touches[0].position;
                    }
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                _downPos.x = Input.mousePosition.x;
                _downPos.y = Input.mousePosition.y;
            }
        }

        /// <summary>
        /// Returns the offset from the recorded press point. It is zero unless exactly one touch is
        /// present or the left button is held.
        /// </summary>
        public Vector2 GetDrag()
        {
            if (IsTouchPlatform())
            {
                if (Input.touches.Length != 1)
                    return Vector2.zero;
                return Input.touches[0].position - _downPos;
            }

            if (Input.GetMouseButton(0))
            {
                _mousePosition = Input.mousePosition;
                return _mousePosition - _downPos;
            }
            else return Vector2.zero;
        }
        public bool IsGestureDone()
        {
            if (IsTouchPlatform())
            {
                // Any touch count other than one resets both the samples and the circle count. A
                // touch that ends only clears the samples, so circles drawn in separate strokes
                // still add up. Releasing the mouse, by contrast, resets the count.
                if (Input.touches.Length != 1)
                {
                    _gestureDetector.Clear();
                    _gestureCount = 0;
                }
                else if (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
                {
                    _gestureDetector.Clear();
                }
                else if (Input.touches[0].phase == TouchPhase.Moved)
                {
                    Vector2 now = Input.touches[0].position;
                    if (_gestureDetector.Count == 0 || (now - _gestureDetector[_gestureDetector.Count - 1]).magnitude > 10)
                    {
                        _gestureDetector.Add(now);
                    }
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                _gestureDetector.Clear();
                _gestureCount = 0;
            }
            else if (Input.GetMouseButton(0))
            {
                Vector2 now = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                if (_gestureDetector.Count == 0 || (now - _gestureDetector[_gestureDetector.Count - 1]).magnitude > 10)
                {
                    _gestureDetector.Add(now);
                }
            }

            // At least 10 samples are needed before the path is judged.
            if (_gestureDetector.Count < 10)
                return false;

            _gestureSum = Vector2.zero;
            _gestureLength = 0;

            Vector2 prevDelta = Vector2.zero;
            // The loop stops at Count - 2, so the newest segment is left out. A negative dot
            // product means the direction turned more than 90 degrees between segments, which is
            // not a smooth circle, so everything resets.
            for (int i = 0; i < _gestureDetector.Count - 2; i++)
            {
                Vector2 delta = _gestureDetector[i + 1] - _gestureDetector[i];
                float deltaMagnitude = delta.magnitude;
                _gestureSum += delta;
                _gestureLength += deltaMagnitude;

                if (Vector2.Dot(delta, prevDelta) < 0)
                {
                    _gestureDetector.Clear();
                    _gestureCount = 0;

                    return false;
                }

                prevDelta = delta;
            }

            // On a 1080×1920 screen, bounds is 750. The path must be longer than 750 pixels while
            // its net displacement stays under 375, meaning the stroke returns near its start.
            int bounds = (Screen.width + Screen.height) / 4;

            if (_gestureLength > bounds && _gestureSum.magnitude < bounds / 2)
            {
                _gestureDetector.Clear();
                // The samples clear for the next circle, but the count is not reset on success.
                // Further circles keep returning true until a reset path above runs.
                _gestureCount++;

                if (_gestureCount >= _numOfCircleToShow)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
