// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): completion sources; completions from other threads continue on the player loop.
using System;
using System.Threading;

namespace Cysharp.Threading.Tasks
{
    public class UniTaskCompletionSource
    {
        private readonly Promise _promise = new Promise();

        public UniTask Task => new UniTask(_promise);

        public bool TrySetResult()
        {
            return _promise.TrySetResult(null);
        }

        public bool TrySetException(Exception exception)
        {
            return _promise.TrySetException(exception);
        }

        public bool TrySetCanceled(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _promise.TrySetCanceled(cancellationToken);
        }
    }

    public class UniTaskCompletionSource<T>
    {
        private readonly Promise _promise = new Promise();

        public UniTask<T> Task => new UniTask<T>(_promise);

        public bool TrySetResult(T result)
        {
            return _promise.TrySetResult(result);
        }

        public bool TrySetException(Exception exception)
        {
            return _promise.TrySetException(exception);
        }

        public bool TrySetCanceled(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _promise.TrySetCanceled(cancellationToken);
        }
    }
}
