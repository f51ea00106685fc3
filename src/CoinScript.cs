/*
 * Spawns a coin prefab every 2 seconds, starting 2 seconds after Start, at x = 2 in a randomly
 * chosen row. Random.Range with int bounds excludes 3, so only cases 0 to 2 occur.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour
{
    public GameObject coin;
    Vector2 coinSpawnPos;

    void Start()
    {
        InvokeRepeating("SpawnCoin", 2f, 2f);
    }

    void SpawnCoin()
    {
        // Picks one of the three rows: middle, lower or upper.
        switch (Random.Range(0, 3))
        {
            case 0:
                coinSpawnPos = new Vector2(2f, 0f);
                break;
            case 1:
                coinSpawnPos = new Vector2(2f, -2.5f);
                break;
            case 2:
                coinSpawnPos = new Vector2(2f, 2.5f);
                break;
        }

        Instantiate(coin, coinSpawnPos, Quaternion.identity);
    }
}
