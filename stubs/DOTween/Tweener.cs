// Stand-in for DOTween's Tweener: a tween of one value of a target, from the value it has when the tween starts.
using System;

namespace DG.Tweening
{
    public sealed class Tweener : Tween
    {
        private readonly Func<Action<float>> begin;
        private Action<float> setter;

        // begin reads the start value and returns the setter for an eased progress.
        internal Tweener(float duration, Ease ease, Func<Action<float>> begin) : base(duration, ease)
        {
            this.begin = begin;
        }

        internal override void Apply(float easedProgress)
        {
            if (setter == null)
            {
                setter = begin();
            }
            setter(easedProgress);
        }
    }
}
