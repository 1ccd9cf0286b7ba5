/*
 * Awake sets the attached DamageManager's HP from the saved FINALHPFRIEND.
 */
using UnityEngine;

public class SetHPFriend : MonoBehaviour
{
    void Awake()
    {
        DamageManager _dam = GetComponent<DamageManager>();
        _dam.HP = PlayerPrefs.GetInt("FINALHPFRIEND");
    }
}
