// Stand-in for Unity's Object: names, Unity's "destroyed means null", Instantiate, Destroy, FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return this is Component c && c.gameObject is object ? c.gameObject.name : objectName; }
            set { if (this is Component c && c.gameObject is object) c.gameObject.name = value; else objectName = value; }
        }

        public int GetInstanceID()
        {
            // Taken from the runtime's identity hash code, which is not guaranteed unique, unlike
            // Unity's instance IDs.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            // Uses the short type name, so a GameObject prints as "name (GameObject)", where Unity
            // prints "name (UnityEngine.GameObject)".
            return name + " (" + GetType().Name + ")";
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && !this;
        }

        public override int GetHashCode()
        {
            return GetInstanceID();
        }

        private static bool IsAlive(Object o)
        {
            return o is object && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!IsAlive(a) || !IsAlive(b))
                return !IsAlive(a) && !IsAlive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object exists)
        {
            return IsAlive(exists);
        }

        public static void Destroy(Object obj)
        {
            // Destroys at once in this stub, whereas Unity defers the destruction to the end of
            // the current frame.
            DestroyImmediate(obj);
        }

        public static void Destroy(Object obj, float t)
        {
            if (t <= 0f)
                DestroyImmediate(obj);
            else
                EngineLoop.Schedule(t, () => DestroyImmediate(obj));
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsAlive(obj))
                return;
            // Passing a Transform destroys its whole GameObject here, whereas Unity refuses to
            // destroy a Transform and logs an error.
            if (obj is GameObject go)
                go.DestroyHierarchy();
            else if (obj is Transform t)
                t.gameObject.DestroyHierarchy();
            else if (obj is Component c)
                c.gameObject.RemoveComponent(c);
            else
                obj.destroyed = true;
        }

        /// <summary>
        /// Empty body, so nothing is kept across scene loads here, unlike Unity.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in GameObject.All.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                Component c = go.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent);
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Clone(original, null);
            Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        private static Object Clone(Object original, Transform parent)
        {
            if (!(original is GameObject) && !(original is Component))
            {
                Object o = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, o, new Dictionary<object, object>());
                return o;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = source.CopyShell(map, parent);
            foreach (KeyValuePair<object, object> pair in map.ToArray())
            {
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, pair.Value, map);
            }
            copy.name = source.name + "(Clone)";
            if (copy.activeInHierarchy)
                copy.RunActivation(true);
            return original is GameObject ? copy : (Object)map[original];
        }

        private static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        internal static IEnumerable<FieldInfo> InstanceFields(Type type)
        {
            for (Type t = type; t != null && !engineBases.Contains(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsNotSerialized && !f.IsInitOnly)
                        yield return f;
                }
            }
        }

        /// <summary>
        /// Copies private fields even without SerializeField, which Unity's Instantiate leaves at
        /// their defaults.
        /// </summary>
        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in InstanceFields(from.GetType()))
            {
                object value = f.GetValue(from);
                if (CopyValue(value, f.FieldType, map, out object copied))
                    f.SetValue(to, copied);
            }
        }

        /// <summary>Copies a value as Unity's serializer would; false for what Unity leaves at its default.</summary>
        private static bool CopyValue(object value, Type type, Dictionary<object, object> map, out object copied)
        {
            copied = value;
            if (value == null || type.IsPrimitive || type.IsEnum || value is string || (type.IsValueType && !type.IsGenericType))
                return true;
            if (value is Object o)
            {
                copied = map.TryGetValue(o, out object mapped) ? mapped : o;
                return true;
            }
            if (value is Array array)
            {
                Type element = type.GetElementType();
                Array result = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    if (CopyValue(array.GetValue(i), element, map, out object item))
                        result.SetValue(item, i);
                }
                copied = result;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type element = type.GetGenericArguments()[0];
                foreach (object item in (IList)value)
                    list.Add(CopyValue(item, element, map, out object c) ? c : null);
                copied = list;
                return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type) && !type.IsGenericType)
            {
                object result = Activator.CreateInstance(value.GetType(), true);
                CopyFields(value, result, map);
                copied = result;
                return true;
            }
            return false;
        }
    }
}
