// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): Forget, cancellation helpers and conversions to UniTask.
using System;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public static class UniTaskExtensions
    {
        public static void Forget(this UniTask task)
        {
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() =>
            {
                try
                {
                    awaiter.GetResult();
                }
                catch (Exception e)
                {
                    UniTaskScheduler.PublishUnobservedTaskException(e);
                }
            });
        }

        public static void Forget<T>(this UniTask<T> task)
        {
            task.AsUniTask().Forget();
        }

        public static async UniTask<bool> SuppressCancellationThrow(this UniTask task)
        {
            try
            {
                await task;
                return false;
            }
            catch (OperationCanceledException)
            {
                return true;
            }
        }

        public static UniTask AsUniTask(this Task task)
        {
            var promise = new Promise();
            task.ContinueWith(t =>
            {
                if (t.IsCanceled)
                {
                    promise.TrySetCanceled(CancellationToken.None);
                }
                else if (t.IsFaulted)
                {
                    promise.TrySetException(t.Exception.InnerException);
                }
                else
                {
                    promise.TrySetResult(null);
                }
            }, TaskContinuationOptions.ExecuteSynchronously);
            return new UniTask(promise);
        }

        public static UniTask<T> AsUniTask<T>(this Task<T> task)
        {
            var promise = new Promise();
            task.ContinueWith(t =>
            {
                if (t.IsCanceled)
                {
                    promise.TrySetCanceled(CancellationToken.None);
                }
                else if (t.IsFaulted)
                {
                    promise.TrySetException(t.Exception.InnerException);
                }
                else
                {
                    promise.TrySetResult(t.Result);
                }
            }, TaskContinuationOptions.ExecuteSynchronously);
            return new UniTask<T>(promise);
        }

        public static UniTask ToUniTask(this IEnumerator enumerator)
        {
            return UniTask.FromEnumerator(enumerator);
        }

        // Lets code await a custom yield instruction or any enumerator, as with Unity's coroutines.
        public static UniTask.Awaiter GetAwaiter<T>(this T enumerator) where T : IEnumerator
        {
            return UniTask.FromEnumerator(enumerator).GetAwaiter();
        }

        public static UniTask ToUniTask(this AsyncOperation asyncOperation, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A finished operation completes here even when the token is already canceled; UniTask
            // checks the token first and gives a canceled task.
            if (asyncOperation.isDone)
            {
                return UniTask.CompletedTask;
            }
            var promise = new Promise();
            asyncOperation.completed += _ => promise.TrySetResult(null);
            if (cancellationToken.CanBeCanceled)
            {
                cancellationToken.Register(() => promise.TrySetCanceled(cancellationToken));
            }
            return new UniTask(promise);
        }

        public static UniTask.Awaiter GetAwaiter(this AsyncOperation asyncOperation)
        {
            return asyncOperation.ToUniTask().GetAwaiter();
        }
    }
}
