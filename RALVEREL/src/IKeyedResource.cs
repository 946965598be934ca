/*
 * Disposable resource identified by a key of type T.
 */
using System;

public interface IKeyedResource<T> : IDisposable
{
    T Key { get; }
}
