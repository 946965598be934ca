// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): runs waits and continuations on the Unity stand-in's player loop.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace Cysharp.Threading.Tasks
{
    public enum PlayerLoopTiming
    {
        Initialization = 0,
        EarlyUpdate = 2,
        FixedUpdate = 4,
        PreUpdate = 6,
        Update = 8,
        PreLateUpdate = 10,
        PostLateUpdate = 12
    }

    internal static class PlayerLoopHelper
    {
        private static readonly object Gate = new object();
        private static readonly List<Func<bool>> Actions = new List<Func<bool>>();

        static PlayerLoopHelper()
        {
            Player.Update += RunFrame;
        }

        // The action runs once a frame from the player loop until it returns false.
        public static void AddAction(Func<bool> action)
        {
            lock (Gate)
            {
                Actions.Add(action);
            }
        }

        // Runs the continuation now on the main thread, or posts it to the next frame from another thread.
        public static void Dispatch(Action continuation)
        {
            if (Player.IsMainThread)
            {
                continuation();
            }
            else
            {
                Player.Post(continuation);
            }
        }

        private static void RunFrame()
        {
            Func<bool>[] running;
            lock (Gate)
            {
                running = Actions.ToArray();
                Actions.Clear();
            }
            var keep = new List<Func<bool>>();
            foreach (var action in running)
            {
                try
                {
                    if (action())
                    {
                        keep.Add(action);
                    }
                }
                catch (Exception e)
                {
                    UniTaskScheduler.PublishUnobservedTaskException(e);
                }
            }
            lock (Gate)
            {
                Actions.InsertRange(0, keep);
            }
        }
    }

    public static class UniTaskScheduler
    {
        // An exception that nobody awaits (Forget, async UniTaskVoid) is logged, not lost; cancellations are not errors.
        public static void PublishUnobservedTaskException(Exception ex)
        {
            if (ex is OperationCanceledException)
            {
                return;
            }
            UnityEngine.Debug.LogException(ex);
        }
    }
}
