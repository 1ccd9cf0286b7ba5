/*
 * Awake copies the saved FINALDAMFRIEND into the attached Damage component and logs it.
 */
using UnityEngine;

public class SetDamageFriend : MonoBehaviour
{
    void Awake()
    {
        Damage _dam = GetComponent<Damage>();
        _dam.Damage = PlayerPrefs.GetInt("FINALDAMFRIEND");
        Debug.Log("DAM friend : " + _dam.Damage);
    }
}
