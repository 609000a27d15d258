// Stand-in for Unity's coroutines and yield instructions: a stack of enumerators stepped by EngineLoop.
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
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;
        private int frame;
        private float until;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Contains(IEnumerator routine)
        {
            return stack.Contains(routine);
        }

        internal bool WaitsForEndOfFrame
        {
            get { return waitingOn is WaitForEndOfFrame; }
        }

        /// <summary>True when what the routine last yielded lets it go on now.</summary>
        internal bool Ready(bool endOfFrame)
        {
            switch (waitingOn)
            {
                case null:
                    return !endOfFrame && Time.frameCount > frame;
                case WaitForEndOfFrame _:
                    return endOfFrame;
                case WaitForSeconds w:
                    return !endOfFrame && Time.time >= until;
                case CustomYieldInstruction c:
                    return !endOfFrame && !c.keepWaiting;
                case Coroutine inner:
                    return !endOfFrame && inner.done;
                default:
                    return !endOfFrame && Time.frameCount > frame;
            }
        }

        internal void Step()
        {
            while (!done && stack.Count > 0)
            {
                if (!owner || !owner.gameObject.activeInHierarchy)
                {
                    done = true;
                    return;
                }
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds w)
                    until = Time.time + w.seconds;
                waitingOn = current;
                frame = Time.frameCount;
                return;
            }
            done = true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !predicate(); }
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitWhile(Func<bool> predicate)
        {
            this.predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return predicate(); }
        }
    }
}
