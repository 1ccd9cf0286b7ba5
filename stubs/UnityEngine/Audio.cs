// A stand-in for Unity, not Unity: no sound is played, the clips asked for are recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : MonoBehaviour
    {
        public readonly List<AudioClip> Played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => Played.Add(clip);
    }
}
