// Stand-in for DOTween (DG.Tweening): settings, callbacks and sequence building, chained on a tween.
namespace DG.Tweening
{
    /// <summary>
    /// DOTween's setters hand back a null or killed tween unchanged. These write into it
    /// regardless, and a null tween throws.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.easeType = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        // -1 loops forever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            // DOTween also turns a count below -1 into -1. Here such a count is kept as it is.
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        // An independent update runs on unscaled time.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onPlay = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.InsertTween(s.duration, t);
            return s;
        }

        // Starts at the same time as the tween appended or inserted last.
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.InsertTween(s.LastStart, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.InsertTween(atPosition, t);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.InsertCallback(s.duration, callback);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.AppendInterval(interval);
            return s;
        }
    }
}
