// Part of the engine stand-in: fills a new component's serialized references and strings as a loaded scene would hold them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneData
    {
        private static readonly List<Type> filling = new List<Type>();

        internal static void Fill(Component component)
        {
            filling.Add(component.GetType());
            try
            {
                FillObject(component, component.gameObject);
            }
            finally
            {
                filling.RemoveAt(filling.Count - 1);
            }
        }

        private static bool Serialized(FieldInfo f)
        {
            return !f.IsStatic && !f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
        }

        private static void FillObject(object target, GameObject owner)
        {
            foreach (FieldInfo f in Object.InstanceFields(target.GetType()).Where(Serialized))
            {
                if (f.GetValue(target) == null)
                    f.SetValue(target, Make(f.FieldType, f.Name, owner));
            }
        }

        private static object Make(Type type, string name, GameObject owner)
        {
            if (type == typeof(string))
                return string.Empty;
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            // Unity leaves an unassigned GameObject or Component reference null, but here a new
            // child object named after the field is made under the owner to hold it.
            if (type == typeof(GameObject))
                return Child(name, owner, true);
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract || filling.Contains(type))
                    return null;
                bool gameScript = type.Assembly != typeof(GameObject).Assembly;
                GameObject child = Child(name, owner, !gameScript);
                return type == typeof(Transform) ? child.transform : child.AddComponent(type);
            }
            if (type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false)
                && !typeof(Delegate).IsAssignableFrom(type) && !typeof(IEnumerable).IsAssignableFrom(type)
                && !filling.Contains(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                filling.Add(type);
                try
                {
                    object value = Activator.CreateInstance(type);
                    FillObject(value, owner);
                    return value;
                }
                finally
                {
                    filling.RemoveAt(filling.Count - 1);
                }
            }
            return null;
        }

        private static GameObject Child(string name, GameObject owner, bool active)
        {
            GameObject child = new GameObject(name);
            child.SetActive(active);
            child.transform.SetParent(owner.transform, false);
            return child;
        }
    }
}
