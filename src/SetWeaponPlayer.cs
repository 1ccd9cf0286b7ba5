/*
 * Awake configures the attached WeaponLauncher from prefs: WEAPONAMMOR sets both the current and
 * the maximum ammo, and WEAPONRELOAD sets the reload time.
 */
using UnityEngine;
/// <summary>
/// CLASS WEAPONPLAYER
/// </summary>
public class SetWeaponPlayer : MonoBehaviour
{
    private WeaponLauncher _weaponClass;
    void Awake()
    {
        _weaponClass = GetComponent<WeaponLauncher>();
        _weaponClass.Ammo = PlayerPrefs.GetInt("WEAPONAMMOR");
        _weaponClass.AmmoMax = PlayerPrefs.GetInt("WEAPONAMMOR");
        _weaponClass.ReloadTime = PlayerPrefs.GetFloat("WEAPONRELOAD");
    }
}
