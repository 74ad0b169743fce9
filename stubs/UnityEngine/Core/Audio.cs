// Stand-in for Unity's AudioSource and AudioClip: the source keeps its settings and whether it plays; no sound is made.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }

        // Host: the clip given to the last PlayOneShot.
        public AudioClip lastOneShot;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }
}
