// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): UniTask, its awaiter and factory methods, continued on the player loop.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
using Cysharp.Threading.Tasks.CompilerServices;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        // Null means completed successfully (default(UniTask) is a completed task).
        internal readonly Promise promise;

        public static readonly UniTask CompletedTask = default(UniTask);

        internal UniTask(Promise promise)
        {
            this.promise = promise;
        }

        public Awaiter GetAwaiter()
        {
            return new Awaiter(this);
        }

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            private readonly UniTask _task;

            public Awaiter(UniTask task)
            {
                _task = task;
            }

            public bool IsCompleted => _task.promise == null || _task.promise.IsCompleted;

            public void GetResult()
            {
                _task.promise?.GetResult();
            }

            public void OnCompleted(Action continuation)
            {
                if (_task.promise == null)
                {
                    continuation();
                }
                else
                {
                    _task.promise.OnCompleted(continuation);
                }
            }

            public void UnsafeOnCompleted(Action continuation)
            {
                OnCompleted(continuation);
            }
        }

        public static UniTask<T> FromResult<T>(T value)
        {
            return new UniTask<T>(value);
        }

        public static UniTask FromException(Exception ex)
        {
            var promise = new Promise();
            promise.TrySetException(ex);
            return new UniTask(promise);
        }

        public static UniTask FromCanceled(CancellationToken cancellationToken = default(CancellationToken))
        {
            var promise = new Promise();
            promise.TrySetCanceled(cancellationToken);
            return new UniTask(promise);
        }

        // Completes when done() returns true, checked once a frame from the player loop.
        internal static UniTask Poll(Func<bool> done, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return FromCanceled(cancellationToken);
            }
            var promise = new Promise();
            PlayerLoopHelper.AddAction(() =>
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    promise.TrySetCanceled(cancellationToken);
                    return false;
                }
                bool finished;
                try
                {
                    finished = done();
                }
                catch (Exception e)
                {
                    promise.TrySetException(e);
                    return false;
                }
                if (finished)
                {
                    promise.TrySetResult(null);
                }
                return !finished;
            });
            return new UniTask(promise);
        }

        /// <summary>
        /// This stub ignores the timing argument, as does every method below that takes one, unlike
        /// UniTask, which resumes at the chosen player loop stage.
        /// </summary>
        public static UniTask Yield(PlayerLoopTiming timing = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Poll(() => true, cancellationToken);
        }

        public static UniTask NextFrame(PlayerLoopTiming timing = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return DelayFrame(1, timing, cancellationToken);
        }

        public static UniTask NextFrame(CancellationToken cancellationToken)
        {
            return DelayFrame(1, PlayerLoopTiming.Update, cancellationToken);
        }

        /// <summary>
        /// DelayFrame ignores its timing here, so this waits for the frame count to advance instead
        /// of for the next FixedUpdate, as UniTask does.
        /// </summary>
        public static UniTask WaitForFixedUpdate(CancellationToken cancellationToken = default(CancellationToken))
        {
            return DelayFrame(1, PlayerLoopTiming.FixedUpdate, cancellationToken);
        }

        public static UniTask DelayFrame(int delayFrameCount, PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This stub clamps a negative count to zero, unlike UniTask, which throws
            // ArgumentOutOfRangeException.
            int endFrame = Time.frameCount + Math.Max(delayFrameCount, 0);
            return Poll(() => Time.frameCount >= endFrame, cancellationToken);
        }

        public static UniTask Delay(int millisecondsDelay, bool ignoreTimeScale = false, PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Delay(TimeSpan.FromMilliseconds(millisecondsDelay), ignoreTimeScale, delayTiming, cancellationToken);
        }

        public static UniTask Delay(int millisecondsDelay, CancellationToken cancellationToken)
        {
            return Delay(TimeSpan.FromMilliseconds(millisecondsDelay), false, PlayerLoopTiming.Update, cancellationToken);
        }

        public static UniTask Delay(TimeSpan delayTimeSpan, bool ignoreTimeScale = false, PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Time passes from the frame after the call, with the player loop's (scaled or unscaled) frame times.
            float delay = (float)delayTimeSpan.TotalSeconds;
            // This stub accepts a negative delay and completes it on the first poll after the
            // frame changes, unlike UniTask, which throws ArgumentOutOfRangeException.
            int startFrame = Time.frameCount;
            float elapsed = 0f;
            return Poll(() =>
            {
                if (Time.frameCount == startFrame)
                {
                    return false;
                }
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                return elapsed >= delay;
            }, cancellationToken);
        }

        public static UniTask WaitForSeconds(float duration, bool ignoreTimeScale = false, PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Delay(TimeSpan.FromSeconds(duration), ignoreTimeScale, delayTiming, cancellationToken);
        }

        public static UniTask WaitForSeconds(int duration, bool ignoreTimeScale = false, PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Delay(TimeSpan.FromSeconds(duration), ignoreTimeScale, delayTiming, cancellationToken);
        }

        public static UniTask WaitUntil(Func<bool> predicate, PlayerLoopTiming timing = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Poll(predicate, cancellationToken);
        }

        public static UniTask WaitWhile(Func<bool> predicate, PlayerLoopTiming timing = PlayerLoopTiming.Update, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Poll(() => !predicate(), cancellationToken);
        }

        // Runs a Unity-style enumerator (custom yield instructions, nested enumerators) once a frame.
        internal static UniTask FromEnumerator(IEnumerator enumerator)
        {
            var stack = new System.Collections.Generic.Stack<IEnumerator>();
            stack.Push(enumerator);
            Func<bool> step = () =>
            {
                while (stack.Count > 0)
                {
                    var top = stack.Peek();
                    if (!top.MoveNext())
                    {
                        stack.Pop();
                        continue;
                    }
                    if (top.Current is IEnumerator nested)
                    {
                        stack.Push(nested);
                        continue;
                    }
                    return false;
                }
                return true;
            };
            bool finished;
            try
            {
                finished = step();
            }
            catch (Exception e)
            {
                return FromException(e);
            }
            return finished ? CompletedTask : Poll(step, CancellationToken.None);
        }

        public static async UniTask WhenAll(params UniTask[] tasks)
        {
            Exception first = null;
            // This stub awaits the tasks in array order and rethrows the first fault by position
            // only after every task finishes, unlike UniTask, which faults as soon as any task
            // faults.
            foreach (var task in tasks)
            {
                try
                {
                    await task;
                }
                catch (Exception e)
                {
                    first = first ?? e;
                }
            }
            if (first != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
            }
        }

        public static async UniTask<T[]> WhenAll<T>(params UniTask<T>[] tasks)
        {
            await WhenAll(Array.ConvertAll(tasks, t => (UniTask)t));
            return Array.ConvertAll(tasks, t => t.GetAwaiter().GetResult());
        }

        // Completes with the index of the first task to finish.
        public static UniTask<int> WhenAny(params UniTask[] tasks)
        {
            var promise = new Promise();
            for (int i = 0; i < tasks.Length; i++)
            {
                int index = i;
                var awaiter = tasks[i].GetAwaiter();
                awaiter.OnCompleted(() =>
                {
                    try
                    {
                        awaiter.GetResult();
                        promise.TrySetResult(index);
                    }
                    catch (Exception e)
                    {
                        promise.TrySetException(e);
                    }
                });
            }
            return new UniTask<int>(promise);
        }
    }
}
