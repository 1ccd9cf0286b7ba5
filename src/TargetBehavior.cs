/*
 * Lists target kinds: Static, Moving or Flying.
 */
using UnityEngine;

public enum TargetBehavior
{
    Static,
    Moving,
    Flying
}
