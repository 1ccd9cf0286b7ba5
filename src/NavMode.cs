/*
 * Lists three navigation modes, named Third, Cockpit and None.
 */
using UnityEngine;

public enum NavMode
{
    Third,
    Cockpit,
    None
}
