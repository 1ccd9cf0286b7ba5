/*
 * Reads the saved plane choice from PlayerPrefs on Awake, destroys the two plane objects that were
 * not chosen, and turns on the chosen plane's skin children up to the saved skin index. SHOPGAME
 * later reuses the stored choice in _selectMB to pick the matching shop scene, so it depends on
 * Awake having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadMBUISELECT : MonoBehaviour
{
    public GameObject MAYBAY01;
    public GameObject MAYBAY02;
    public GameObject MAYBAY03;

    private int _selectMB;// tùy chỉnh mẫu máy bay
    private GameObject[] _Skins;
    private int _selectSkinMB;// tùy chỉnh skins máy bay

    void Awake()
    {
        LoadMAYBAY();
    }
    void LoadMAYBAY()
    {
        _selectMB = PlayerPrefs.GetInt("SELECTMB");
        // Only 2 and 3 are handled specially; any other stored value, including 0 when the key was
        // never saved, falls through to plane 1.
        if (_selectMB == 2)
        {
            Destroy(MAYBAY01);
            Destroy(MAYBAY03);
            LoadMayBay02();
        }
        else if (_selectMB == 3)
        {
            Destroy(MAYBAY01);
            Destroy(MAYBAY02);
            LoadMayBay03();
        }
        else
        {
            Destroy(MAYBAY02);
            Destroy(MAYBAY03);
            LoadMayBay01();
        }
    }
    void LoadMayBay01()
    {
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        _Skins = new GameObject[MAYBAY01.transform.childCount];
        for (int i = 0; i < MAYBAY01.transform.childCount; i++)
        {
            _Skins[i] = MAYBAY01.transform.GetChild(i).gameObject;
        }
        // The loop is inclusive, so the skins stack: with SELECTSKIN 2, children 0, 1 and 2 are
        // all activated. SELECTSKIN must be below the plane's child count.
        for (int i = 0; i <= _selectSkinMB; i++)
        {
            _Skins[i].SetActive(true);
        }
    }
    void LoadMayBay02()
    {
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        _Skins = new GameObject[MAYBAY02.transform.childCount];
        for (int i = 0; i < MAYBAY02.transform.childCount; i++)
        {
            _Skins[i] = MAYBAY02.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i <= _selectSkinMB; i++)
        {
            _Skins[i].SetActive(true);
        }
    }
    void LoadMayBay03()
    {
        _selectSkinMB = PlayerPrefs.GetInt("SELECTSKIN");
        _Skins = new GameObject[MAYBAY03.transform.childCount];
        for (int i = 0; i < MAYBAY03.transform.childCount; i++)
        {
            _Skins[i] = MAYBAY03.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i <= _selectSkinMB; i++)
        {
            _Skins[i].SetActive(true);
        }
    }
    /// <summary>
    /// Uses the same mapping as LoadMAYBAY, so 2 goes to SHOP2, 3 goes to SHOP3, and anything else
    /// goes to SHOP1.
    /// </summary>
    public void SHOPGAME() // LOAD TỚI SCREEN SHOP
    {
        if (_selectMB == 2)
            Application.LoadLevel("SHOP2");
        else if (_selectMB == 3)
            Application.LoadLevel("SHOP3");
        else
            Application.LoadLevel("SHOP1");
    }
}
