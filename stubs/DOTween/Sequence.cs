// Stand-in for DOTween's Sequence: tweens played one after another on one timeline.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> steps = new List<KeyValuePair<float, Tween>>();

        internal Sequence() : base(0f, Ease.Linear)
        {
        }

        // Puts the tween at the end of the timeline; the sequence plays it from then on.
        internal void Add(Tween tween)
        {
            DOTween.Engine.tweens.Remove(tween);
            steps.Add(new KeyValuePair<float, Tween>(duration, tween));
            duration += tween.duration;
        }

        internal override void Apply(float easedProgress)
        {
            float position = easedProgress * duration;
            foreach (KeyValuePair<float, Tween> step in steps)
            {
                if (easedProgress >= 1f)
                {
                    step.Value.Goto(step.Value.duration);
                }
                else if (position >= step.Key)
                {
                    step.Value.Goto(position - step.Key);
                }
            }
        }
    }
}
