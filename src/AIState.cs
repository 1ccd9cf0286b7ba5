/*
 * Lists four AI states: Idle, Patrol, Attacking and TurnPosition.
 */
using UnityEngine;

public enum AIState
{
    Idle,
    Patrol,
    Attacking,
    TurnPosition
}
