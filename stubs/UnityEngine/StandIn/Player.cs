// Stand-in for Unity's player: the player loop that plays frames, and the scene table the start fills.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    public static class Player
    {
        private static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        private static double s_LastFrame = -1;
        private static float s_FixedAccumulator;
        private static Thread s_MainThread;

        // What scenes and prefabs give serialized fields, by "Namespace.Type.field", or by where the field hangs,
        // "Namespace.Type.field.field..." from the scene's or prefab's behaviour down: prefabs by Resources path, "" for
        // a blank object of the scene's own; the rest get blanks of their type.
        public static readonly Dictionary<string, string[]> SceneFields = new Dictionary<string, string[]>();

        // What scenes wire beyond their fields (persistent listeners, toggle groups), by behaviour "Namespace.Type":
        // run on each such behaviour a scene load or prefab fills, once its fields are filled.
        public static readonly Dictionary<string, Action<Component>> SceneWiring = new Dictionary<string, Action<Component>>();

        // Raised each frame after behaviours' Update and coroutines, before LateUpdate.
        public static event Action Update;

        public static bool InFrame { get; private set; }

        public static bool IsMainThread => s_MainThread == null || Thread.CurrentThread == s_MainThread;

        // Queues work for the main thread; drained at the start of each frame.
        public static void Post(Action action)
        {
            s_Posted.Enqueue(action);
        }

        // Build index = registration order; registering a name again replaces that scene's behaviours.
        public static void RegisterScene(string name, params Type[] rootBehaviours)
        {
            SceneManager.Register(name, Array.ConvertAll(rootBehaviours, t => new[] { t }));
        }

        // The same, with the components of each root object: rootObjects[i] are the behaviours of one object.
        public static void RegisterScene(string name, Type[][] rootObjects)
        {
            SceneManager.Register(name, rootObjects);
        }

        public static void PlayFrame()
        {
            if (s_MainThread == null)
            {
                s_MainThread = Thread.CurrentThread;
            }
            InFrame = true;
            try
            {
                AdvanceTime();
                DrainPosted();
                SceneManager.ProcessPending();

                s_FixedAccumulator += Time.deltaTime;
                int steps = 0;
                while (s_FixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && steps < 5)
                {
                    s_FixedAccumulator -= Time.fixedDeltaTime;
                    steps++;
                    Time.fixedTime += Time.fixedDeltaTime;
                    RunStarts();
                    CallAll("FixedUpdate");
                    Coroutines.Resume(2);
                }
                if (steps == 5)
                {
                    s_FixedAccumulator = 0f;
                }

                RunStarts();
                CallAll("Update");
                Coroutines.Resume(0);
                Invocations.Run();
                RaiseUpdate();
                RunStarts();
                CallAll("LateUpdate");
                Coroutines.Resume(1);
                Lifecycle.ProcessDestroys();
            }
            finally
            {
                InFrame = false;
            }
        }

        public static void Run(int frameRate)
        {
            while (!Application.s_QuitRequested)
            {
                double start = Time.realtimeSinceStartupAsDouble;
                PlayFrame();
                int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : frameRate;
                if (rate > 0)
                {
                    double wait = 1.0 / rate - (Time.realtimeSinceStartupAsDouble - start);
                    if (wait > 0)
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(wait));
                    }
                }
            }
            Quit();
            Application.s_QuitRequested = false;
        }

        // What Unity does when the player quits: OnApplicationQuit, then every object is disabled and destroyed.
        internal static void Quit()
        {
            SendToAll("OnApplicationQuit", null);
            foreach (GameObject go in Lifecycle.AllGameObjects())
            {
                if (go.transform.m_Parent == null)
                {
                    Lifecycle.DestroyNow(go);
                }
            }
            Lifecycle.ProcessDestroys();
        }

        // The player gaining or losing focus, or being paused, as a window system would report it.
        public static void ApplicationFocus(bool hasFocus)
        {
            Application.isFocused = hasFocus;
            SendToAll("OnApplicationFocus", hasFocus);
        }

        public static void ApplicationPause(bool paused)
        {
            SendToAll("OnApplicationPause", paused);
        }

        // Gives the serialized UnityEngine.Object fields of a component blank objects, as a loaded scene would.
        public static void FillSerializedFields(Component component)
        {
            SceneFiller.Fill(component);
        }

        private static void AdvanceTime()
        {
            double now = Time.realtimeSinceStartupAsDouble;
            float unscaled = s_LastFrame < 0 ? 0f : (float)(now - s_LastFrame);
            s_LastFrame = now;
            if (unscaled > Time.maximumDeltaTime)
            {
                unscaled = Time.maximumDeltaTime;
            }
            Time.frameCount++;
            Time.unscaledDeltaTime = unscaled;
            Time.unscaledTime += unscaled;
            Time.deltaTime = unscaled * Time.timeScale;
            Time.time += Time.deltaTime;
        }

        private static void DrainPosted()
        {
            int n = s_Posted.Count;
            while (n-- > 0 && s_Posted.TryDequeue(out Action a))
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static void RaiseUpdate()
        {
            Action handlers = Update;
            if (handlers == null)
            {
                return;
            }
            foreach (Action a in handlers.GetInvocationList())
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static void RunStarts()
        {
            foreach (MonoBehaviour mb in Lifecycle.Behaviours())
            {
                if (!mb.m_Started && mb.m_OnEnableCalled && !mb.m_Destroyed)
                {
                    mb.m_Started = true;
                    if (Messages.Call(mb, "Start") is System.Collections.IEnumerator routine && !mb.m_Destroyed)
                    {
                        mb.StartCoroutine(routine);
                    }
                }
            }
        }

        private static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in Lifecycle.Behaviours())
            {
                if (mb.m_Started && mb.m_OnEnableCalled && !mb.m_Destroyed)
                {
                    System.Reflection.MethodInfo m = Messages.Find(mb.GetType(), message);
                    if (m != null)
                    {
                        Messages.Invoke(mb, m, null);
                    }
                }
            }
        }

        private static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour mb in Lifecycle.Behaviours())
            {
                if (mb.m_OnEnableCalled && !mb.m_Destroyed)
                {
                    if (arg is bool b)
                    {
                        Messages.Call(mb, message, b);
                    }
                    else
                    {
                        Messages.Call(mb, message);
                    }
                }
            }
        }
    }
}
