/*
 * Shows the shared coin total from CoinObstacleScript.scoin each frame, so the reset in Start is
 * overwritten on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinCounterScript : MonoBehaviour
{
    public static int numberOfCoins;	
    Text coinCounterText;


    void Start()
    {
        numberOfCoins = 0;
        coinCounterText = GetComponent<Text>();
    }
  
    void Update()
    {
        numberOfCoins = CoinObstacleScript.scoin;
        coinCounterText.text = "Coin: " + numberOfCoins.ToString();
    }
}
