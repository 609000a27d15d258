// Stand-in for Unity's GameObject: components, activation in Unity's order, messages, and scene-reference filling.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
        }

        public GameObject(string name, params Type[] types) : this(name)
        {
            foreach (Type type in types)
                AddComponent(type);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any integer is kept here, whereas Unity only accepts layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active || destroyed)
                return;
            bool wasActive = activeInHierarchy;
            active = value;
            if (wasActive != activeInHierarchy)
                RunActivation(activeInHierarchy);
        }

        /// <summary>Sends Awake/OnEnable (or OnDisable) down the hierarchy whose activeInHierarchy changed.</summary>
        internal void RunActivation(bool nowActive)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour b && !c.destroyed)
                {
                    if (nowActive)
                        b.Activate();
                    else
                        b.Deactivate();
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                    child.gameObject.RunActivation(nowActive);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            SceneData.Fill(c);
            foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
            {
                // Only the first type of each RequireComponent is added, whereas Unity also adds
                // the second and third.
                if (r.m_Type0 != null && GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            }
            if (activeInHierarchy && c is Behaviour b)
                b.Activate();
            return c;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault(c => !((Component)(object)c).destroyed);
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children)
                child.gameObject.CollectInChildren(found, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null)
                    return c;
            }
            return default(T);
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            // includeInactive is ignored and every ancestor's components are gathered, whereas
            // Unity leaves out components on inactive objects when it is false.
            for (Transform t = transform; t != null; t = t.parent)
                found.AddRange(t.gameObject.components.OfType<T>());
            return found.ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed)
                    Messages.Call(c, methodName, value);
            }
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // The options are ignored, so no error is logged when nothing receives the message,
            // unlike RequireReceiver in Unity.
            SendMessage(methodName, value);
        }

        public void BroadcastMessage(string methodName, object value = null)
        {
            SendMessage(methodName, value);
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.BroadcastMessage(methodName, value);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        internal void RemoveComponent(Component c)
        {
            if (c is Behaviour b && activeInHierarchy)
                b.Deactivate();
            if (c is MonoBehaviour m && m.awoken)
                Messages.Call(c, "OnDestroy", null);
            c.destroyed = true;
            components.Remove(c);
        }

        internal void DestroyHierarchy()
        {
            if (activeInHierarchy)
                RunActivation(false);
            transform.SetParent(null);
            DestroyTree();
        }

        private void DestroyTree()
        {
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyTree();
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour m && m.awoken)
                    Messages.Call(c, "OnDestroy", null);
                c.destroyed = true;
            }
            destroyed = true;
            All.Remove(this);
        }

        /// <summary>Copies this hierarchy's objects and components (no fields yet) for Instantiate.</summary>
        internal GameObject CopyShell(Dictionary<object, object> map, Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.active = false;
            copy.layer = layer;
            copy.tag = tag;
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Skip(1))
            {
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObject = copy;
                if (c is Behaviour b)
                    ((Behaviour)cc).enabledFlag = b.enabledFlag;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform.children)
                child.gameObject.CopyShell(map, copy.transform);
            copy.active = active;
            return copy;
        }

        public static GameObject Find(string name)
        {
            // This only matches a whole name, whereas Unity also accepts a slash-separated path to
            // a child.
            return All.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
