using UnityEngine;

public class Cheat : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the gold balance to a fixed 15000, replacing any current amount.
    /// </summary>
    public void CheatG()
    {
        PlayerPrefs.SetFloat("MYGOLD", 15000);
    }

    /// <summary>
    /// Clears score, gold, skin and level keys; LEVEL 0 is lifted to 1 when the level bar next
    /// starts.
    /// </summary>
    public void ResetG()
    {
        PlayerPrefs.SetInt("HIGHSCORE",0);
        PlayerPrefs.SetFloat("MYGOLD", 0);
        PlayerPrefs.SetInt("SELECTSKIN",0);
        PlayerPrefs.SetInt("LEVEL",0);
        PlayerPrefs.SetInt("LEVELSAO",0);
    }
}
