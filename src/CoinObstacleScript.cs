/*
 * Moves a coin left and collects it when a bird touches it. Each bird tag belongs to one game
 * mode, and that mode's manager on the GameManager object plays the pickup sound. The static scoin
 * total, shared by every coin, is raised and saved under that mode's Gold key. Each frame the mode
 * stored in PlayerPrefs picks which saved score sets the coin's speed.
 */
using UnityEngine;

public class CoinObstacleScript : MonoBehaviour
{
    public int a = 1;
    public int b;
    /// <summary>
    /// Static, so it counts across all coins and is not reset when a coin is destroyed.
    /// </summary>
    public static int scoin = 0;

    public int r;

    Rigidbody2D myRigidbody;
    float dragonXposition;
    void OnTriggerEnter2D(Collider2D col)
	{

        if (col.gameObject.tag.Equals("Bbird"))
        {
            GameObject gm = GameObject.Find("GameManager");
            GameManagerScript gameManager = gm.GetComponent<GameManagerScript>();
            gameManager.audioSource.Play();
            scoin++;
            PlayerPrefs.SetInt("Gold", scoin);
            Destroy(gameObject);
        }
        if (col.gameObject.tag.Equals("BbirdT"))
        {
            GameObject gm = GameObject.Find("GameManager");
            NewBehaviourScript tezzManager = gm.GetComponent<NewBehaviourScript>();
            tezzManager.audioSource.Play();
            scoin++;
            PlayerPrefs.SetInt("GoldT", scoin);
            Destroy(gameObject);
        }
        if (col.gameObject.tag.Equals("BbirdS"))
        {
            GameObject gm = GameObject.Find("GameManager");
            GravityScript gravitysc = gm.GetComponent<GravityScript>();
            gravitysc.audioSource.Play();
            scoin++;
            PlayerPrefs.SetInt("GoldS", scoin);
            Destroy(gameObject);
        }
        if (col.gameObject.tag.Equals("BbirdH"))
        {
            GameObject gm = GameObject.Find("GameManager");
            HardScript hardsc = gm.GetComponent<HardScript>();
            hardsc.audioSource.Play();
            scoin++;
            PlayerPrefs.SetInt("GoldH", scoin);
            Destroy(gameObject);
        }
        // Coins touching an Obstacles or Sawob object are removed without being counted.
        if (col.gameObject.tag.Equals("Obstacles"))
        {
            Destroy(gameObject);
        }
        if (col.gameObject.tag.Equals("Sawob"))
        {
            Destroy(gameObject);
        }
    }

    
  void Start()
    {
        myRigidbody = gameObject.GetComponent<Rigidbody2D>();
    }

    public int coinh()
    {
        return scoin;
    }

    void Update()
	{
        // Modes 0 to 3 map to Score, ScoreT, ScoreS and ScoreH; for any other mode r keeps its
        // last value.
        a = PlayerPrefs.GetInt("mode");
        if (a == 0)
        {
            r = PlayerPrefs.GetInt("Score", 0);
        }
        if (a == 1)
        {
            r = PlayerPrefs.GetInt("ScoreT", 0);
        }
        if (a == 2)
        {
            r = PlayerPrefs.GetInt("ScoreS", 0);
        }
        if (a == 3)
        {
            r = PlayerPrefs.GetInt("ScoreH", 0);
        }

        // Mode 1 is fast from the start: 7.5 units per second to the left, and 8.5 from score 60.
        if (a == 1)
        {
            if (r >= 60)
            {
                myRigidbody.velocity = new Vector2(-8.5f, 0);
            }
            else
            {
                myRigidbody.velocity = new Vector2(-7.5f, 0);
            }

        }

        if (a != 1)
        {

            // Other modes speed up by 1 for each band of ten points. Score 35 falls in the 31 to
            // 40 band and gives -5.5; 0 to 10 gives -2.5, and anything from 51 up gives -7.5. A
            // negative score matches no band and leaves the velocity unchanged.
            if (10 >= r && r >= 0)
            {
                myRigidbody.velocity = new Vector2(-2.5f, 0);
            }
            if (20 >= r && r > 10)
            {
                myRigidbody.velocity = new Vector2(-3.5f, 0);
            }
            if (30 >= r && r > 20)
            {
                myRigidbody.velocity = new Vector2(-4.5f, 0);
            }
            if (40 >= r && r > 30)
            {
                myRigidbody.velocity = new Vector2(-5.5f, 0);
            }
            if (50 >= r && r > 40)
            {
                myRigidbody.velocity = new Vector2(-6.5f, 0);
            }
            if (60 > r && r > 50)
            {
                myRigidbody.velocity = new Vector2(-7.5f, 0);
            }
            if (r >= 60)
            {
                myRigidbody.velocity = new Vector2(-7.5f, 0);
            }

        }


    }
}
