/*
 * Runs a repeating timed gold reward: a 600-second countdown from the last claim unlocks a button
 * that adds a random amount to the saved MYGOLD total. Each frame stores the elapsed seconds under
 * TIMEADD, and Start reads it back once per run of the app, so progress carries over restarts. If
 * the network is unreachable at Start, the label reads NOT WIFI and the countdown never runs.
 * After a claim, the MyGold label is refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddGold : MonoBehaviour
{
    public GameObject _OFF;
    public GameObject _ON; 

    public GameObject _ADDGoldGroup;
    public Text _lbtime;
    public MyGold _mygoldClass;
    public Text _lbgoldwillAdd;
    public Text _lbgoldwillAdd2;
    public Text _lbgoldwillAdd3;

    public static float _timesave;
    private float _timecurent;

    private float _timecurentgiay;
    private float _timecurentphut;
    private float _timesytem;

    private static float _timeaddsave;
    private float _timewait;
    private float _mygold;
    private float _goldAdd;
    private bool _iswifi;

    /// <summary>
    /// Static, so only the first Start in a run reads TIMEADD and later scene loads keep the
    /// in-memory value.
    /// </summary>
    private static bool _flagstatic;
   // Use this for initialization
    void Start()
    {
        _timewait = 600;
        if(!_flagstatic)
        {
            _timeaddsave = PlayerPrefs.GetFloat("TIMEADD");
            _flagstatic = true;
        }
        _goldAdd = PlayerPrefs.GetFloat("ADDGOLD");
        if (_goldAdd <= 0)
        {
            _goldAdd = 50;
            PlayerPrefs.SetFloat("ADDGOLD", _goldAdd);
            // With no saved reward yet, 595 of the 600 seconds already count as elapsed, so the
            // first claim opens about 5 seconds after launch.
            _timeaddsave = 595;
            PlayerPrefs.SetFloat("TIMEADD", _timeaddsave);
        }
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            _iswifi = true;
        }
        else
        {
            _lbtime.text = "NOT WIFI";
            _iswifi = false;
        }
        UpdateGoldWillAdd();
        _lbgoldwillAdd2.text = "+" + _goldAdd.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (!_iswifi) { return; }
        // Remaining seconds: _timesave is the Time.time of the last claim, and _timeaddsave is the
        // elapsed time carried over from earlier runs.
        _timecurent = _timewait + _timesave - Time.time - _timeaddsave;
        _timecurentphut = Mathf.Ceil(_timecurent / 60);
        // Example: with 125.5 left, the line above gives 3 and this gives ceil(59 - 54.5) = 5,
        // shown as "2 : 5".
        _timecurentgiay = Mathf.Ceil(59 - (_timecurentphut*60 -_timecurent));
        if (_timecurent > 0)
        {
            _lbtime.text = (_timecurentphut -1) + " : " + _timecurentgiay ;
        }
        else
        {
            _lbtime.text = "0";
            ONADDCOIN();
        }
        // Elapsed seconds; once the timer passes zero this grows above 600.
        PlayerPrefs.SetFloat("TIMEADD", _timewait - _timecurent);
    }
    void UpdateGoldWillAdd()
    {
        _lbgoldwillAdd.text = "+" + _goldAdd.ToString()+"$";
        _lbgoldwillAdd3.text = "+" + _goldAdd.ToString() + "$";
    }

    void ONADDCOIN()
    {
        _OFF.SetActive(false);
        _ON.SetActive(true);
    }

    public void btnAddCoin()
    {
        // Runs before _goldAdd is rerolled below, so this label shows the amount just claimed.
        _lbgoldwillAdd2.text = "+" + _goldAdd.ToString();
        _ADDGoldGroup.SetActive(false);
        // Turning the group off and on makes its components receive OnEnable again.
        _ADDGoldGroup.SetActive(true);
        _mygold += _goldAdd;
        PlayerPrefs.SetFloat("MYGOLD", _mygold);
        _mygoldClass.UpdateGold();
        _ON.SetActive(false);
        _OFF.SetActive(true);
        _timesave = Time.time;
        // The integer overload excludes the upper bound, so the next reward is 50 to 199.
        _goldAdd = Random.Range(50,200);
        PlayerPrefs.SetFloat("ADDGOLD", _goldAdd);
        UpdateGoldWillAdd();
        PlayerPrefs.SetFloat("TIMEADD",0);
        _timeaddsave = 0;
    }

}
