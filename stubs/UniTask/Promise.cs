// Stand-in for Cysharp UniTask (Cysharp.Threading.Tasks): the shared completion state behind UniTask and UniTask<T>.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Cysharp.Threading.Tasks
{
    public enum UniTaskStatus
    {
        Pending = 0,
        Succeeded = 1,
        Faulted = 2,
        Canceled = 3
    }

    internal sealed class Promise
    {
        private readonly object _gate = new object();
        private volatile UniTaskStatus _status;
        private object _result;
        private ExceptionDispatchInfo _error;
        private List<Action> _continuations;

        public UniTaskStatus Status => _status;

        public bool IsCompleted => _status != UniTaskStatus.Pending;

        public Exception Exception => _error?.SourceException;

        public bool TrySetResult(object result)
        {
            return Complete(UniTaskStatus.Succeeded, result, null);
        }

        public bool TrySetException(Exception exception)
        {
            var status = exception is OperationCanceledException ? UniTaskStatus.Canceled : UniTaskStatus.Faulted;
            return Complete(status, null, ExceptionDispatchInfo.Capture(exception));
        }

        public bool TrySetCanceled(CancellationToken cancellationToken)
        {
            return Complete(UniTaskStatus.Canceled, null, ExceptionDispatchInfo.Capture(new OperationCanceledException(cancellationToken)));
        }

        private bool Complete(UniTaskStatus status, object result, ExceptionDispatchInfo error)
        {
            List<Action> continuations;
            lock (_gate)
            {
                if (_status != UniTaskStatus.Pending)
                {
                    return false;
                }
                _result = result;
                _error = error;
                _status = status;
                continuations = _continuations;
                _continuations = null;
            }
            if (continuations != null)
            {
                foreach (var continuation in continuations)
                {
                    PlayerLoopHelper.Dispatch(continuation);
                }
            }
            return true;
        }

        /// <summary>
        /// Any number of continuations can wait here, and GetResult can be read again and again, so
        /// this stub lets a task be awaited more than once, unlike UniTask, which allows a single
        /// await of a task.
        /// </summary>
        public void OnCompleted(Action continuation)
        {
            lock (_gate)
            {
                if (_status == UniTaskStatus.Pending)
                {
                    if (_continuations == null)
                    {
                        _continuations = new List<Action>();
                    }
                    _continuations.Add(continuation);
                    return;
                }
            }
            continuation();
        }

        public object GetResult()
        {
            switch (_status)
            {
                case UniTaskStatus.Succeeded:
                    return _result;
                case UniTaskStatus.Pending:
                    throw new InvalidOperationException("The UniTask has not completed yet.");
                default:
                    _error.Throw();
                    return null;
            }
        }
    }
}
