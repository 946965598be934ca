/*
 * Detects a mostly horizontal swipe on a UI element and raises one of two UnityEvents. A
 * begin-drag records the pointer position and arms the gesture. Each drag event measures the
 * offset from that start point. It disarms the gesture if the direction leans too far from
 * horizontal, and fires once the travelled distance passes a threshold. Firing, rejection and
 * end-drag all disarm it, so at most one event fires per drag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RALVEREL
{
    public class GGTabSlider : MonoBehaviour, IInitializePotentialDragHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        private Vector2 screenSize;
        private float minSwipeDist;
        private Vector2 swipeDirection;

        public UnityEngine.Events.UnityEvent OnSlideRight;
        public UnityEngine.Events.UnityEvent OnSlideLeft;

        /// <summary>
        /// Armed from begin-drag until the gesture fires, is rejected by angle, or the drag ends.
        /// </summary>
        private bool _drag_yn = false;

        private Vector2 _start_position;

        private GameObject newTarget;

        public double _min_angle = 35;
        public int _move_percent = 25;
        /// <summary>
        /// Compared against the squared distance, so 50 means about 7 pixels of movement before the
        /// angle is checked.
        /// </summary>
        public float _drag_accuracy = 50;

        /// <summary>
        /// Straight-line distance from the start that the pointer must exceed before a slide event
        /// fires.
        /// </summary>
        private float _min_move = 77;


        void Awake()
        {
        }
        #region IBeginDragHandler implementation
        public void OnBeginDrag(Vector2 v)
        {
            _drag_yn = true;
            _start_position = v;
        }
        #endregion
        #region IEndDragHandler implementation

        public void OnBeginDrag(PointerEventData pointerData)
        {
            OnBeginDrag(pointerData.position);
        }


        public void OnEndDrag()
        {
            _drag_yn = false;
        }

        public void OnEndDrag(PointerEventData pointerData)
        {
            OnEndDrag();
        }

        #endregion
        #region IDragHandler implementation
        public void OnDrag(Vector2 v)
        {
            if (_drag_yn)
            {
                if((_start_position - v).sqrMagnitude > _drag_accuracy)
                {
                    // angle 구합니다.

                    double angle = Angle(v);

                    // Folds the signed Atan2 angle into its deviation from horizontal, from 0 to
                    // 90. For example, 170 gives 90 - |90 - 170| = 10, and -30 gives 30.
                    angle = (90 - Math.Abs((90 - Math.Abs(angle))));

                    if(_min_angle < angle)
                    {
                        // Too steep: the gesture stays disarmed for the rest of this drag, so a
                        // later horizontal movement cannot fire it.
                        _drag_yn = false;

                        return;
                    }

                    // 최소 거리
                    float distance = Vector2.Distance(_start_position, v);

                    if(_min_move < Mathf.Abs(distance))
                    {
                        _drag_yn = false;

                        // A pointer that ends left of the start fires OnSlideRight, and one that
                        // ends to the right fires OnSlideLeft.
                        if(v.x < _start_position.x)
                        {
                            OnSlideRight.Invoke();
                        }
                        else
                        {
                            OnSlideLeft.Invoke();
                        }
                    }
                }
            }  
        } // void OnDrag(Vector2 v)

        public void OnDrag(PointerEventData pointerData)
        {
            OnDrag(pointerData.position);
        } // void OnDrag(PointerEventData pointerData)

        public void OnInitializePotentialDrag(PointerEventData pointerData)
        {
        }
        #endregion

        Double Angle(Vector2 v)
        {
            // Angle in degrees of the vector from the start position to v, in the range -180 to
            // 180.
            double degrees = Math.Atan2(v.y - _start_position.y, v.x - _start_position.x) * (180.0 / Math.PI);

            return degrees;
        }
    }
}
