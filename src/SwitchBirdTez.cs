/*
 * Controls a bird drawn from thirteen selectable avatar objects. Start reads the saved choice,
 * takes that avatar's Rigidbody2D and Animator, shows it through SwitchAvatar and pauses time.
 * Flap alternates upward and downward pushes. Update keeps firing the flap animation until Blood
 * reads 1 and watches the avatar's height. Hitting an Obstacles-tagged object or leaving the ±5.3
 * band stores Blood = 1 and loads Restart. Flap, the top trigger and the bounds check all act on
 * the selected avatar's body, not on this object's transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwitchBirdTez : MonoBehaviour
{
    private float delay;
    private int check;
    private Rigidbody2D myRigidBody;
    private Animator myAnimator;
    private float jumpForce;
    public bool isAlive;
    public int b;
    public int a;
    public int bn;
    public int c = 2;
    public int x;
    public float dirx;
    public bool bl = true;
    private float dragonXposition;
    float delay1 = 3.0f;


    public GameObject avatar1;
    public GameObject avatar2;
    public GameObject avatar3;
    public GameObject avatar4;
    public GameObject avatar5;
    public GameObject avatar6;
    public GameObject avatar7;
    public GameObject avatar8;
    public GameObject avatar9;
    public GameObject avatar10;
    public GameObject avatar11;
    public GameObject avatar12;
    public GameObject avatar13;
    public GameObject avatar14;

    private int whichAvatarIsOn = 1;


    void Start()
    {
        // A default of 0 when nothing is saved selects avatar1, subject to the lock check below.
        whichAvatarIsOn = PlayerPrefs.GetInt("BlackBirdOpt", 0);
        x = whichAvatarIsOn;

        
            // When lock3 is 0 (also its default) and the saved option is 0, avatar4 is used
            // instead, so a fresh install starts on avatar4. x keeps the raw saved value for this
            // test.
            if (PlayerPrefs.GetInt("lock3", 0) == 0 && x == 0)
            {
                whichAvatarIsOn = 3;


            }
        
        
         isAlive = true;

        // Cases 0–12 map to avatar1–avatar13. Any other value matches no case, leaving myRigidBody
        // and myAnimator null, and the SetTrigger call below then throws.
        switch (whichAvatarIsOn)

        {

            case 0:
                myRigidBody = avatar1.GetComponent<Rigidbody2D>();
                myAnimator = avatar1.GetComponent<Animator>();
                break;
            case 1:
                myRigidBody = avatar2.GetComponent<Rigidbody2D>();
                myAnimator = avatar2.GetComponent<Animator>();
                break;
            case 2:
                myRigidBody = avatar3.GetComponent<Rigidbody2D>();
                myAnimator = avatar3.GetComponent<Animator>();
                break;
            case 3:
                myRigidBody = avatar4.GetComponent<Rigidbody2D>();
                myAnimator = avatar4.GetComponent<Animator>();
                break;
            case 4:
                myRigidBody = avatar5.GetComponent<Rigidbody2D>();
                myAnimator = avatar5.GetComponent<Animator>();
                break;
            case 5:
                myRigidBody = avatar6.GetComponent<Rigidbody2D>();
                myAnimator = avatar6.GetComponent<Animator>();
                break;
            case 6:
                myRigidBody = avatar7.GetComponent<Rigidbody2D>();
                myAnimator = avatar7.GetComponent<Animator>();
                break;
            case 7:
                myRigidBody = avatar8.GetComponent<Rigidbody2D>();
                myAnimator = avatar8.GetComponent<Animator>();
                break;
            case 8:
                myRigidBody = avatar9.GetComponent<Rigidbody2D>();
                myAnimator = avatar9.GetComponent<Animator>();
                break;
            case 9:
                myRigidBody = avatar10.GetComponent<Rigidbody2D>();
                myAnimator = avatar10.GetComponent<Animator>();
                break;
            case 10:
                myRigidBody = avatar11.GetComponent<Rigidbody2D>();
                myAnimator = avatar11.GetComponent<Animator>();
                break;
            case 11:
                myRigidBody = avatar12.GetComponent<Rigidbody2D>();
                myAnimator = avatar12.GetComponent<Animator>();
                break;
            case 12:
                myRigidBody = avatar13.GetComponent<Rigidbody2D>();
                myAnimator = avatar13.GetComponent<Animator>();
                break;
        }


        myAnimator.SetTrigger("NbFlap");



        a = 0;
        jumpForce = 10f;
        c = 2;
        // Resetting bn to 0 makes the first Flap an upward push.
        bn = 0;
        bl = true;
        // This must run after whichAvatarIsOn is final, so it shows the same avatar whose body was
        // captured above.
        SwitchAvatar();
        // With timeScale at 0, physics stops and Time.deltaTime is 0. Until timeScale is raised
        // again, Flap adds zero force and the wait in scene never finishes.
        Time.timeScale = 0.0f;


    }

    private void Update()
    {
        
        // b serves as the default when Blood has never been saved, and it is 0 until a death sets
        // it. Blood persists across scenes and runs, so a 1 written at an earlier death remains
        // until other code overwrites it.
        check =PlayerPrefs.GetInt("Blood", b);


        // The flap trigger is set again every frame until Blood reads 1.
        if (check !=1)
        {
            myAnimator.SetTrigger("NbFlap");
        }


        // This runs regardless of isAlive, so leaving the band during the post-collision wait
        // loads Restart at once.
        CheckIfDragonVisibleOnScreen();
    }


    public void SwitchAvatar()

    {

        // Cases 0–6 switch one of avatar1–avatar7 on and the other six off. Cases 7–12 switch
        // avatar1–avatar7 off here and their own avatar on below.
        if (whichAvatarIsOn > 6)
        {
            foreach (GameObject avatar in new[] { avatar1, avatar2, avatar3, avatar4, avatar5, avatar6, avatar7 })
            {
                avatar.SetActive(false);
            }
        }
        // No case ever hides avatar8–avatar13, so apart from the chosen one they keep whatever
        // active state the scene gave them.
        switch (whichAvatarIsOn)

        {
            case 0: avatar1.gameObject.SetActive(true);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(false);
                break;
            case 1:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(true);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(false);
                break;
            case 2:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(true);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(false);
                break;
            case 3:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(true);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(false);
                break;
            case 4:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(true);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(false);
                break;
            case 5:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(true);
                avatar7.gameObject.SetActive(false);
                break;
            case 6:
                avatar1.gameObject.SetActive(false);
                avatar2.gameObject.SetActive(false);
                avatar3.gameObject.SetActive(false);
                avatar4.gameObject.SetActive(false);
                avatar5.gameObject.SetActive(false);
                avatar6.gameObject.SetActive(false);
                avatar7.gameObject.SetActive(true);
                break;
            case 7:
                avatar8.gameObject.SetActive(true);

                break;
            case 8:
                avatar9.gameObject.SetActive(true);

                break;
            case 9:
                avatar10.gameObject.SetActive(true);

                break;
            case 10:
                avatar11.gameObject.SetActive(true);

                break;
            case 11:
                avatar12.gameObject.SetActive(true);

                break;
            case 12:
                avatar13.gameObject.SetActive(true);

                break;
        }
    }





    public void Flap()
    {
        // A dead bird ignores Flap, so no force is applied after a collision or a bounds exit.
        if (isAlive)
        {

            // bn is incremented before the test, so the 1st call (bn = 1) pushes up and the 2nd
            // (bn = 2) pushes down. The force scales with frame time: a 0.016-second frame gives
            // 1200000 × 0.016 = 19200.
            bn++;
            if (bn % 2 == 1)
            {
                myRigidBody.AddForce(new Vector2(0f, 1200000f * Time.deltaTime));

            }
            else
            {
                myRigidBody.AddForce(new Vector2(0f, -1200000f * Time.deltaTime));

            }
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Zeroing velocity stops the avatar at the top trigger, but later Flap forces still move
        // it.
        if (col.gameObject.tag.Equals("top"))
        {
            myRigidBody.velocity = new Vector2(0, 0);
        }

    }

    void OnCollisionEnter2D(Collision2D target)
    {
        // isAlive is cleared first, so Flap does nothing during the half-second wait in scene.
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
        // This checks the selected avatar's height, not this object's, against the same 5.3 limit
        // SpaceBird uses.
        if (Mathf.Abs(myRigidBody.transform.position.y) > 5.3f)
        {
            isAlive = false;
            b = 1;
            PlayerPrefs.SetInt("Blood", b);

            // Destroy takes effect at the end of the frame, so the scene load below still runs.
            Destroy(gameObject);

            SceneManager.LoadScene("Restart");
        }
    }


    /// <summary>
    /// Waits half a second of scaled time before removing this object, pausing time and loading
    /// Restart. The pause carries into the loaded scene because timeScale is global.
    /// </summary>
    IEnumerator scene()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
         Time.timeScale = 0f;
        SceneManager.LoadScene("Restart");
    }
    
}
