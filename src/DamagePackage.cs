/*
 * Carries a damage amount together with the GameObject it came from.
 */
using UnityEngine;

public struct DamagePackage
{
    public int Damage;
    public GameObject Owner;
}
