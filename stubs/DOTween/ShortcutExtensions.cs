// Stand-in for DOTween's ShortcutExtensions: tweens of a Transform's scale and jumps of its position.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(duration, Ease.OutQuad, () =>
            {
                Vector3 from = target.localScale;
                return t => target.localScale = from + (endValue - from) * t;
            });
        }

        // Moves to endValue in a straight line while hopping numJumps times, each jumpPower high.
        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Tweener jump = new Tweener(duration, Ease.Linear, () =>
            {
                Vector3 from = target.position;
                return t =>
                {
                    Vector3 p = from + (endValue - from) * t;
                    p.y += jumpPower * Mathf.Sin(Mathf.PI * (t * numJumps % 1f));
                    target.position = snapping ? new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z)) : p;
                };
            });
            return DOTween.Sequence().Append(jump);
        }
    }
}
