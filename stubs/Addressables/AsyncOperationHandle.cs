// Stand-in for Unity's ResourceManagement (UnityEngine.ResourceManagement): operation handles that complete on the player loop.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus
    {
        None,
        Succeeded,
        Failed
    }

    internal class AsyncOperation<TObject>
    {
        internal readonly string DebugName;
        internal readonly TaskCompletionSource<TObject> Source = new TaskCompletionSource<TObject>();
        internal AsyncOperationStatus Status;
        internal TObject Result;
        internal Exception OperationException;
        internal bool Released;
        internal Action<AsyncOperationHandle<TObject>> Completed;

        internal AsyncOperation(string debugName)
        {
            DebugName = debugName;
        }

        // Ends the operation on the next frame of the player loop, with the result the work gives.
        internal static AsyncOperationHandle<TObject> Start(string debugName, Func<TObject> work)
        {
            AsyncOperation<TObject> op = new AsyncOperation<TObject>(debugName);
            UnityEngine.StandIn.Player.Post(() =>
            {
                try
                {
                    op.Result = work();
                    op.Status = AsyncOperationStatus.Succeeded;
                    op.Source.SetResult(op.Result);
                }
                catch (Exception e)
                {
                    op.OperationException = e;
                    op.Status = AsyncOperationStatus.Failed;
                    op.Source.SetException(e);
                }
                Action<AsyncOperationHandle<TObject>> completed = op.Completed;
                op.Completed = null;
                completed?.Invoke(new AsyncOperationHandle<TObject>(op));
            });
            return new AsyncOperationHandle<TObject>(op);
        }
    }

    public struct AsyncOperationHandle<TObject>
    {
        readonly AsyncOperation<TObject> _op;

        internal AsyncOperationHandle(AsyncOperation<TObject> op)
        {
            _op = op;
        }

        public bool IsDone => _op != null && _op.Status != AsyncOperationStatus.None;
        public AsyncOperationStatus Status => _op != null ? _op.Status : AsyncOperationStatus.None;
        public TObject Result => _op != null ? _op.Result : default(TObject);
        public Exception OperationException => _op?.OperationException;
        public string DebugName => _op != null ? _op.DebugName : "InvalidHandle";
        public Task<TObject> Task => _op?.Source.Task;

        // Handlers added after the end run at once.
        public event Action<AsyncOperationHandle<TObject>> Completed
        {
            add
            {
                if (IsDone)
                {
                    value(this);
                }
                else
                {
                    _op.Completed += value;
                }
            }
            remove
            {
                if (_op != null)
                {
                    _op.Completed -= value;
                }
            }
        }

        public bool IsValid()
        {
            return _op != null && !_op.Released;
        }

        public TaskAwaiter<TObject> GetAwaiter()
        {
            return Task.GetAwaiter();
        }

        internal void Release()
        {
            // Once the flag is set, IsValid is false, yet Result and Task still read normally,
            // whereas a released Addressables handle throws when these are used.
            _op.Released = true;
        }
    }
}

namespace UnityEngine.ResourceManagement.ResourceLocations
{
    public interface IResourceLocation
    {
        string PrimaryKey { get; }
    }
}
