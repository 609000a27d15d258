// Stand-in for HOTween's Tweener: moves a target's properties from their values at its start to their end values.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

namespace Holoville.HOTween
{
    public class Tweener : ABSTweenComponent
    {
        readonly float mDuration;
        readonly List<TweenPlugin> plugins = new List<TweenPlugin>();

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            mDuration = duration;
            foreach (TweenPlugin prop in parms.props)
            {
                plugins.Add(new TweenPlugin(prop.propName, prop.endValue, prop.isRelative));
            }
        }

        public object target { get; }

        public override float duration
        {
            get { return mDuration; }
        }

        internal override void ApplyAt(float time)
        {
            // The factor grows linearly with time and has no easing, unlike HOTween, whose tweens
            // follow an ease curve.
            float factor = mDuration > 0f ? time / mDuration : 1f;
            foreach (TweenPlugin plugin in plugins)
            {
                plugin.Apply(target, factor);
            }
        }
    }
}
