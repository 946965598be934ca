// Stand-in for DOTween (DG.Tweening): keeps the running tweens and advances them once a frame from the Unity stand-in's player loop.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.StandIn;

namespace DG.Tweening
{
    internal static class TweenManager
    {
        private static readonly List<Tween> Tweens = new List<Tween>();

        static TweenManager()
        {
            Player.Update += Update;
        }

        public static T Add<T>(T tween) where T : Tween
        {
            tween.createdFrame = Time.frameCount;
            Tweens.Add(tween);
            return tween;
        }

        public static void Remove(Tween tween)
        {
            Tweens.Remove(tween);
        }

        // Running (not nested) tweens whose target or id is the given object; null gives them all.
        public static List<Tween> Find(object targetOrId, object id = null)
        {
            var found = new List<Tween>();
            foreach (var tween in Tweens)
            {
                if (!tween.active)
                {
                    continue;
                }
                if (targetOrId != null && !Same(tween.target, targetOrId) && !Same(tween.id, targetOrId))
                {
                    continue;
                }
                if (id != null && !Same(tween.id, id))
                {
                    continue;
                }
                found.Add(tween);
            }
            return found;
        }

        // Unity objects match only themselves (a destroyed one equals null in Unity); ids match by value.
        private static bool Same(object a, object b)
        {
            return a is Object || b is Object ? ReferenceEquals(a, b) : Equals(a, b);
        }

        public static int Kill(object targetOrId, bool complete)
        {
            var found = Find(targetOrId);
            foreach (var tween in found)
            {
                tween.Kill(complete);
            }
            return found.Count;
        }

        private static void Update()
        {
            foreach (var tween in Tweens.ToArray())
            {
                if (!tween.active || !tween.playing || tween.isSequenced || tween.createdFrame == Time.frameCount)
                {
                    continue;
                }
                // A tween whose Unity target was destroyed is killed, as DOTween's safe mode does.
                if (tween.target is Object unityObject && unityObject == null)
                {
                    tween.Kill(false);
                    continue;
                }
                float dt = tween.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                try
                {
                    tween.Advance(dt * tween.timeScale);
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    tween.Kill(false);
                }
            }
            Tweens.RemoveAll(t => !t.active);
        }
    }
}
