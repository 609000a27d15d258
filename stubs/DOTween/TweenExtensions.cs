// Stand-in for DOTween's TweenExtensions: jumping a tween to its end.
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        // Sends the tween to its end at once, running its start and complete callbacks; a null tween is ignored.
        public static void Complete(this Tween t)
        {
            if (t != null)
            {
                t.Goto(t.duration);
            }
        }
    }
}
