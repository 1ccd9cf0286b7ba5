/*
 * Start forces the saved level to 30 on every run. RESETGAME zeroes NEWGAME, the upgrade levels,
 * skin, weapon choice and MSSUNG0–MSSUNG39, and sets level 1 without loading a scene.
 */
using UnityEngine;

public class RESETALL : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        PlayerPrefs.SetInt("LEVEL", 30);
    }

   public void RESETGAME()
    {
        PlayerPrefs.SetInt("NEWGAME", 0);
        PlayerPrefs.SetInt("LEVELHP", 0);
        PlayerPrefs.SetInt("LEVELFRIEND", 0);
        PlayerPrefs.SetInt("LEVELDAMFRIEND", 0);
        PlayerPrefs.SetInt("LEVEL", 1);
        PlayerPrefs.SetInt("LEVELNUM", 0);
        PlayerPrefs.SetInt("SELECTSKIN", 0);

        PlayerPrefs.SetInt("SELECTMSWEAPON", 0);
        for (int i = 0; i < 40; i++)
        {
            PlayerPrefs.SetInt("MSSUNG"+i, 0);
        }
    }
}
