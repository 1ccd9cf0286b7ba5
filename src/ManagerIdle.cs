/*
 * Sets the enemy spawner's enemyCount in Awake from the saved map number, so the value is in place
 * before any Start methods run.
 */
using UnityEngine;


public class ManagerIdle : MonoBehaviour
{
    public FriendSpawner _friendSpawnerClass;
    public EnemySpawner _enemySpawnerClass;
    public DamageManager _HpplayerClass;
    int _selectMap;
    private void Awake()
    {
        _selectMap = PlayerPrefs.GetInt("SELECTMAP");
        switch (_selectMap)
        {
            case 1:
                _enemySpawnerClass.enemyCount = 5;
                break;
            case 2:
                _enemySpawnerClass.enemyCount = 7;
                break;
            case 3:
                _enemySpawnerClass.enemyCount = 9;
                break;
            case 4:
                _enemySpawnerClass.enemyCount = 10;
                break;
            // Any other map value, including 0 when the key is unset, leaves enemyCount as it was.
            default:
                break;

        }
    }
}
