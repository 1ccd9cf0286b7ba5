/*
 * Reads a finished match from PlayerPrefs and shows the win or lose panel, the score and this
 * player's kills. It computes gold and experience rewards, adds the gold to MYGOLD, and then calls
 * UpdateGold and AddExperience. A win can also raise LEVELMAP by one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerSummary : MonoBehaviour {
    int _stateWin;
    public GameObject _groupyouwin;
    public GameObject _groupyoulose;
    public Text _lbScore;
    public Text _lbyoukill;
    public Text _lbTotalGold;
    public Text _lbTotalExpe;
    public Text _lbMapselect;
    public MyGold _MyGoldClass;
    public LoadLevelUI _MyLevelClass;
    int _friendKill;
    int _enemyKill;
    int _youKill;
    int _selectMap;

    // Use this for initialization
    void Start () {
        _stateWin = PlayerPrefs.GetInt("YOUWIN");
        _friendKill = PlayerPrefs.GetInt("FRIENDKILL");
        _enemyKill = PlayerPrefs.GetInt("ENEMYKILL");
        _youKill = PlayerPrefs.GetInt("YOUKILL");
        _selectMap = PlayerPrefs.GetInt("SELECTMAP");
        if (_stateWin == 1)
        {
            this.YouWin();
        }else
        {
            this.YouLose();
        }
        _lbScore.text = _friendKill.ToString() + "/" + _enemyKill.ToString();
        _lbyoukill.text = _youKill.ToString();


        // YOUWIN acts as a multiplier, so 1 adds the win bonus and 0 adds none. A win with 3 own
        // kills, 10 friend kills on map 5 gives 400+150+200+500 = 1250 gold and 40+15+20+50 = 125
        // experience.
        int mygoldadd = _stateWin * 400 + _youKill * 50 + _friendKill * 20 + _selectMap * 100;
        _lbTotalGold.text = "+" + mygoldadd.ToString() + " Gold";
        int myexpAdd= _stateWin * 40 + _youKill * 5 + _friendKill * 2 + _selectMap * 10;
        _lbTotalExpe.text = "+" + myexpAdd.ToString() + " Experience";
        
        _lbMapselect.text = "MAP : " + _selectMap.ToString();
        // Gold is kept as a float. UpdateGold runs only after the new total is written.
        float mygold = PlayerPrefs.GetFloat("MYGOLD");
        mygold = mygold + mygoldadd;
        PlayerPrefs.SetFloat("MYGOLD",mygold);
        _MyGoldClass.UpdateGold();
        _MyLevelClass.AddExperience(myexpAdd);
        
    }

    void YouWin()
    {
        _groupyouwin.SetActive(true);
        _groupyoulose.SetActive(false);

        int _levelmap = PlayerPrefs.GetInt("LEVELMAP");
        Debug.Log("MAP:" + _levelmap);
        Debug.Log(_selectMap);
        // LEVELMAP grows only when the won map is at or past it. With LEVELMAP 3, winning map 3
        // sets it to 4, while winning map 2 leaves it at 3.
        if (_selectMap >= _levelmap)
        {
            _levelmap = _levelmap + 1;
            PlayerPrefs.SetInt("LEVELMAP", _levelmap);
        }
    }

    void YouLose()
    {
        _groupyouwin.SetActive(false);
        _groupyoulose.SetActive(true);
    }

	
}
