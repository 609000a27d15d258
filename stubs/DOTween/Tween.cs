// Stand-in for DOTween's Tween: something that runs from 0 to its duration with an ease, calling OnStart when it
// starts and OnComplete when it reaches its end.
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal Ease ease;
        internal bool started;
        internal bool complete;
        internal TweenCallback onStart;
        internal TweenCallback onComplete;

        internal Tween(float duration, Ease ease)
        {
            this.duration = duration;
            this.ease = ease;
            DOTween.Engine.tweens.Add(this);
        }

        // Moves the tween to the given time (clamped to its duration) and runs the callbacks due.
        internal void Goto(float time)
        {
            if (complete)
            {
                return;
            }
            if (!started)
            {
                started = true;
                if (onStart != null)
                {
                    onStart();
                }
            }
            elapsed = Mathf.Min(time, duration);
            float t = duration > 0f ? elapsed / duration : 1f;
            Apply(Evaluate(t));
            if (elapsed >= duration)
            {
                complete = true;
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }

        // Sets what the tween animates for an eased progress between 0 and 1.
        internal abstract void Apply(float easedProgress);

        private float Evaluate(float t)
        {
            if (t >= 1f)
            {
                return 1f;
            }
            switch (ease)
            {
                case Ease.OutQuad:
                    return t * (2f - t);
                case Ease.InOutQuad:
                    return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                default:
                    return t;
            }
        }
    }
}
