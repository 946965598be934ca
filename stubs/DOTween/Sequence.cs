// Stand-in for DOTween (DG.Tweening): Sequence, a tween that plays its tweens and callbacks at their places in its timeline.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            public float position;
            public Tween tween;
            public TweenCallback callback;
            public bool fired;
        }

        private readonly List<Item> _items = new List<Item>();
        private float _lastStart;

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal void InsertTween(float position, Tween tween)
        {
            if (tween == null || !tween.active || tween.isSequenced)
            {
                return;
            }
            TweenManager.Remove(tween);
            tween.isSequenced = true;
            if (tween.loops < 0)
            {
                tween.loops = 1;
            }
            _items.Add(new Item { position = position, tween = tween });
            _lastStart = position;
            duration = Math.Max(duration, position + tween.Span);
        }

        internal void InsertCallback(float position, TweenCallback callback)
        {
            _items.Add(new Item { position = position, callback = callback });
            duration = Math.Max(duration, position);
        }

        internal void AppendInterval(float interval)
        {
            duration += interval;
        }

        /// <summary>
        /// In DOTween, Join starts at the last tween, callback or interval added. Here this value
        /// moves only when a tween is inserted, so a Join after AppendInterval or AppendCallback
        /// starts with the tween added before them.
        /// </summary>
        internal float LastStart => _lastStart;

        internal override void Apply(float t, int loopIndex)
        {
            float time = EaseManager.Evaluate(easeType, t) * duration;
            foreach (var item in _items)
            {
                if (!active)
                {
                    return;
                }
                if (time < item.position)
                {
                    continue;
                }
                if (item.callback != null)
                {
                    if (!item.fired)
                    {
                        item.fired = true;
                        item.callback();
                    }
                    continue;
                }
                var tween = item.tween;
                float local = time - item.position - tween.delay;
                if (local >= 0f && !tween.isComplete)
                {
                    tween.MoveTo(Math.Min(local, tween.Span - tween.delay));
                }
            }
        }

        internal override void ApplyStart()
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                var tween = _items[i].tween;
                if (tween != null && tween.StartupDone)
                {
                    tween.Rewind();
                }
            }
        }

        protected override void OnLoopStart(int loopIndex)
        {
            if (loopIndex > 0)
            {
                ApplyStart();
            }
            foreach (var item in _items)
            {
                item.fired = false;
                item.tween?.ResetState();
            }
        }

        protected override void OnKilled()
        {
            foreach (var item in _items)
            {
                item.tween?.Kill(false);
            }
        }
    }
}
