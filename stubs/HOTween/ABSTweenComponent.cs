// Stand-in for HOTween's ABSTweenComponent: plays a tween or sequence over its duration on the engine loop, with loops.
namespace Holoville.HOTween.Core
{
    public abstract class ABSTweenComponent : IHOTweenComponent
    {
        float mElapsed;
        int mCompletedLoops;

        public string id { get; set; } = "";

        /// <summary>How many times it plays; -1 repeats until killed.</summary>
        public int loops { get; set; } = 1;

        public bool isPaused { get; private set; } = true;

        public bool isComplete { get; private set; }

        public bool destroyed { get; private set; }

        /// <summary>Seconds of one loop.</summary>
        public abstract float duration { get; }

        /// <summary>Set while a sequence drives this one instead of the engine loop.</summary>
        internal bool inSequence;

        public void Play()
        {
            if (destroyed || isComplete)
            {
                return;
            }
            isPaused = false;
            if (!inSequence)
            {
                HOTween.Add(this);
            }
        }

        public void Kill()
        {
            destroyed = true;
            isPaused = true;
            HOTween.Remove(this);
        }

        /// <summary>Shows the state at the given time of one loop, 0..duration.</summary>
        internal abstract void ApplyAt(float time);

        /// <summary>Advances by dt; each finished loop ends at its end state, the last one completes the tween.</summary>
        internal void Update(float dt)
        {
            if (isPaused || isComplete || destroyed)
            {
                return;
            }
            float total = duration;
            mElapsed += dt;
            while (total > 0f && mElapsed >= total)
            {
                ApplyAt(total);
                mElapsed -= total;
                if (loops >= 0 && ++mCompletedLoops >= System.Math.Max(1, loops))
                {
                    Complete();
                    return;
                }
            }
            if (total <= 0f)
            {
                ApplyAt(0f);
                Complete();
                return;
            }
            ApplyAt(mElapsed);
        }

        void Complete()
        {
            isComplete = true;
            HOTween.Remove(this);
        }
    }
}
