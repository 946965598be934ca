/*
 * Base for pooled hand-history UI items: SetPool hands in the pool, and Release returns the item
 * to it, doing nothing if no pool was set.
 */
using UnityEngine;
using UnityEngine.Pool;

namespace RALVEREL
{
    public abstract class InGameHandHistoryItem : UIMonoBehaviour, IPoolable
    {
        private IObjectPool<IPoolable> _pool;

        Transform IPoolable.transform => transform;

        public void Release()
        {
            _pool?.Release(this);
        }

        public void SetPool(IObjectPool<IPoolable> pool)
        {
            _pool = pool;
        }
    }
}
