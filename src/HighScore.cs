/*
 * Shows the HIGHSCORE value, read once as a float in Start, in the attached Text; UpdateGold shows
 * the cached value again without re-reading prefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    private float _myscore;
    private Text _uiView;
    void Start()
    {
        _myscore = PlayerPrefs.GetFloat("HIGHSCORE");
        _uiView = GetComponent<Text>();
        UpdateGold();
    }


    public void UpdateGold()
    {
        _uiView.text = _myscore.ToString();
    }
  }
