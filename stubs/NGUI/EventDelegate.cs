// Stand-in for NGUI's EventDelegate: a callback, or a (target, method name) pair whose parameters fill the call.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [System.Serializable]
    public class Parameter
    {
        /// <summary>
        /// This holds a plain value only; NGUI's Parameter can also read its value from a field of
        /// a bound object.
        /// </summary>
        public object value { get; set; }
    }

    static readonly Parameter[] NoParameters = new Parameter[0];

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters = NoParameters;
    [System.NonSerialized] Callback mCallback;
    [System.NonSerialized] MethodInfo mMethod;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        Set(call);
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        Set(target, methodName);
    }

    public MonoBehaviour target
    {
        get { return mTarget; }
    }

    public string methodName
    {
        get { return mMethodName; }
    }

    /// <summary>One entry per argument of the target method; their values are passed by position.</summary>
    public Parameter[] parameters
    {
        get { return mParameters; }
    }

    /// <summary>False once the target MonoBehaviour is destroyed or when nothing is set.</summary>
    public bool isValid
    {
        get
        {
            if (mCallback != null)
            {
                return ReferenceEquals(mTarget, null) || mTarget != null;
            }
            if (mMethod == null && mTarget != null)
            {
                mMethod = FindMethod(mTarget, mMethodName);
            }
            return mMethod != null && mTarget != null;
        }
    }

    public void Set(Callback call)
    {
        mCallback = call;
        mMethod = null;
        mParameters = NoParameters;
        mTarget = call == null ? null : call.Target as MonoBehaviour;
        mMethodName = ReferenceEquals(mTarget, null) ? null : call.Method.Name;
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        mCallback = null;
        mTarget = target;
        mMethodName = methodName;
        mMethod = FindMethod(target, methodName);
        mParameters = NoParameters;
        if (mMethod != null)
        {
            mParameters = new Parameter[mMethod.GetParameters().Length];
            for (int i = 0; i < mParameters.Length; ++i)
            {
                mParameters[i] = new Parameter();
            }
        }
    }

    static MethodInfo FindMethod(object target, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (System.Type type = target == null ? null : target.GetType(); type != null; type = type.BaseType)
        {
            foreach (MethodInfo method in type.GetMethods(flags))
            {
                if (method.Name == name)
                {
                    return method;
                }
            }
        }
        return null;
    }

    public bool Execute()
    {
        if (!isValid)
        {
            return false;
        }
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        object[] args = new object[mParameters.Length];
        for (int i = 0; i < args.Length; ++i)
        {
            args[i] = mParameters[i].value;
        }
        mMethod.Invoke(mTarget, args);
        return true;
    }

    /// <summary>Same target and method name for MonoBehaviour methods; otherwise the same callback.</summary>
    bool Matches(EventDelegate other)
    {
        if (other == null)
        {
            return false;
        }
        if (!ReferenceEquals(mTarget, null))
        {
            return ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName;
        }
        return mCallback != null && mCallback.Equals(other.mCallback);
    }

    /// <summary>Runs every valid delegate of a snapshot of the list.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        // Each delegate stays in the list after running; NGUI removes those marked oneShot, a flag
        // this stub lacks.
        foreach (EventDelegate del in list.ToArray())
        {
            if (del != null)
            {
                del.Execute();
            }
        }
    }

    /// <summary>Adds the callback unless an equal one is already there; returns the list's entry.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        // A null list throws here; NGUI logs a warning and returns null.
        EventDelegate del = new EventDelegate(callback);
        EventDelegate existing = list.Find(del.Matches);
        if (existing != null)
        {
            return existing;
        }
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (ev != null && !list.Exists(ev.Matches))
        {
            list.Add(ev);
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        list.Clear();
        list.Add(del);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        int index = list == null ? -1 : list.FindIndex(new EventDelegate(callback).Matches);
        if (index < 0)
        {
            return false;
        }
        list.RemoveAt(index);
        return true;
    }
}
