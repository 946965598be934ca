/*
 * Hosts coroutines on a Unity component so that code outside a MonoBehaviour can start and stop
 * them. Every start method hands its enumerator to StartCoroutine and returns the Coroutine
 * handle, and every stop method passes such a handle to StopCoroutine. A later stop call needs the
 * handle from the start call.
 */
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Routines started here end when this component's GameObject is deactivated or destroyed.
    /// </summary>
    public class CoroutineRunnerBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Stopping works only on handles returned by this same component.
        /// </summary>
        public void Stop(Coroutine coroutine) => StopCoroutine(coroutine);

        public void CancelRoutine(Coroutine coroutine) => StopCoroutine(coroutine);

        /// <summary>
        /// The enumerator runs up to its first yield before this returns.
        /// </summary>
        public Coroutine StartRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public Coroutine Run(IEnumerator enumerator) => StartCoroutine(enumerator);

        public Coroutine BeginRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public void AbortRoutine(Coroutine coroutine) => StopCoroutine(coroutine);

        public void HaltRoutine(Coroutine coroutine) => StopCoroutine(coroutine);

        public Coroutine LaunchRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public void EndRoutine(Coroutine coroutine) => StopCoroutine(coroutine);

        public Coroutine ScheduleRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public void CancelSequence(Coroutine coroutine) => StopCoroutine(coroutine);

        public Coroutine InvokeRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public Coroutine ExecuteRoutine(IEnumerator enumerator) => StartCoroutine(enumerator);

        public void AbortSequence(Coroutine coroutine) => StopCoroutine(coroutine);

        public Coroutine StartSequence(IEnumerator enumerator) => StartCoroutine(enumerator);

        public void HaltSequence(Coroutine coroutine) => StopCoroutine(coroutine);

        public Coroutine BeginSequence(IEnumerator enumerator) => StartCoroutine(enumerator);

        public Coroutine LaunchSequence(IEnumerator enumerator) => StartCoroutine(enumerator);

        /// <summary>
        /// The stop methods all behave alike, so any of them can end a routine begun by any start
        /// method.
        /// </summary>
        public void EndSequence(Coroutine coroutine) => StopCoroutine(coroutine);
    }
}
