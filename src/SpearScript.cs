/*
 * Moves an obstacle leftward at a speed that steps up with the saved Score. It awards one point
 * once it has passed the object named Bbird and removes itself when it is off-screen. Touching a
 * collider tagged Bbird sets Blood to 1 and loads Restart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpearScript : MonoBehaviour
{
    private Rigidbody2D myRigidbody;
    private bool isScoreAdded;
    private float dragonXposition;
    public int b;
    public int r;



    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Bbird"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }
    }

    private void Start()
    {
        myRigidbody = gameObject.GetComponent<Rigidbody2D>();
        // The bird's x is read once, at spawn. If no object is named Bbird, Find returns null and
        // this line throws.
        dragonXposition = GameObject.Find("Bbird").transform.position.x;
        isScoreAdded = false;
    }

    private void Update()
    {
        r = PlayerPrefs.GetInt("Score", 0);
        // Each 10-point band adds 1 unit per second. For example, a score of 25 falls in the 20–30
        // band and moves at 4.5. A negative score matches no band and leaves the velocity
        // unchanged.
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

        // Scores once the spear is 4 units left of the bird. With the bird at x = -2, that happens
        // when the spear reaches -6. isScoreAdded keeps it to a single point.
        if (transform.position.x + 4f <= dragonXposition && !isScoreAdded)
        {

            AddScore();
            isScoreAdded = true;
           
        }


       

        if (transform.position.x <= -10f)
        {
            Destroy(gameObject);
        }
    }


    void AddScore()
    {
        GameObject gmObject = GameObject.Find("GameManager");
        GameManagerScript gmScript = gmObject.GetComponent<GameManagerScript>();

        gmScript.GmAddScore();
    }

}
