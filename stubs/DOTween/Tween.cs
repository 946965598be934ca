// Stand-in for DOTween (DG.Tweening): Tween and Tweener, advanced by the player loop's time, with their callbacks.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    /// <summary>
    /// DOTween's RotateMode also has WorldAxisAdd and LocalAxisAdd, which this stub does not
    /// define.
    /// </summary>
    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }

    public abstract class Tween
    {
        internal object target;
        internal object id;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease easeType = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool isIndependentUpdate;
        internal bool isSequenced;
        internal bool active = true;
        internal bool playing = true;
        internal bool isComplete;
        internal int createdFrame;

        private bool _startupDone;
        private bool _started;
        private float _delayElapsed;
        private float _elapsed;
        private int _completedLoops;

        public TweenCallback onStart;
        public TweenCallback onPlay;
        public TweenCallback onUpdate;
        public TweenCallback onComplete;
        public TweenCallback onKill;
        public TweenCallback onStepComplete;

        public float timeScale = 1f;

        internal bool StartupDone => _startupDone;

        // Duration of one run in a parent sequence: delay and loops (an infinite loop counts once there).
        internal float Span => delay + duration * Math.Max(loops, 1);

        // Reads start values, the first time the tween runs.
        protected virtual void Startup()
        {
        }

        // Sets the target for the position 0..1 within loop number loopIndex (playing forward).
        internal abstract void Apply(float t, int loopIndex);

        // Puts the target back to its start (rewind).
        internal virtual void ApplyStart()
        {
            Apply(0f, 0);
        }

        protected virtual void OnLoopStart(int loopIndex)
        {
        }

        // Advances a tween that the player loop drives (not one inside a sequence).
        internal void Advance(float dt)
        {
            if (_delayElapsed < delay)
            {
                _delayElapsed += dt;
                if (_delayElapsed < delay)
                {
                    return;
                }
                dt = _delayElapsed - delay;
                _delayElapsed = delay;
            }
            MoveTo(_elapsed + dt);
        }

        // Moves to 'time' seconds after the delay, over all loops, and fires the callbacks met on the way.
        internal void MoveTo(float time)
        {
            if (!active || isComplete)
            {
                return;
            }
            if (!_startupDone)
            {
                _startupDone = true;
                Startup();
            }
            if (!_started)
            {
                _started = true;
                onStart?.Invoke();
                onPlay?.Invoke();
                if (!active)
                {
                    return;
                }
            }
            int loopIndex;
            float position;
            bool finished;
            if (duration <= 0f)
            {
                loopIndex = loops < 0 ? 0 : Math.Max(loops, 1) - 1;
                position = 1f;
                finished = loops >= 0;
            }
            else
            {
                loopIndex = (int)(time / duration);
                position = (time - loopIndex * duration) / duration;
                finished = loops >= 0 && loopIndex >= Math.Max(loops, 1);
                if (finished)
                {
                    loopIndex = Math.Max(loops, 1) - 1;
                    position = 1f;
                }
            }
            while (_completedLoops < loopIndex)
            {
                // Ends the loop that is left, then starts the next one.
                Apply(1f, _completedLoops);
                _completedLoops++;
                onStepComplete?.Invoke();
                if (!active)
                {
                    return;
                }
                OnLoopStart(_completedLoops);
            }
            _elapsed = time;
            Apply(position, loopIndex);
            onUpdate?.Invoke();
            if (finished && active)
            {
                isComplete = true;
                playing = false;
                onStepComplete?.Invoke();
                onComplete?.Invoke();
                if (autoKill && !isSequenced)
                {
                    Kill(false);
                }
            }
        }

        internal void Complete()
        {
            if (!active || isComplete || loops < 0)
            {
                return;
            }
            _delayElapsed = delay;
            MoveTo(duration * Math.Max(loops, 1));
        }

        internal void Kill(bool complete)
        {
            if (!active)
            {
                return;
            }
            if (complete)
            {
                Complete();
                if (!active)
                {
                    return;
                }
            }
            active = false;
            playing = false;
            OnKilled();
            onKill?.Invoke();
        }

        protected virtual void OnKilled()
        {
        }

        internal void Play()
        {
            if (active && !playing && !isComplete)
            {
                playing = true;
                onPlay?.Invoke();
            }
        }

        internal void Rewind()
        {
            if (!active)
            {
                return;
            }
            if (_startupDone)
            {
                ApplyStart();
            }
            ResetState();
            playing = false;
        }

        // Back to the start of the first loop, without touching the target.
        internal void ResetState()
        {
            _delayElapsed = 0f;
            _elapsed = 0f;
            _completedLoops = 0;
            isComplete = false;
            OnLoopStart(0);
        }

        internal void Restart()
        {
            if (!active)
            {
                return;
            }
            Rewind();
            playing = true;
            onPlay?.Invoke();
        }
    }

    /// <summary>
    /// This stub's Tweener adds nothing to Tween, unlike DOTween's Tweener, which also offers
    /// ChangeStartValue, ChangeEndValue and ChangeValues.
    /// </summary>
    public abstract class Tweener : Tween
    {
    }
}
