/*
 * Drives a start-over confirm dialog: NEWGAME and CANCELGAME show and hide GROUP, while OKGAME
 * zeroes saved upgrade levels, skin and weapon choice, sets level 1, then loads the NEWGAME scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MSGResetNEWGAME : MonoBehaviour
{
    public GameObject GROUP;
	// Use this for initialization
	void Start ()
    {
	
	}

    public void OKGAME()
    {
        PlayerPrefs.SetInt("LEVELHP", 0);
        PlayerPrefs.SetInt("LEVELFRIEND", 0);
        PlayerPrefs.SetInt("LEVELDAMFRIEND", 0);
        PlayerPrefs.SetInt("LEVELHPFRIEND", 0);
        PlayerPrefs.SetInt("LEVELMAP", 0);

        PlayerPrefs.SetInt("LEVEL", 1);
        PlayerPrefs.SetInt("LEVELNUM", 0);
        PlayerPrefs.SetInt("SELECTSKIN", 0);
        PlayerPrefs.SetInt("SELECTMSWEAPON", 0);
        // Zeroes the 40 keys MSSUNG0 through MSSUNG39.
        for (int i = 0; i < 40; i++)
        {
            PlayerPrefs.SetInt("MSSUNG" + i, 0);
        }

        Application.LoadLevel("NEWGAME");
    }
    public void CANCELGAME()
    {
        GROUP.SetActive(false);
    }
    public void NEWGAME()
    {
        GROUP.SetActive(true);
    }
}
