using UnityEngine;

/// <summary>
/// Hit points of a ship in battle; the Set* scripts fill it in Awake.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public int HP;
}
