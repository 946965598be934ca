// Stand-in for DOTween (DG.Tweening): the shortcut tweens the code starts on transforms, and DOKill on any component.
using DG.Tweening.Plugins;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.position, x => target.position = x, endValue, duration, Interpolators.Vector3, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.position.y, y =>
            {
                var p = target.position;
                p.y = y;
                target.position = p;
            }, endValue, duration, Interpolators.Float, snapping);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.localPosition, x => target.localPosition = x, endValue, duration, Interpolators.Vector3, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.localPosition.x, x =>
            {
                var p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration, Interpolators.Float, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(target, () => target.localPosition.y, y =>
            {
                var p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, endValue, duration, Interpolators.Float, snapping);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, () => target.localScale, x => target.localScale = x, endValue, duration, Interpolators.Vector3);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        // Fast turns the shortest way on each axis; FastBeyond360 goes through the given angles as they are.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var tweener = DOTween.To(target, () => target.eulerAngles, x => target.eulerAngles = x, endValue, duration, Interpolators.Vector3);
            return SetMode(tweener, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var tweener = DOTween.To(target, () => target.localEulerAngles, x => target.localEulerAngles = x, endValue, duration, Interpolators.Vector3);
            return SetMode(tweener, mode);
        }

        private static Tweener SetMode(Tweener tweener, RotateMode mode)
        {
            // Only Fast changes the end angle here. WorldAxisAdd and LocalAxisAdd are tweened as
            // absolute end angles in this stub, unlike DOTween, which adds the given rotation to
            // the current one.
            if (mode == RotateMode.Fast)
            {
                ((Core.ValueTweener<Vector3>)tweener).adjustEnd = Interpolators.ShortestEuler;
            }
            return tweener;
        }

        // Kills the tweens whose target is this component; with complete they first jump to their end.
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }
    }
}
