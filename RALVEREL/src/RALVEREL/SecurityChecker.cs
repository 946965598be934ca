/*
 * Every five seconds calls AppLifecycle.Kill until the lifecycle reports a kill notice. If it
 * reports ready first, ReleaseKill is called and the loop ends. Start launches this loop after
 * stopping any stored coroutine.
 */
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    public class SecurityChecker : MonoBehaviour
    {
        private Coroutine _currentCoroutine;

        IEnumerator WatchKill()
        {
            // The loop is checked before each wait, so the coroutine ends at once when a notice is
            // already present.
            while (!Singleton2<AppLifecycle>.Instance.IsKillNotified)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(5f);

                Singleton2<AppLifecycle>.Instance.Kill();

                if (Singleton2<AppLifecycle>.Instance.IsKillReady)
                {
                    Singleton2<AppLifecycle>.Instance.ReleaseKill();
                    yield break;
                }
            }
        }

        void Start()
        {
            if(_currentCoroutine != null)
            {
                StopCoroutine(this._currentCoroutine);
                _currentCoroutine = null;
            }

            this._currentCoroutine = StartCoroutine(WatchKill());
        }
    }
}
