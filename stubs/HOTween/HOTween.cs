// Stand-in for HOTween's HOTween class: creates tweens and advances the playing ones each frame of the engine loop.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public static class HOTween
    {
        static readonly List<ABSTweenComponent> playing = new List<ABSTweenComponent>();
        static Runner runner;

        /// <summary>A tween of the target's named properties to their end values over the duration; it starts playing.</summary>
        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            Tweener tweener = new Tweener(p_target, p_duration, p_parms);
            tweener.Play();
            return tweener;
        }

        internal static void Add(ABSTweenComponent tween)
        {
            if (runner == null)
            {
                playing.Clear();
                runner = new GameObject("HOTween").AddComponent<Runner>();
            }
            if (!playing.Contains(tween))
            {
                playing.Add(tween);
            }
        }

        internal static void Remove(ABSTweenComponent tween)
        {
            playing.Remove(tween);
        }

        /// <summary>The hidden component whose Update advances every playing tween.</summary>
        class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (ABSTweenComponent tween in playing.ToArray())
                {
                    tween.Update(Time.deltaTime);
                }
            }
        }
    }
}
