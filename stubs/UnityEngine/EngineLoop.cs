// Part of the engine stand-in: the host's loop. Unity has no such call; tests and the example use it to run frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
            public Action action;
        }

        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();

        /// <summary>Runs one frame: Start, Update, due invokes, coroutines, LateUpdate, end-of-frame waits.</summary>
        public static void Frame(float deltaTime)
        {
            // Time.timeScale is ignored, so time and deltaTime advance by the raw step, whereas
            // Unity scales both by it.
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour m in live.Where(m => !m.started))
            {
                if (Runs(m))
                {
                    m.started = true;
                    Messages.Call(m, "Start", null);
                }
            }
            foreach (MonoBehaviour m in live.Where(m => m.started))
            {
                if (Runs(m))
                    Messages.Call(m, "Update", null);
            }
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.due > Time.time || !invokes.Contains(i))
                    continue;
                if (i.repeat > 0f)
                    i.due += i.repeat;
                else
                    invokes.Remove(i);
                if (i.action != null)
                    i.action();
                else if (i.owner && i.owner.gameObject.activeInHierarchy)
                    Messages.Call(i.owner, i.method, null);
            }
            StepCoroutines(false);
            foreach (MonoBehaviour m in live.Where(m => m.started))
            {
                if (Runs(m))
                    Messages.Call(m, "LateUpdate", null);
            }
            StepCoroutines(true);
            Input.EndFrame();
        }

        /// <summary>Runs frames of <paramref name="step"/> seconds until <paramref name="seconds"/> have passed.</summary>
        public static void Run(float seconds, float step = 0.1f)
        {
            float end = Time.time + seconds - step / 2f;
            do
            {
                Frame(step);
            }
            while (Time.time < end);
        }

        /// <summary>Destroys every object, forgets coroutines, invokes, input, PlayerPrefs, the clipboard and drawn gizmos, and sets time back to zero.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (go && go.transform.parent == null)
                    Object.DestroyImmediate(go);
            }
            GameObject.All.Clear();
            coroutines.Clear();
            invokes.Clear();
            PlayerPrefs.DeleteAll();
            Input.Clear();
            GUIUtility.systemCopyBuffer = "";
            Gizmos.drawnIcons.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
        }

        internal static void Schedule(float delay, Action action)
        {
            invokes.Add(new Invocation { due = Time.time + delay, repeat = -1f, action = action });
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return GameObject.All.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        private static bool Runs(MonoBehaviour m)
        {
            return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.Ready(endOfFrame))
                    c.Step();
            }
            coroutines.RemoveAll(c => c.done);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }

        public static float timeScale { get; set; } = 1f;

        public static float unscaledTime
        {
            get { return time; }
        }

        public static float unscaledDeltaTime
        {
            get { return deltaTime; }
        }

        public static float realtimeSinceStartup
        {
            // This returns the simulated game time, whereas Unity returns real seconds since
            // startup.
            get { return time; }
        }
    }
}
