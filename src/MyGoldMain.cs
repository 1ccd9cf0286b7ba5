/*
 * Keeps a gold total for the main screen, loaded from MYGOLD once at Start. ADDMyGold adds to this
 * cached total, saves it and shows a "+amount" label. It turns the labels and the animation object
 * off and on so their enable behaviour runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyGoldMain : MonoBehaviour
{
    public Text _lbMygold;
    public Text _lbAddGold;
    public GameObject _OlbAddGold;
    public GameObject _animGold;
    public GameObject _OlbmyGold;
    private float _mygold;

    void Start()
    {
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        UpdateMyGold();
    }

    public void UpdateMyGold()
    {
        _OlbmyGold.SetActive(false);
        _lbMygold.text = _mygold.ToString();
        _OlbmyGold.SetActive(true);
    }
    public void ADDMyGold(float _goldadd)
    {
        _OlbAddGold.SetActive(false);
        _lbAddGold.text = "+" + _goldadd.ToString();
        _OlbAddGold.SetActive(true);
        _mygold += _goldadd;
        PlayerPrefs.SetFloat("MYGOLD", _mygold);
        UpdateMyGold();
        _animGold.SetActive(false);
        _animGold.SetActive(true);
    }
}
