/*
 * Plays one set clip through an AudioSource when a button calls ClickSound.
 */
using UnityEngine;

public class ClickSoundBTN : MonoBehaviour
{
    public AudioSource _source;
    public AudioClip _sound;

    public void ClickSound()
    {
        _source.PlayOneShot(_sound);
    }
}
