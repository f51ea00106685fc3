using UnityEngine;

public class CoinScript : MonoBehaviour
{
    public GameObject coin;
    Vector2 coinSpawnPos;

    void Start()
    {
        // Spawns one coin every 2 seconds, starting 2 seconds after Start.
        InvokeRepeating("SpawnCoin", 2f, 2f);
    }

    void SpawnCoin()
    {
        // Truncating the random float picks the row: values below 1 give the middle row, values
        // from 1 up give the lower row.
        switch ((int)Random.Range(0f, 2f))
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
