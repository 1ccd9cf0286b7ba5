/*
 * Keeps a sound toggle in step with the saved MUTE flag: 1 means muted, which hides _on and the
 * _sound object, and any other value counts as unmuted. Start normalizes the flag to 0 or 1, and
 * ClickMute flips it.
 */
using UnityEngine;

public class MuteUI : MonoBehaviour
{

    public GameObject _on;
    public GameObject _off;
    public GameObject _sound;

    void Start()
    {
        int _mute = PlayerPrefs.GetInt("MUTE");
        if (_mute != 1)
        {
            ONMUTE();
        }
        else
        {
            OFFMUTE();
        }
    }


    void Update()
    {

    }

    void ONMUTE()
    {
        _on.SetActive(true);
        _off.SetActive(false);
        PlayerPrefs.SetInt("MUTE", 0);
        _sound.SetActive(true);
    }
    void OFFMUTE()
    {
        _on.SetActive(false);
        _off.SetActive(true);
        PlayerPrefs.SetInt("MUTE", 1);
        _sound.SetActive(false);
    }

   public void ClickMute()
    {
        int _mute = PlayerPrefs.GetInt("MUTE");
        if (_mute != 1)
        {
            OFFMUTE();
        }
        else { ONMUTE(); }
    }
}
