/*
 * Controls the player bird in a one-button flight game: while the mouse button is held it flaps,
 * and it dies when it hits an Obstacles-tagged collider or leaves the screen vertically. Either
 * death writes Blood = 1 to PlayerPrefs and ends in the Restart scene.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class CircleScript : MonoBehaviour
{

    private float delay1 = 3;
    float delay;


    public Rigidbody2D[] rr;

    private Rigidbody2D myRigidBody;
    private Animator myAnimator;
    private float jumpForce;
    public bool isAlive;
    public int b;
    public AudioSource aaaudioSource;

    void Start()
    {
        isAlive = true;
        myRigidBody = gameObject.GetComponent<Rigidbody2D>();
        myAnimator = gameObject.GetComponent<Animator>();
        aaaudioSource =  gameObject.GetComponent<AudioSource>();
        jumpForce = 10f;
        // Gravity 5 pulls the bird down between flaps; holding the button sets the upward speed to
        // 10 every frame, so the bird rises at a steady rate.
        myRigidBody.gravityScale = 5;
    }

    public void Update()
    {
        if (isAlive)
        {
            if (Input.GetMouseButton(0))
            {
                Flap();
            }
            CheckIfDragonVisibleOnScreen();
        }
    }

    public void Flap()
    {
        myRigidBody.velocity = new Vector2(0, jumpForce);
        myAnimator.SetTrigger("NbFlap");
    }

    void OnCollisionEnter2D(Collision2D target)
    {
        if (target.gameObject.tag == "Obstacles")
        {
            
            isAlive = false;
            b = 1;
            PlayerPrefs.SetInt("Blood", b);

            StartCoroutine(scene());
            
        }
    }

    private void CheckIfDragonVisibleOnScreen()
    {
        // Beyond 5.3 units above or below the origin the scene changes at once, without the
        // collision delay.
        if (Mathf.Abs(gameObject.transform.position.y) > 5.3f)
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
        // The bird stays for 0.25 s after the hit. timeScale is zeroed only after the wait,
        // because WaitForSeconds counts scaled time and would not finish at 0.
        yield return new WaitForSeconds(0.25f);
        Destroy(gameObject);
        Time.timeScale = 0;
        SceneManager.LoadScene("Restart");
    }

}
