// Stand-in for DOTween (DG.Tweening.Core): getter/setter delegates and the tweener that moves one value from its start to its end.
using System;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly DOGetter<T> _getter;
        private readonly DOSetter<T> _setter;
        private readonly Func<T, T, float, T> _lerp;
        private T _startValue;
        private T _endValue;

        // Changes the end value once the start is read (shortest turn for rotations).
        internal Func<T, T, T> adjustEnd;
        internal VectorOptions options;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            _getter = getter;
            _setter = setter;
            _endValue = endValue;
            _lerp = lerp;
            this.duration = duration;
        }

        protected override void Startup()
        {
            _startValue = _getter();
            if (adjustEnd != null)
            {
                _endValue = adjustEnd(_startValue, _endValue);
            }
        }

        internal override void Apply(float t, int loopIndex)
        {
            float eased;
            if (loopType == LoopType.Yoyo && loopIndex % 2 == 1)
            {
                eased = EaseManager.Evaluate(easeType, 1f - t);
            }
            else
            {
                eased = EaseManager.Evaluate(easeType, t);
                if (loopType == LoopType.Incremental)
                {
                    eased += loopIndex;
                }
            }
            T value = _lerp(_startValue, _endValue, eased);
            if (options.snapping)
            {
                value = (T)Interpolators.Snap(value);
            }
            _setter(value);
        }

        internal override void ApplyStart()
        {
            _setter(_startValue);
        }
    }
}
