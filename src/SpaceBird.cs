/*
 * Drives a bird whose gravity is inverted. While it is alive, holding the primary mouse button
 * pushes it downward and fires the flap animation every frame. It dies on hitting an object tagged
 * Obstacles or on drifting more than 5.3 units above or below the origin. Both paths write Blood =
 * 1 to PlayerPrefs, destroy the bird and load the Restart scene; the collision path does so after
 * a half-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpaceBird : MonoBehaviour
{
    float delay1 = 3.0f;
    float delay;
    private Rigidbody2D myRigidBody;
    private Animator myAnimator;
    private float jumpForce;
    public bool isAlive;
    public int b;
    public AudioSource aaaudioSource;
    

   
    private void Start()
    {
        isAlive = true;
        myRigidBody = gameObject.GetComponent<Rigidbody2D>();
        myAnimator = gameObject.GetComponent<Animator>();
        
        jumpForce = -7f;
        // Negative gravity makes the bird rise on its own, which is why jumpForce is negative:
        // each flap sets its velocity to 7 units per second downward.
        myRigidBody.gravityScale = -2f;


        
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
            // Clearing isAlive stops Update from reading input during the half-second delay.
            isAlive = false;
            b = 1;
           
            PlayerPrefs.SetInt("Blood", b);

            StartCoroutine(scene());
        }
    }




    private void CheckIfDragonVisibleOnScreen()
    {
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
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
        // timeScale is global and loading a scene does not reset it, so Restart opens paused
        // unless something there raises it.
        Time.timeScale = 0f;
        SceneManager.LoadScene("Restart");
    }

}
