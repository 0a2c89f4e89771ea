// Stand-in for the game engine's audio (AudioSource, AudioListener): no sound is made; a source
// keeps its volume and mute and counts as playing for its clip's length of game time.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float level = 1;
        float end = float.NegativeInfinity;

        /// <summary>The clip's length in seconds, set by the host.</summary>
        public float length = 1;
        public bool mute;

        public float volume
        {
            get => level;
            set => level = value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public bool isPlaying => Time.time < end;

        public void Play()
        {
            PlayDelayed(0);
        }

        public void PlayDelayed(float delay)
        {
            end = Time.time + delay + length;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}
