using UnityEngine;

/// <summary>
/// Enemy spawner of a battle scene; ManagerIdle sets its count for maps 1 to 4.
/// </summary>
public class EnemySpawner : MonoBehaviour
{
    public int enemyCount;
}
