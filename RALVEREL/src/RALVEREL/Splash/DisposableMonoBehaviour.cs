/*
 * Base MonoBehaviour whose Dispose runs OnDispose at most once, whether it is called directly or
 * from OnDestroy. Subclasses put their cleanup in OnDispose.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public abstract class DisposableMonoBehaviour : MonoBehaviour, System.IDisposable
    {
        protected bool _disposing = false;

        public void Dispose()
        {
            if (_disposing)
            {
                return;
            }

            _disposing = true;
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }

        protected void OnDestroy()
        {
            Dispose();
        }
    }
}
