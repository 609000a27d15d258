// Stand-in for HOTween's Sequence: plays the tweens appended to it one after another.
using System.Collections.Generic;
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
    public class Sequence : ABSTweenComponent
    {
        readonly List<ABSTweenComponent> items = new List<ABSTweenComponent>();
        readonly List<float> starts = new List<float>();
        float mDuration;

        public override float duration
        {
            get { return mDuration; }
        }

        /// <summary>Takes the tween off the engine loop and plays it after the current end; returns the new duration.</summary>
        public float Append(IHOTweenComponent p_twMember)
        {
            ABSTweenComponent member = (ABSTweenComponent)p_twMember;
            HOTween.Remove(member);
            member.inSequence = true;
            items.Add(member);
            starts.Add(mDuration);
            mDuration += member.duration;
            return mDuration;
        }

        /// <summary>Every member that has begun by this time shows its own time, capped at its end.</summary>
        internal override void ApplyAt(float time)
        {
            for (int i = 0; i < items.Count && time >= starts[i]; ++i)
            {
                items[i].ApplyAt(System.Math.Min(time - starts[i], items[i].duration));
            }
        }
    }
}
