// Stand-in for Unity's MonoBehaviour: coroutines and Invoke/InvokeRepeating/CancelInvoke, run by EngineLoop.
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Only stores the flag and nothing here reads it, whereas Unity skips the OnGUI layout
        /// pass when it is false.
        /// </summary>
        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null || gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            return StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.done = true;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in EngineLoop.coroutines.Where(c => c.owner == this && c.Contains(routine)))
                c.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in EngineLoop.coroutines.Where(c => c.owner == this))
                c.done = true;
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = -1f });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke()
        {
            EngineLoop.invokes.RemoveAll(i => i.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineLoop.invokes.Any(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking()
        {
            return EngineLoop.invokes.Any(i => i.owner == this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
