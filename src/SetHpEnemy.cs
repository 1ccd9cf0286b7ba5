using UnityEngine;
/// <summary>
/// CLASS HP ENEMY
/// </summary>
public class SetHpEnemy : MonoBehaviour
{
    /// <summary>
    /// Sets enemy HP from the stored value in Awake, before Start runs.
    /// </summary>
    void Awake()
    {
        DamageManager _dam = GetComponent<DamageManager>();
        _dam.HP = PlayerPrefs.GetInt("FINALHPENEMY");
    }

}
