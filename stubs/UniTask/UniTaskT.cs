// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): UniTask<T> and UniTaskVoid.
using System;
using System.Runtime.CompilerServices;
using Cysharp.Threading.Tasks.CompilerServices;

namespace Cysharp.Threading.Tasks
{
    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder<>))]
    public readonly struct UniTask<T>
    {
        internal readonly Promise promise;
        private readonly T _result;

        public UniTask(T result)
        {
            promise = null;
            _result = result;
        }

        internal UniTask(Promise promise)
        {
            this.promise = promise;
            _result = default(T);
        }

        public UniTask AsUniTask()
        {
            return new UniTask(promise);
        }

        public static implicit operator UniTask(UniTask<T> self)
        {
            return self.AsUniTask();
        }

        public Awaiter GetAwaiter()
        {
            return new Awaiter(this);
        }

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            private readonly UniTask<T> _task;

            public Awaiter(UniTask<T> task)
            {
                _task = task;
            }

            public bool IsCompleted => _task.promise == null || _task.promise.IsCompleted;

            public T GetResult()
            {
                return _task.promise == null ? _task._result : (T)_task.promise.GetResult();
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
    }

    // The return type of fire-and-forget async methods; their exceptions are logged by the builder.
    [AsyncMethodBuilder(typeof(AsyncUniTaskVoidMethodBuilder))]
    public readonly struct UniTaskVoid
    {
        public void Forget()
        {
        }
    }
}
