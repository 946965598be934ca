/*
 * Base for request handlers tied to a LoginStep. Dispose runs OnDispose at most once, however
 * often it is called.
 */
using Cysharp.Threading.Tasks;
using System;

public abstract class RequestHandlerBase : IRequestHandler2, IDisposable
{
    private bool _disposed;

    protected virtual void OnDispose() { }

    public abstract UniTask<RequestMessage> HandleAsync(RequestMessage request);

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        this.OnDispose();
    }

    public abstract LoginStep Type { get; }
}
