/*
 * Freezes time when the scene starts and, on the first held tap, restores normal time and destroys
 * its own object.
 */
using UnityEngine;

public class GroundScript : MonoBehaviour {

    public Transform Ground;

    private void Start()
    {
        Time.timeScale = 0f;
    }

    // Update is called once per frame
    void Update () {

        if (Input.GetMouseButton(0))
        {
            Time.timeScale = 1f;            
            Destroy(gameObject);
        }


    }
}
