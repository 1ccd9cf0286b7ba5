using UnityEngine;

/// <summary>
/// Damage dealt by an enemy, a friend or the player's weapon; the Set* scripts fill it in Awake.
/// </summary>
public class Damage : DamageBase
{
}
