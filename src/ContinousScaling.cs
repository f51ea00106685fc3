/*
 * Pulses the object's size by scaling a fixed (2, 2, 2) vector by an animation curve sampled at
 * the game time.
 */
using UnityEngine;

//----------------------------------------------
// Continously Scales the Object
//----------------------------------------------
public class ContinousScaling : MonoBehaviour
{

    //----------------------------------------------
    // Variables
    //----------------------------------------------
    [Header("Animation Curve")]
    public AnimationCurve animationCurve;
    private Vector3 initialScale;
    private Vector3 finalScale;
    float graphValue;


    //----------------------------------------------
    // Initilization
    //----------------------------------------------
    void Awake()
    {

        // Just some cached value
        initialScale = transform.localScale;


        // The result ignores the object's own starting scale: a curve value of 0.5 gives (1, 1,
        // 1).
        finalScale = Vector3.one * 2;



        // PingPong plays the curve back and forth past its last key, so the pulse repeats instead
        // of holding the final value.
        animationCurve.postWrapMode = WrapMode.PingPong;

    }


    //----------------------------------------------
    // Per-Frame Logic
    //----------------------------------------------
    void Update()
    {
        graphValue = animationCurve.Evaluate(Time.time);
        transform.localScale = finalScale * graphValue;
    }
}
