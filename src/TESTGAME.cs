/*
 * Shows the saved SELECTMAP value in a label and re-reads it every 0.1 seconds through
 * InvokeRepeating, so changes appear without a reload. RESETGAME zeroes the upgrade levels, weapon
 * choice and MSSUNG0–MSSUNG39 and sets level 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TESTGAME : MonoBehaviour
{
    public Text _lbtext;
	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("LOADTESTGAME",0.0f,0.1f);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void LOADTESTGAME()
    {
        int _selectmap = PlayerPrefs.GetInt("SELECTMAP");
        _lbtext.text = "select MAP:" + _selectmap.ToString();
    }

    void RESETGAME()
    {
        PlayerPrefs.SetInt("LEVELHP", 0);
        PlayerPrefs.SetInt("LEVELFRIEND", 0);
        PlayerPrefs.SetInt("LEVEL", 1);
        PlayerPrefs.SetInt("LEVELNUM", 0);
        PlayerPrefs.SetInt("SELECTMSWEAPON", 0);
        for (int i = 0; i < 40; i++)
        {
            PlayerPrefs.SetInt("MSSUNG" + i, 0);
        }
    }
}
