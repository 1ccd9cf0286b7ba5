/*
 * Stores level and experience in PlayerPrefs under LEVEL and LEVELNUM and shows them as a number,
 * a "current/needed" label and a fill bar. Each level needs level × 100 points.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadLevelUI : MonoBehaviour
{
    private int _Level;
    private int _Levelnum;
    private int _Levelmax;
    public Text _lbLEVEL;
    public Text _lbLEVELnum;
    public Image _lbLEVELimage;
    
    // Awake, so the stored level is read before another script's Start adds experience.
    void Awake()
    {
        StartLEVEL();
    }
    
    void Update()
    {

    }

    void StartLEVEL()
    {
        _Level = PlayerPrefs.GetInt("LEVEL");
        // A missing or non-positive level becomes 1, so _Levelmax is never zero in the fill
        // division.
        if (_Level <= 0) { _Level = 1; PlayerPrefs.SetInt("LEVEL",1); }
        _Levelmax = _Level * 100;
        _Levelnum = PlayerPrefs.GetInt("LEVELNUM");
        
        UpdateLEVEL();
    }
    void UpdateLEVEL()
    {
        _Levelmax = _Level * 100;
        _lbLEVEL.text = _Level.ToString();
        _lbLEVELnum.text = _Levelnum.ToString() + "/" + _Levelmax;
        _lbLEVELimage.fillAmount = _Levelnum*1.0f / _Levelmax;
    }
    public void AddExperience(int ex)
    {
        _Levelnum += ex;
        // Surplus carries over across several level-ups: level 2 with 150 + 300 = 450 drops 200 to
        // reach level 3, then 250 < 300 stops.
        while (_Levelnum >= _Levelmax)
        {
            _Levelnum = _Levelnum - _Levelmax;
            _Level++;
            _Levelmax = _Level * 100;
        }
        PlayerPrefs.SetInt("LEVEL", _Level);
        PlayerPrefs.SetInt("LEVELNUM", _Levelnum);
        UpdateLEVEL();
    }
}
