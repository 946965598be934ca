// Stand-in for DOTween (DG.Tweening): controlling a tween (kill, complete, play, rewind) and asking its state.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        // Kill(true) first completes the tween, so its target gets the end value and OnComplete runs.
        public static void Kill(this Tween t, bool complete = false)
        {
            t?.Kill(complete);
        }

        public static void Complete(this Tween t)
        {
            t?.Complete();
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t?.Play();
            return t;
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.playing;
        }

        // For a coroutine: waits while the tween is alive and not complete.
        public static CustomYieldInstruction WaitForCompletion(this Tween t)
        {
            return new WaitWhile(() => t.active && !t.isComplete);
        }
    }
}
