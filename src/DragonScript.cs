/*
 * Runs a player dragon: while it is alive, holding the left mouse button makes it flap each frame.
 * Hitting an obstacle or leaving the screen marks it dead, stores 1 under "Blood" in PlayerPrefs
 * and loads the Restart scene; on a collision this happens after a 0.25 s delay that also freezes
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragonScript: MonoBehaviour
{
    private float delay;
    public Rigidbody2D[] rr;
    Rigidbody2D myRigidBody;                 //private variables, other components
    private Animator myAnimator;             //access using GetComponent
    public bool isAlive;
    float delay1 =3f;
    private float jumpForce;//private variables
    public int b;
    public AudioSource aaaudioSource;
    // Use this for initialization
    void Start()
    {
        isAlive = true;
        myRigidBody = gameObject.GetComponent<Rigidbody2D>();
        myAnimator = gameObject.GetComponent<Animator>();//obtaining the component and saving it to the myanimator variable
        aaaudioSource = gameObject.GetComponent<AudioSource>();
        jumpForce = 10f;
        myRigidBody.gravityScale = 5f;
    }

    // Update is called once per frame
    public void Update()
    {
        if (isAlive)
        {
            if (Input.GetMouseButton(0))
            { Flap(); }
            CheckIfDragonVisibleOnScreen();
        }
    }

    public void Flap()
    {
        // Sets the velocity rather than adding to it, so every flap gives the same upward speed of
        // 10 however fast it was falling.
        myRigidBody.velocity = new Vector2(0, jumpForce);
        myAnimator.SetTrigger("NbFlap");
    }

    void OnCollisionEnter2D(Collision2D target)
    {
        if (target.gameObject.tag == "Obstacles")
        {
            // Cleared first so Update stops flapping and bounds checks during the delay.
            isAlive = false;
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            StartCoroutine(scene());
        }

    }
    private void CheckIfDragonVisibleOnScreen()
    {
        // Both directions count, e.g. y = -5.4 gives 5.4 > 5.3.
        if (Mathf.Abs(this.gameObject.transform.position.y) > 5.3f)
        {
            isAlive = false;
            b = 1;
            PlayerPrefs.SetInt("Blood", b);
            Destroy(gameObject);
            SceneManager.LoadScene("Restart");

        }
    }
    IEnumerator scene()
    {

        yield return new WaitForSeconds(0.25f);

        Destroy(gameObject);
        // timeScale is global, so it stays 0 in the loaded scene unless reset.
        Time.timeScale = 0;  //stop the game
        SceneManager.LoadScene("Restart");
    }
}
