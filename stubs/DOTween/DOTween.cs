// Stand-in for DOTween (DG.Tweening): the DOTween and DOVirtual entry points.
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return TweenManager.Add(new Sequence());
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.Kill(targetOrId, complete);
        }

        public static int KillAll(bool complete = false)
        {
            return TweenManager.Kill(null, complete);
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return TweenManager.Add(new ValueTweener<float>(getter, setter, endValue, duration, Interpolators.Float));
        }

        internal static Tweener To<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, System.Func<T, T, float, T> lerp, bool snapping = false)
        {
            var tweener = new ValueTweener<T>(getter, setter, endValue, duration, lerp);
            tweener.target = target;
            tweener.options.snapping = snapping;
            return TweenManager.Add(tweener);
        }
    }

    public static class DOVirtual
    {
        // Calls the callback once the delay has passed (unscaled time by default).
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            var sequence = DOTween.Sequence();
            sequence.AppendInterval(delay);
            sequence.onComplete = callback;
            sequence.isIndependentUpdate = ignoreTimeScale;
            return sequence;
        }
    }
}
