/*
 * Drives a saw obstacle leftward at a speed picked each frame from the current mode's saved score.
 * It awards one point when it passes the bird and destroys itself past x = -10. Touching any of
 * the four bird tags sets the "Blood" preference to 1, destroys the saw and loads the "Restart"
 * scene. Start must cache the rigidbody, animator and bird position before Update uses them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SawScript : MonoBehaviour {

    private Rigidbody2D myRigidbody;
    private bool isScoreAdded;
    private Animator myAnimator;
    private float dragonXposition;
    public int b;
    public int r;
    public int a;
    public int mo;
    /// <summary>
    /// The four tag checks are separate ifs with identical bodies, so a hit from any bird variant
    /// ends the run the same way.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Bbird"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }
        if (col.gameObject.tag.Equals("BbirdT"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }
        if (col.gameObject.tag.Equals("BbirdS"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }
        if (col.gameObject.tag.Equals("BbirdH"))
        {
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }

    }
    // Use this for initialization
    void Start () {
        
        myAnimator = gameObject.GetComponent<Animator>();
        myAnimator.speed = 2.0f;
        myRigidbody = gameObject.GetComponent<Rigidbody2D>();
        // The bird is found by object name once, so scoring compares against its x at spawn time,
        // not its current x.
        dragonXposition = GameObject.Find("Bbird").transform.position.x;
        isScoreAdded = false;
	}
	
	// Update is called once per frame
	void Update () {
        // An unset "mode" reads as 0, so the "Score" key is used. A mode outside 0 to 3 leaves r
        // at its previous frame's value.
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

        // Speed rises by 1 for each band of ten points. For example, r = 25 falls in 21 to 30 and
        // gives -4.5. From 51 up the speed stays at -7.5. A negative r matches no band and leaves
        // the velocity unchanged.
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

        // For example, with the bird at x = -2, the point is added once the saw reaches x = -6.
        // The flag keeps later frames from adding again.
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

    /// <summary>
    /// Each mode scores through its manager on "GameManager"; HardScript is mode 3's GravityScript.
    /// </summary>
    void AddScore()
    {

        // Mode is read afresh here, and any value other than 0 to 3 adds no point.
        mo = PlayerPrefs.GetInt("mode");
        if (mo == 0)
        {
            GameObject ui = GameObject.Find("GameManager");
            GameManagerScript uis = ui.GetComponent<GameManagerScript>();
            uis.GmAddScore();
        }

        if (mo == 1)
        {
            GameObject ui = GameObject.Find("GameManager");
            NewBehaviourScript uis = ui.GetComponent<NewBehaviourScript>();
            uis.GmAddScore();
        }

        if (mo == 2)
        {
            GameObject ui = GameObject.Find("GameManager");
            GravityScript uis = ui.GetComponent<GravityScript>();
            uis.GmAddScore();
        }

        if (mo == 3)
        {
            GameObject ui = GameObject.Find("GameManager");
            GravityScript uis = ui.GetComponent<GravityScript>();
            uis.GmAddScore();
        }
    }
}
