using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Player bird: flaps while the screen is held and ends the run on hitting an obstacle or leaving
/// the screen.
/// </summary>
public class HardBird : MonoBehaviour
{

    private float delay;
    private Rigidbody2D myRigidBody;
    private Animator myAnimator;
    private float jumpForce;
    public bool isAlive;
    public int b;

    public AudioSource aaaudioSource;
    private float delay1 = 3f;
    // Use this for initialization
    void Start()
    {
        isAlive = true;
        myRigidBody = gameObject.GetComponent<Rigidbody2D>();
        myAnimator = gameObject.GetComponent<Animator>();
        jumpForce = 10f;
        myRigidBody.gravityScale = 5f;
        
    }

    // Update is called once per frame
    public void Update()
    {
        if (isAlive)
        {
            if (Input.GetMouseButton(0)) //Checks if we're touching the screen and calls the Flap function
            {
                Flap();
            }
            CheckIfDragonVisibleOnScreen();
        }

    }

    public void Flap()
    {
        // Velocity is set, not added, so each flap gives the same upward speed however fast the
        // bird was falling. Holding the tap repeats this every frame.
        myRigidBody.velocity = new Vector2(0, jumpForce);
        myAnimator.SetTrigger("NbFlap");

    }

    private void OnCollisionEnter2D(Collision2D target)
    {
        // Only objects tagged "Obstacles" kill the bird.
        if (target.gameObject.tag == "Obstacles")
        {
            isAlive = false;
            b = 1;
            // GravityScript reads this flag to show the blood effect and load Restart.
            PlayerPrefs.SetInt("Blood", b);
            StartCoroutine(scene());
        }
    }


    private void CheckIfDragonVisibleOnScreen() //if dragon is no longer visible on screen, end the game and go to the restart screen
    {
        // Beyond 5.3 units above or below the centre, the bird counts as off screen.
        if (Mathf.Abs(gameObject.transform.position.y) > 5.3f)
        {
            isAlive = false;
            b = 1; 
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");
        }
    }
    /// <summary>
    /// Waits 0.5 seconds of scaled time, then freezes the game and loads Restart.
    /// </summary>
    IEnumerator scene()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
        Time.timeScale = 0f;
        SceneManager.LoadScene("Restart");
    }
}
