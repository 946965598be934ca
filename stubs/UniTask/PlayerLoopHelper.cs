// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): runs waits and continuations on the Unity stand-in's player loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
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
        private static readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();
        private static int _mainThreadId = Thread.CurrentThread.ManagedThreadId;

        static PlayerLoopHelper()
        {
            Player.Update += RunFrame;
        }

        public static void Touch()
        {
        }

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == _mainThreadId;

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
            if (IsMainThread)
            {
                continuation();
            }
            else
            {
                Posted.Enqueue(continuation);
            }
        }

        private static void RunFrame()
        {
            _mainThreadId = Thread.CurrentThread.ManagedThreadId;
            while (Posted.TryDequeue(out var posted))
            {
                Invoke(posted);
            }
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

        private static void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                UniTaskScheduler.PublishUnobservedTaskException(e);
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
