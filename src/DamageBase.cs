using UnityEngine;

/// <summary>
/// Holds the damage an object deals; Damage derives from it, since a class cannot hold a member
/// of its own name.
/// </summary>
public class DamageBase : MonoBehaviour
{
    public int Damage;
}
