/*
 * Pauses gameplay by setting Time.timeScale to 0 while the pause menu shows. Each exit restores
 * the scale to 1 first, because the scale is global and stays in force after a scene load.
 */
using UnityEngine;

public class PAUSEmenu : MonoBehaviour {

    public GameObject _GroupPAUSEmenu;
    public GameObject _btnPause;
	// Use this for initialization
	void Start () {
	
	}
	


    public void ONbtnPauseMenu()
    {
        _GroupPAUSEmenu.SetActive(true);
        _btnPause.SetActive(false);

        Time.timeScale = 0.0f;
    }
    public void ONResumeGameBTN()
    {
        _GroupPAUSEmenu.SetActive(false);
        _btnPause.SetActive(true);
        Time.timeScale = 1.0f;
    }
    public void ONENDGameBTN()
    {
        Time.timeScale = 1.0f;
        Application.LoadLevel("SELECT");
    }

    public void ONMAINMENUGameBTN()
    {
        Time.timeScale = 1.0f;
        Application.LoadLevel("START");
    }
}
