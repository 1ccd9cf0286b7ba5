using UnityEngine;

/// <summary>
/// Friend spawner of a battle scene, held by ManagerIdle.
/// </summary>
public class FriendSpawner : MonoBehaviour
{
}
