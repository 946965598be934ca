// Stand-in for the Loxodon Framework (Loxodon.Framework.Asynchronous): a result set later, that can be awaited.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Loxodon.Framework.Asynchronous
{
    public class AsyncResult
    {
        private readonly object _lock = new object();
        private readonly List<Action> _continuations = new List<Action>();
        private object _result;
        /// <summary>
        /// Loxodon's AsyncResult also exposes the failure as Exception, together with IsCancelled
        /// and Cancel. None of these exist here, and a failure shows only when the result is
        /// awaited.
        /// </summary>
        private Exception _exception;

        public bool IsDone { get; private set; }

        public object Result
        {
            get { return _result; }
        }

        public void SetResult(object result = null)
        {
            Complete(result, null);
        }

        public void SetException(Exception exception)
        {
            Complete(null, exception);
        }

        private void Complete(object result, Exception exception)
        {
            Action[] continuations;
            lock (_lock)
            {
                if (IsDone)
                {
                    return;
                }
                _result = result;
                _exception = exception;
                IsDone = true;
                continuations = _continuations.ToArray();
                _continuations.Clear();
            }
            foreach (Action continuation in continuations)
            {
                continuation();
            }
        }

        // Awaiting code goes on in Unity's main thread, in the player loop's next frame when the result comes from another thread.
        private void AddContinuation(Action continuation)
        {
            Action run = () =>
            {
                if (UnityEngine.StandIn.Player.IsMainThread)
                {
                    continuation();
                }
                else
                {
                    UnityEngine.StandIn.Player.Post(continuation);
                }
            };
            lock (_lock)
            {
                if (!IsDone)
                {
                    _continuations.Add(run);
                    return;
                }
            }
            run();
        }

        public Awaiter GetAwaiter()
        {
            return new Awaiter(this);
        }

        public struct Awaiter : INotifyCompletion
        {
            private readonly AsyncResult _owner;

            public Awaiter(AsyncResult owner)
            {
                _owner = owner;
            }

            public bool IsCompleted
            {
                get { return _owner.IsDone; }
            }

            public void OnCompleted(Action continuation)
            {
                _owner.AddContinuation(continuation);
            }

            public void GetResult()
            {
                if (_owner._exception != null)
                {
                    throw _owner._exception;
                }
            }
        }
    }

    public class AsyncResult<TResult> : AsyncResult
    {
        public new TResult Result
        {
            get { return base.Result is TResult value ? value : default(TResult); }
        }

        public void SetResult(TResult result)
        {
            base.SetResult(result);
        }
    }
}
