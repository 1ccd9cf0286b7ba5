/*
 * Awake sets the attached Damage component's value from the saved WEAPONDAM.
 */
using UnityEngine;
/// <summary>
/// CLASS WEAPONPLAYER
/// </summary>
public class SetWeaponDAMPlayer : MonoBehaviour
{
    private Damage _damageClass;
    void Awake()
    {
        _damageClass = GetComponent<Damage>();
        _damageClass.Damage = PlayerPrefs.GetInt("WEAPONDAM");
    }
}
