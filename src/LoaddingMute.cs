/*
 * Destroys its own GameObject at Start when the saved MUTE flag equals 1.
 */
using UnityEngine;

public class LoaddingMute : MonoBehaviour
{
    void Start()
    {
        int _mute = PlayerPrefs.GetInt("MUTE");
        if(_mute == 1)
        {
            Destroy(gameObject);
        }
    }
    
    void Update()
    {

    }
}
