// Stand-in for HOTween's IHOTweenComponent: what tweens and sequences share (playing, killing, id, loops).
namespace Holoville.HOTween
{
    public interface IHOTweenComponent
    {
        string id { get; set; }

        int loops { get; set; }

        void Play();

        void Kill();
    }
}
