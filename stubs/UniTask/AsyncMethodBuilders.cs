// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks.CompilerServices): the builders behind async UniTask/UniTask<T>/UniTaskVoid methods.
using System;
using System.Runtime.CompilerServices;
using UnityEngine.StandIn;

namespace System.Runtime.CompilerServices
{
    // net48 lacks it; the compiler finds it by name.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    internal sealed class AsyncMethodBuilderAttribute : Attribute
    {
        public AsyncMethodBuilderAttribute(Type builderType)
        {
            BuilderType = builderType;
        }

        public Type BuilderType { get; }
    }
}

namespace Cysharp.Threading.Tasks.CompilerServices
{
    internal sealed class StateMachineBox<TStateMachine> where TStateMachine : IAsyncStateMachine
    {
        public TStateMachine StateMachine;

        private Action _run;

        // The method goes on on the main thread, also after an await of a Task that completes on another thread.
        public void Run()
        {
            // Off the main thread, this stub posts the continuation to the main thread, unlike
            // UniTask, which resumes on the thread that completed the awaited work.
            if (Player.IsMainThread)
            {
                StateMachine.MoveNext();
            }
            else
            {
                Player.Post(_run);
            }
        }

        // Boxes the state machine once, at its first await; the builder inside it keeps the returned continuation.
        public static Action Create(ref TStateMachine stateMachine, ref Action moveNext)
        {
            var box = new StateMachineBox<TStateMachine>();
            box._run = box.Run;
            moveNext = box._run;
            box.StateMachine = stateMachine;
            return moveNext;
        }
    }

    public struct AsyncUniTaskMethodBuilder
    {
        private Promise _promise;
        private Action _moveNext;

        public static AsyncUniTaskMethodBuilder Create()
        {
            return default(AsyncUniTaskMethodBuilder);
        }

        public UniTask Task => new UniTask(_promise);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult()
        {
            _promise?.TrySetResult(null);
        }

        public void SetException(Exception exception)
        {
            if (_promise == null)
            {
                _promise = new Promise();
            }
            _promise.TrySetException(exception);
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            if (_promise == null)
            {
                _promise = new Promise();
            }
            awaiter.OnCompleted(_moveNext ?? StateMachineBox<TStateMachine>.Create(ref stateMachine, ref _moveNext));
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            AwaitOnCompleted(ref awaiter, ref stateMachine);
        }
    }

    public struct AsyncUniTaskMethodBuilder<T>
    {
        private Promise _promise;
        private Action _moveNext;
        private T _result;

        public static AsyncUniTaskMethodBuilder<T> Create()
        {
            return default(AsyncUniTaskMethodBuilder<T>);
        }

        public UniTask<T> Task => _promise != null ? new UniTask<T>(_promise) : new UniTask<T>(_result);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult(T result)
        {
            if (_promise == null)
            {
                _result = result;
            }
            else
            {
                _promise.TrySetResult(result);
            }
        }

        public void SetException(Exception exception)
        {
            if (_promise == null)
            {
                _promise = new Promise();
            }
            _promise.TrySetException(exception);
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            if (_promise == null)
            {
                _promise = new Promise();
            }
            awaiter.OnCompleted(_moveNext ?? StateMachineBox<TStateMachine>.Create(ref stateMachine, ref _moveNext));
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            AwaitOnCompleted(ref awaiter, ref stateMachine);
        }
    }

    public struct AsyncUniTaskVoidMethodBuilder
    {
        private Action _moveNext;

        public static AsyncUniTaskVoidMethodBuilder Create()
        {
            return default(AsyncUniTaskVoidMethodBuilder);
        }

        public UniTaskVoid Task => default(UniTaskVoid);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
        {
            stateMachine.MoveNext();
        }

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }

        public void SetResult()
        {
        }

        public void SetException(Exception exception)
        {
            UniTaskScheduler.PublishUnobservedTaskException(exception);
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            awaiter.OnCompleted(_moveNext ?? StateMachineBox<TStateMachine>.Create(ref stateMachine, ref _moveNext));
        }

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            AwaitOnCompleted(ref awaiter, ref stateMachine);
        }
    }
}
