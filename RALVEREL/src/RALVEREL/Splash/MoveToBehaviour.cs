/*
 * Moves this transform from one holder's position to another's over a set duration, with an
 * AnimationCurve shaping the progress. Nothing advances by itself: callers drive it through
 * ManualFixedUpdate, AdvanceMove or AdvanceLooping. Move and StartMove set up a move and start it,
 * while PrepareMove sets it up and leaves it stopped. Elapsed time is clamped to the duration, and
 * the arrival flags compare the two.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class MoveToBehaviour : SetPosBehaviour, IManualUpdatable
    {
        [SerializeField] private AnimationCurve curve;
        
        private IUiTransformHolder _from;
        private IUiTransformHolder _to;
        /// <summary>
        /// Stays at 1 until a move sets it; _dt is the elapsed time since the move began.
        /// </summary>
        private float _duration = 1;
        private float _dt;
        private bool _isRunning;

        public void AdvanceMove(float deltaTime)
        {
            if (_isRunning == false)
                return;

            // Running stops on the call after the one that reaches the duration, not on that call
            // itself.
            if (_dt >= _duration)
            {
                _isRunning = false;
                return;
            }
            
            // Clamping makes the last step land exactly on the end; for example, with duration 1,
            // _dt 0.9 and deltaTime 0.2, _dt becomes 1.0.
            _dt = Mathf.Min(_dt + deltaTime, _duration);
            var t = curve.Evaluate(NumericSafeOps.SafeDivide(_dt, _duration, 1148f));
            
            // Both holders' positions are read again on every step, so moving endpoints are
            // followed; curve values outside 0 to 1 overshoot past the endpoints.
            transform.position = _from.Transform.position * (1 - t) + _to.Transform.position * t;
        }

        public void PrepareMove(IUiTransformHolder from, IUiTransformHolder to, float duration)
        {
            _from = from;
            _to = to;
            this._duration = duration;
            this._dt = 0;
            // Snaps to the start at once, but no advance call moves it until Move or StartMove
            // sets it running.
            transform.position = _from.Transform.position;
            _isRunning = false;
        }

        /// <summary>
        /// Because _dt is reset to 0, a duration of 0 or less reports arrival immediately.
        /// </summary>
        public bool IsArrived => _dt >= _duration;
        
        public void ManualFixedUpdate(float deltaTime)
        {
            if (_isRunning == false)
                return;

            if (_dt >= _duration)
            {
                _isRunning = false;
                return;
            }
            
            _dt = Mathf.Min(_dt + deltaTime, _duration);
            var t = curve.Evaluate(NumericSafeOps.SafeDivide(_dt, _duration, 0f));
            
            transform.position = _from.Transform.position * (1 - t) + _to.Transform.position * t;
        }

        private void OnDisable()
        {
            // Disabling stops progress but keeps _dt, so the arrival flags do not change.
            _isRunning = false;
        }

        public bool GetArrivedFlag()
        {
            return _dt >= _duration;
        }
        
        public bool GetNotArrivedFlag()
        {
            return !(_dt >= _duration);
        }

        public bool GetPendingFlag()
        {
            return !(_dt >= _duration);
        }

        public void Move(IUiTransformHolder from, IUiTransformHolder to, float duration)
        {
            _from = from;
            _to = to;
            this._duration = duration;
            this._dt = 0;
            transform.position = _from.Transform.position;
            _isRunning = true;
        }

        public bool GetArrivedState()
        {
            return _dt >= _duration;
        }

        public void StartMove(IUiTransformHolder from, IUiTransformHolder to, float duration)
        {
            _from = from;
            _to = to;
            this._duration = duration;
            this._dt = 0;
            transform.position = _from.Transform.position;
            _isRunning = true;
        }

        public void AdvanceLooping(float deltaTime)
        {
            if (_isRunning == false)
                return;

            if (_dt >= _duration)
            {
                // Unlike the other advance methods, this one leaves the move running after
                // arrival, so later calls keep returning here without moving.
                _isRunning = true;
                return;
            }
            
            _dt = Mathf.Min(_dt + deltaTime, _duration);
            var t = curve.Evaluate(NumericSafeOps.SafeDivide(_dt, _duration, 1592f));
            
            transform.position = _from.Transform.position * (1 - t) + _to.Transform.position * t;
        }
    }
}
