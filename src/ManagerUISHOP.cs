/*
 * Drives a shop screen with weapon and armor tabs. BTNTabWeaponON and BTNTabArmorON swap which
 * page and which highlighted tab button are visible, and Start opens the weapon tab. SELECTMSARMOR
 * and SELECTMSWEAPON hold 1-based child indices, with 0 meaning none, and Start uses them to
 * re-apply the saved picks. GetBUY is the spending gate other scripts call.
 */
using UnityEngine;

public class ManagerUISHOP : MonoBehaviour
{
    public GameObject _tabWeaponON;
    public GameObject _tabWeaponOFF;
    public GameObject _tabArmorON;
    public GameObject _tabArmorOFF;
    public GameObject _TABWEAPON;
    public GameObject _TABARMOR;
    public GameObject _msg;
    public MyGold _mygoldClass;
    private float _mygold;
    private int _selectArmor;
    private int _selectWeapon;
    public GameObject _WeaponGroup;
    public GameObject _ArmorGroup;
    public GameObject _selectUIWeapon;
    public GameObject _selectUIArmor;
    // Use this for initialization
    void Start ()
    {
        BTNTabWeaponON();
        LoadSelectArmorWeapon();
    }

    void LoadSelectArmorWeapon()
    {
        _selectArmor = PlayerPrefs.GetInt("SELECTMSARMOR");
        _selectWeapon = PlayerPrefs.GetInt("SELECTMSWEAPON");
        if (_selectArmor > 0)
        {
            // The 1-based saved value maps to a 0-based child: a saved 3 selects GetChild(2), the
            // third item.
            _ArmorGroup.transform.GetChild(_selectArmor -1).GetComponent<ItemARMOR>().SELECTARMOR();
        }
        if (_selectWeapon > 0)
        {
            _WeaponGroup.transform.GetChild(_selectWeapon -1).GetComponent<ItemWEAPONS>().SELECTSUNG();
        }
    }

    public void BTNTabArmorON()
    {
        _tabWeaponON.SetActive(false);
        _tabWeaponOFF.SetActive(true);
        _tabArmorON.SetActive(true);
        _tabArmorOFF.SetActive(false);
        _TABWEAPON.SetActive(false);
        _TABARMOR.SetActive(true);
    }

    public void BTNTabWeaponON()
    {
        _tabWeaponON.SetActive(true);
        _tabWeaponOFF.SetActive(false);
        _tabArmorON.SetActive(false);
        _tabArmorOFF.SetActive(true);
        _TABWEAPON.SetActive(true);
        _TABARMOR.SetActive(false);
    }

    public bool GetBUY(float _goldbuy)
    {
        // Re-read from prefs each time, so gold changed elsewhere counts. Example: with 120 gold,
        // a price of 100 leaves 20 and returns true; a price of 150 shows _msg, keeps the gold and
        // returns false.
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        if(_mygold >= _goldbuy)
        {
            _mygold -= _goldbuy;
            PlayerPrefs.SetFloat("MYGOLD", _mygold);
            _mygoldClass.UpdateGold();
            return true;
        }
        else
        {
            _msg.SetActive(true);
            return false;
        }
    }
}
