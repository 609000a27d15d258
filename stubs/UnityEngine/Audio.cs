// Stand-in for Unity's audio: a clip has a length, a source plays clips (no sound) and is playing until they end.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        private float playingUntil = -1f;

        public AudioClip clip { get; set; }

        /// <summary>True from a Play or PlayOneShot until the clip's length has passed.</summary>
        public bool isPlaying
        {
            get { return Time.time <= playingUntil; }
        }

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip shot)
        {
            if (shot != null)
            {
                playingUntil = Mathf.Max(playingUntil, Time.time + shot.length);
            }
        }
    }
}
