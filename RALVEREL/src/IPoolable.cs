/*
 * Pooled object that is handed its pool and can release itself.
 */
using UnityEngine;
using UnityEngine.Pool;

public interface IPoolable
{
    Transform transform { get; }

    void SetPool(IObjectPool<IPoolable> pool);
    void Release();
}
