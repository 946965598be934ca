/*
 * Provides a disposable base for network requests that holds a Networker, a callback handler and a
 * wait state with a 10000 ms timeout. A caller starts a wait on the state, and a completion call
 * sets the done and success flags that the wait polls each frame. The wait then resolves the given
 * ConnectResult as success, failure or timeout. Dispose runs the subclass's ReleaseResources at
 * most once.
 */
using System;
using Cysharp.Threading.Tasks;
using System.Threading;
using tortenia;

/// <summary>
/// 실패와 타임아웃을 구별하여 통보할 수 있는 메시징 기능을 포함합니다.
/// </summary>
public abstract class NetworkRequestBase : IDisposable
{
    protected Networker _net;

    protected NetworkCallbacks _eventHandler;

    protected class AsyncWaitState
    {
        private readonly int _timeoutMs;

        /// <summary>
        /// Polled by WaitAsync and WaitWithTimeoutAsync; setting it to true ends a pending wait at
        /// its next check.
        /// </summary>
        private bool _done;

        private bool _succeeded = false;

        /// <summary>
        /// Holds the token source of the latest wait so the reset methods can cancel it; each new
        /// wait replaces it.
        /// </summary>
        private CancellationTokenSource _timeoutCancellation;

        public void Complete(bool succeeded)
        {
            _done = true;
            _succeeded = succeeded;
        }

        public void Reset()
        {
            _done = false;
            _succeeded = false;
            if (_timeoutCancellation != null)
            {
                // Cancelling a wait that is still in progress makes that wait report Timeout,
                // because the timeout check only tests whether its token source was cancelled.
                _timeoutCancellation.Cancel();
                _timeoutCancellation = null;
            }
        }

        public async UniTask<ConnectResult> WaitAsync(ConnectResult result)
        {
            var timeoutCancellation = new CancellationTokenSource();
            _timeoutCancellation = timeoutCancellation;
            timeoutCancellation.CancelAfter(_timeoutMs);
            await UniTask.WaitUntil(() => _done,
                cancellationToken: timeoutCancellation.Token).SuppressCancellationThrow();
            // Example: with the default 10000 ms, no completion within ten seconds gives
            // Fail(Timeout), while an earlier Complete(false) gives Fail(Failed) and
            // Complete(true) gives Succeed().
            if (timeoutCancellation.IsCancellationRequested)
            {
                return result.Fail(OperationResult.Timeout);
            }

            return _succeeded ? result.Succeed() : result.Fail(OperationResult.Failed);
        }

        public AsyncWaitState(int timeoutMs = 10000)
        {
            _timeoutMs = timeoutMs;
        }

        public async UniTask<ConnectResult> WaitWithTimeoutAsync(ConnectResult result)
        {
            var timeoutCancellation = new CancellationTokenSource();
            _timeoutCancellation = timeoutCancellation;
            timeoutCancellation.CancelAfter(_timeoutMs);
            await UniTask.WaitUntil(() => _done,
                cancellationToken: timeoutCancellation.Token).SuppressCancellationThrow();
            if (timeoutCancellation.IsCancellationRequested)
            {
                return result.Fail(OperationResult.Timeout);
            }

            return _succeeded ? result.Succeed() : result.Fail(OperationResult.Failed);
        }

        public void ResetState()
        {
            _done = false;
            _succeeded = false;
            if (_timeoutCancellation != null)
            {
                _timeoutCancellation.Cancel();
                _timeoutCancellation = null;
            }
        }

        public void CompleteSilently(bool succeeded)
        {
            _done = true;
            _succeeded = succeeded;
        }

        /// <summary>
        /// This method and SetPending clear _done without cancelling the current timeout source, so
        /// a wait that is already running keeps waiting.
        /// </summary>
        public void ResetWithResult(bool succeeded)
        {
            _done = false;
            _succeeded = succeeded;
        }

        public void ResetSucceeded()
        {
            _done = false;
            _succeeded = true;
            if (_timeoutCancellation != null)
            {
                _timeoutCancellation.Cancel();
                _timeoutCancellation = null;
            }
        }

        public void SetPending(bool succeeded)
        {
            _done = false;
            _succeeded = succeeded;
        }

        public void CompleteWithFlag(bool succeeded)
        {
            _done = true;
            _succeeded = succeeded;
        }
    }

    protected AsyncWaitState _asyncResult;

    public NetworkRequestBase(Networker net, NetworkCallbacks eventHandler)
    {
        _net = net;
        _eventHandler = eventHandler;
        _asyncResult = new(10000);
    }

    protected abstract void ReleaseResources();

    private bool _disposed;
    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        ReleaseResources();
    }
}
