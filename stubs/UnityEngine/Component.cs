// Stand-in for Unity's Component and Behaviour: the owner GameObject, lookups through it, and enabled.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(System.Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            return gameObject.GetComponentsInParent<T>(includeInactive);
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // The options argument is ignored in this stub, and neither overload reports a missing
            // receiver; in Unity, RequireReceiver, which is also the default, logs an error when
            // no script on the object has the method.
            gameObject.SendMessage(methodName, value);
        }

        public void BroadcastMessage(string methodName, object value = null)
        {
            gameObject.BroadcastMessage(methodName, value);
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        internal bool awoken;
        internal bool enableSent;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value)
                    return;
                enabledFlag = value;
                if (gameObject != null && gameObject.activeInHierarchy && awoken)
                {
                    if (value)
                        SendEnable();
                    else
                        SendDisable();
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabledFlag && gameObject.activeInHierarchy; }
        }

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Messages.Call(this, "Awake", null);
            }
            if (enabledFlag && !destroyed && gameObject.activeInHierarchy)
                SendEnable();
        }

        internal void Deactivate()
        {
            if (enableSent)
                SendDisable();
            if (this is MonoBehaviour m)
                m.StopAllCoroutines();
        }

        private void SendEnable()
        {
            if (enableSent)
                return;
            enableSent = true;
            Messages.Call(this, "OnEnable", null);
        }

        private void SendDisable()
        {
            if (!enableSent)
                return;
            enableSent = false;
            Messages.Call(this, "OnDisable", null);
        }
    }
}
