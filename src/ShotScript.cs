/*
 * Moves a shot leftward with the same score-banded speeds as the saw, but it always reads the
 * "Score" key and credits GameManagerScript. Only the "Bbird" tag triggers the restart, and the
 * shot itself is not destroyed on that hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShotScript : MonoBehaviour
{

    private Rigidbody2D myRigidbody;
    private float dragonXposition;
    public int b;
    public int r;
    private bool isScoreAdded;
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Bbird"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
                
                SceneManager.LoadScene("Restart");
            

        }
            }
    // Use this for initialization
    void Start()
    {

        
        myRigidbody = gameObject.GetComponent<Rigidbody2D>();
 
         // The shot is removed after 9 seconds even if it never reaches x = -10.
         Destroy(gameObject, 9.0f);
        dragonXposition = GameObject.Find("Bbird").transform.position.x;
        isScoreAdded = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Unlike the saw, the mode preference is ignored, so other modes' scores never change this
        // speed.
        r = PlayerPrefs.GetInt("Score", 0);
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

        if (60 >= r && r > 50)
        {
            myRigidbody.velocity = new Vector2(-7.5f, 0);
        }
        if (r >= 60)
        {
            myRigidbody.velocity = new Vector2(-7.5f, 0);
        }
      

        // As in the saw, the bird's x is fixed at Start, and the flag limits scoring to one point
        // per shot.
        if (transform.position.x + 4f <= dragonXposition && !isScoreAdded)
        {

            AddScore();
            isScoreAdded = true;
        }





        if (transform.position.x <= -10)
        {

            Destroy(gameObject);
        }
    }

    void AddScore()
    {

        GameObject ui = GameObject.Find("GameManager");
        GameManagerScript uis = ui.GetComponent<GameManagerScript>();
        uis.GmAddScore();
    }
}
