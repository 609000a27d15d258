// Stand-in for DOTween's engine component: each frame it moves the playing tweens on by the frame's time.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenComponent : MonoBehaviour, IDOTweenInit
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        private void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                tween.Goto(tween.elapsed + Time.deltaTime);
            }
            tweens.RemoveAll(t => t.complete);
        }
    }
}
