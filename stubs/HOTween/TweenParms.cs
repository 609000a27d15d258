// Stand-in for HOTween's TweenParms: the properties a tween changes and their end values.
using System.Collections.Generic;
using Holoville.HOTween.Plugins;

namespace Holoville.HOTween
{
    public class TweenParms
    {
        internal readonly List<TweenPlugin> props = new List<TweenPlugin>();

        /// <summary>Tweens the named property or field to the end value, or by it when relative.</summary>
        public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
        {
            props.Add(new TweenPlugin(p_propName, p_endVal, p_isRelative));
            return this;
        }
    }
}
