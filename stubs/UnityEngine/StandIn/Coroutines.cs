// Stand-in for Unity (UnityEngine): coroutine scheduler and Invoke timers driven by the player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    internal static class Coroutines
    {
        private const int Normal = 0, EndOfFrame = 1, Fixed = 2;
        private static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName = null)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (owner.m_GameObject != null && !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            s_All.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in s_All.ToArray())
            {
                if (co.m_Owner == owner && co.m_Routine == routine)
                {
                    Finish(co);
                }
            }
        }

        internal static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.m_Owner == owner)
            {
                Finish(routine);
            }
        }

        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in s_All.ToArray())
            {
                if (co.m_Owner == owner && co.m_MethodName == methodName)
                {
                    Finish(co);
                }
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_All.ToArray())
            {
                if ((object)co.m_Owner == owner)
                {
                    Finish(co);
                }
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            s_All.Remove(co);
        }

        private static int PhaseOf(object waiting)
        {
            return waiting is WaitForEndOfFrame ? EndOfFrame : waiting is WaitForFixedUpdate ? Fixed : Normal;
        }

        private static bool Ready(Coroutine co)
        {
            object w = co.m_Waiting;
            if (w is WaitForSeconds)
            {
                return Time.time >= co.m_ResumeTime;
            }
            if (w is AsyncOperation op)
            {
                return op.isDone;
            }
            if (w is Coroutine other)
            {
                return other.m_Done;
            }
            // Both resume as soon as their phase comes round, so end of frame runs right after
            // LateUpdate, since nothing is rendered here, whereas Unity resumes WaitForEndOfFrame
            // only after the frame has rendered.
            if (w is WaitForEndOfFrame || w is WaitForFixedUpdate)
            {
                return true;
            }
            return Time.frameCount >= co.m_ReadyFrame;
        }

        // Resumes the coroutines waiting in the given phase: 0 after Update, 1 at end of frame, 2 after FixedUpdate.
        internal static void Resume(int phase)
        {
            foreach (Coroutine co in s_All.ToArray())
            {
                if (co.m_Done || co.m_Running || PhaseOf(co.m_Waiting) != phase || !Ready(co))
                {
                    continue;
                }
                if (!Object.IsAlive(co.m_Owner))
                {
                    Finish(co);
                    continue;
                }
                Step(co);
            }
        }

        private static void Step(Coroutine co)
        {
            co.m_Running = true;
            try
            {
                while (!co.m_Done && co.m_Stack.Count > 0)
                {
                    IEnumerator top = co.m_Stack.Peek();
                    bool moved;
                    try
                    {
                        moved = top.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e, co.m_Owner);
                        Finish(co);
                        return;
                    }
                    if (co.m_Done)
                    {
                        return;
                    }
                    if (!moved)
                    {
                        co.m_Stack.Pop();
                        continue;
                    }
                    object y = top.Current;
                    if (y is IEnumerator nested && !(top is CustomYieldInstruction))
                    {
                        co.m_Stack.Push(nested);
                        continue;
                    }
                    co.m_Waiting = y;
                    co.m_ReadyFrame = Time.frameCount + 1;
                    if (y is WaitForSeconds wfs)
                    {
                        co.m_ResumeTime = Time.time + wfs.m_Seconds;
                    }
                    return;
                }
                if (!co.m_Done)
                {
                    Finish(co);
                }
            }
            finally
            {
                co.m_Running = false;
            }
        }
    }

    internal static class Invocations
    {
        private sealed class Invocation
        {
            internal MonoBehaviour Owner;
            internal string Method;
            internal float Time;
            internal float Rate;
        }

        private static readonly List<Invocation> s_All = new List<Invocation>();

        internal static void Add(MonoBehaviour owner, string method, float time, float rate)
        {
            if (Messages.Find(owner.GetType(), method) == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            s_All.Add(new Invocation { Owner = owner, Method = method, Time = UnityEngine.Time.time + Math.Max(0f, time), Rate = rate });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            s_All.RemoveAll(i => (object)i.Owner == owner && (method == null || i.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_All.Exists(i => (object)i.Owner == owner && (method == null || i.Method == method));
        }

        internal static void Run()
        {
            foreach (Invocation i in s_All.ToArray())
            {
                if (!s_All.Contains(i) || i.Time > UnityEngine.Time.time)
                {
                    continue;
                }
                if (!Object.IsAlive(i.Owner))
                {
                    s_All.Remove(i);
                    continue;
                }
                // A rate of zero or less makes a single call here, as Invoke does, whereas Unity's
                // InvokeRepeating rejects such a rate instead of turning it into a one-shot.
                if (i.Rate > 0f)
                {
                    i.Time += i.Rate;
                }
                else
                {
                    s_All.Remove(i);
                }
                Messages.Call(i.Owner, i.Method);
            }
        }
    }
}
