/*
 * In Awake, sets the attached Damage component's value from the saved FINALDAMENEMY and logs it.
 */
using UnityEngine;
/// <summary>
/// CLASS DAMAGE ENEMY
/// </summary>
public class SetDamageEnemy : MonoBehaviour
{
    void Awake()
    {
        Damage _dam = GetComponent<Damage>();
        _dam.Damage = PlayerPrefs.GetInt("FINALDAMENEMY");
        Debug.Log("DAM enemy : " + _dam.Damage);
    }

}
