// Stand-in for DOTween's Ease and LogBehaviour enums, the TweenCallback delegate and the IDOTweenInit interface.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad,
        InOutQuad
    }

    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly
    }

    public delegate void TweenCallback();

    // What DOTween.Init hands back: the running tween engine.
    public interface IDOTweenInit
    {
    }
}
