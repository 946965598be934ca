// Stand-in for Unity (UnityEngine): coroutine handles and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal object m_Waiting;
        internal int m_ReadyFrame;
        internal float m_ResumeTime;
        internal bool m_Done;
        internal bool m_Running;

        internal Coroutine()
        {
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private float m_WaitUntilTime = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntilTime < 0f)
                {
                    m_WaitUntilTime = Time.realtimeSinceStartup + waitTime;
                }
                bool wait = Time.realtimeSinceStartup < m_WaitUntilTime;
                if (!wait)
                {
                    m_WaitUntilTime = -1f;
                }
                return wait;
            }
        }

        public override void Reset()
        {
            m_WaitUntilTime = -1f;
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting => m_Predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        private Action<AsyncOperation> m_Completed;
        private bool m_IsDone;

        public bool isDone => m_IsDone;
        public float progress { get; internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_IsDone)
                {
                    value(this);
                }
                else
                {
                    m_Completed += value;
                }
            }
            remove { m_Completed -= value; }
        }

        // Called on the player loop when the operation ends.
        internal void Complete()
        {
            if (m_IsDone)
            {
                return;
            }
            progress = 1f;
            m_IsDone = true;
            Action<AsyncOperation> c = m_Completed;
            m_Completed = null;
            c?.Invoke(this);
        }
    }
}
