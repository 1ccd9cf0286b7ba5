using UnityEngine;

/// <summary>
/// The player's weapon: current and full ammo and the reload time, filled by SetWeaponPlayer.
/// </summary>
public class WeaponLauncher : MonoBehaviour
{
    public int Ammo;
    public int AmmoMax;
    public float ReloadTime;
}
