// Stand-in for DOTween (DG.Tweening.Plugins): how each value type moves between a start and an end value.
using System;
using UnityEngine;

namespace DG.Tweening.Plugins
{
    internal static class Interpolators
    {
        public static float Float(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        public static Vector2 Vector2(Vector2 a, Vector2 b, float t)
        {
            return new Vector2(Float(a.x, b.x, t), Float(a.y, b.y, t));
        }

        public static Vector3 Vector3(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Float(a.x, b.x, t), Float(a.y, b.y, t), Float(a.z, b.z, t));
        }

        public static Color Color(Color a, Color b, float t)
        {
            return new Color(Float(a.r, b.r, t), Float(a.g, b.g, t), Float(a.b, b.b, t), Float(a.a, b.a, t));
        }

        // The end angle on each axis is moved to the shortest turn from the start angle.
        public static Vector3 ShortestEuler(Vector3 start, Vector3 end)
        {
            return new Vector3(Closest(start.x, end.x), Closest(start.y, end.y), Closest(start.z, end.z));
        }

        private static float Closest(float from, float to)
        {
            float delta = (to - from) % 360f;
            if (delta > 180f)
            {
                delta -= 360f;
            }
            else if (delta < -180f)
            {
                delta += 360f;
            }
            return from + delta;
        }

        // Snapping rounds every component to a whole number.
        public static object Snap(object value)
        {
            switch (value)
            {
                case float f:
                    return (float)Math.Round(f);
                case Vector2 v2:
                    return new Vector2((float)Math.Round(v2.x), (float)Math.Round(v2.y));
                case Vector3 v3:
                    return new Vector3((float)Math.Round(v3.x), (float)Math.Round(v3.y), (float)Math.Round(v3.z));
                default:
                    return value;
            }
        }
    }
}
