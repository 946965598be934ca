// Stand-in for DOTween (DG.Tweening): ease types and their curves.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Unlike DOTween's Ease, this enum has no Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero
    /// or INTERNAL_Custom values, so code naming them doesn't compile against this stub.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InOutQuad,
        InCubic,
        OutCubic,
        InOutCubic,
        InQuart,
        OutQuart,
        InOutQuart,
        InQuint,
        OutQuint,
        InOutQuint,
        InExpo,
        OutExpo,
        InOutExpo,
        InCirc,
        OutCirc,
        InOutCirc,
        InElastic,
        OutElastic,
        InOutElastic,
        InBack,
        OutBack,
        InOutBack,
        InBounce,
        OutBounce,
        InOutBounce
    }

    internal static class EaseManager
    {
        /// <summary>
        /// DOTween takes the Back overshoot and the Elastic amplitude and period from each tween,
        /// and SetEase can change them (the overshoot defaults to 1.70158). This stub always uses
        /// these fixed curve shapes.
        /// </summary>
        private const float Back = 1.70158f;
        private const float BackInOut = Back * 1.525f;

        // Maps the position 0..1 to the eased position; an unset or unknown ease is OutQuad, the default.
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1f) / 2f;
                case Ease.InQuad: return In(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f)
                    {
                        return t <= 0f ? 0f : 1f;
                    }
                    return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * t + 10)) / 2f;
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - (float)Math.Sqrt(1 - 4 * t * t)) / 2f : ((float)Math.Sqrt(1 - (-2 * t + 2) * (-2 * t + 2)) + 1f) / 2f;
                case Ease.InElastic: return 1f - Elastic(1f - t);
                case Ease.OutElastic: return Elastic(t);
                case Ease.InOutElastic: return t < 0.5f ? (1f - Elastic(1f - 2 * t)) / 2f : (1f + Elastic(2 * t - 1)) / 2f;
                case Ease.InBack: return t * t * ((Back + 1) * t - Back);
                case Ease.OutBack: return 1f + (t - 1) * (t - 1) * ((Back + 1) * (t - 1) + Back);
                case Ease.InOutBack:
                    return t < 0.5f
                        ? (2 * t) * (2 * t) * ((BackInOut + 1) * 2 * t - BackInOut) / 2f
                        : ((2 * t - 2) * (2 * t - 2) * ((BackInOut + 1) * (2 * t - 2) + BackInOut) + 2) / 2f;
                case Ease.InBounce: return 1f - Bounce(1f - t);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2 * t)) / 2f : (1f + Bounce(2 * t - 1)) / 2f;
                default: return Out(t, 2);
            }
        }

        private static float In(float t, int power)
        {
            return (float)Math.Pow(t, power);
        }

        private static float Out(float t, int power)
        {
            return 1f - (float)Math.Pow(1 - t, power);
        }

        private static float InOut(float t, int power)
        {
            return t < 0.5f ? (float)(Math.Pow(2, power - 1) * Math.Pow(t, power)) : 1f - (float)Math.Pow(-2 * t + 2, power) / 2f;
        }

        private static float Elastic(float t)
        {
            if (t <= 0f || t >= 1f)
            {
                return t <= 0f ? 0f : 1f;
            }
            return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
        }

        private static float Bounce(float t)
        {
            const float n = 7.5625f;
            const float d = 2.75f;
            if (t < 1 / d)
            {
                return n * t * t;
            }
            if (t < 2 / d)
            {
                t -= 1.5f / d;
                return n * t * t + 0.75f;
            }
            if (t < 2.5 / d)
            {
                t -= 2.25f / d;
                return n * t * t + 0.9375f;
            }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
