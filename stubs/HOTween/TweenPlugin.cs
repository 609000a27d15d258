// Stand-in for HOTween's property plugins: reads a named property or field at the start and sets it between start and end.
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Plugins
{
    public class TweenPlugin
    {
        public readonly string propName;
        public readonly object endValue;
        public readonly bool isRelative;

        MemberInfo member;
        object start;
        object end;

        public TweenPlugin(string propName, object endValue, bool isRelative)
        {
            this.propName = propName;
            this.endValue = endValue;
            this.isRelative = isRelative;
        }

        /// <summary>Sets the member to the point factor (0..1) between its value when first applied and the end.</summary>
        public void Apply(object target, float factor)
        {
            if (member == null)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
                member = (MemberInfo)target.GetType().GetProperty(propName, flags) ?? target.GetType().GetField(propName, flags);
                if (member == null)
                {
                    throw new System.ArgumentException("No property or field " + propName + " on " + target.GetType().Name);
                }
                start = member is PropertyInfo ? ((PropertyInfo)member).GetValue(target) : ((FieldInfo)member).GetValue(target);
                end = isRelative ? Lerp(start, endValue, 1f, true) : endValue;
            }
            object value = Lerp(start, end, factor, false);
            if (member is PropertyInfo)
            {
                ((PropertyInfo)member).SetValue(target, value);
            }
            else
            {
                ((FieldInfo)member).SetValue(target, value);
            }
        }

        /// <summary>a + (b - a) * t, or a + b * t when adding; for float, Vector2 and Vector3 values.</summary>
        static object Lerp(object a, object b, float t, bool add)
        {
            if (a is float)
            {
                float fa = (float)a;
                float fb = System.Convert.ToSingle(b);
                return fa + (add ? fb : fb - fa) * t;
            }
            if (a is Vector3)
            {
                Vector3 va = (Vector3)a;
                Vector3 vb = (Vector3)b;
                return va + (add ? vb : vb - va) * t;
            }
            if (a is Vector2)
            {
                Vector2 va = (Vector2)a;
                Vector2 vb = (Vector2)b;
                return va + (add ? vb : vb - va) * t;
            }
            throw new System.ArgumentException("The HOTween stand-in cannot tween a " + a.GetType().Name);
        }
    }
}
