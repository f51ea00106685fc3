using UnityEngine;

public class SwingingEffect : MonoBehaviour
{
    [Header("Animation Curve")]
    public AnimationCurve animationCurve;
    public float speed;

    private Vector3 initialRotation;
    private Vector3 finalRotation;
    private float graphValue;


    private void Awake()
    {
        initialRotation = transform.localEulerAngles;
        // Only its z of 1 is used, so the z angle is curve value × speed, e.g. 0.5 × 40 = 20
        // degrees.
        finalRotation = Vector3.one;


        // Loop lets the curve repeat as Time.time grows past its last key.
        animationCurve.postWrapMode = WrapMode.Loop;
    }

    // Update is called once per frame
    void Update()
    {
        // graph value directly corresponds to current time in the curve

        graphValue = animationCurve.Evaluate(Time.time);

        // Multiply the rotation with graph value
        initialRotation.z = finalRotation.z * graphValue * speed;

        // Set it to rotation
        transform.localEulerAngles = initialRotation;
    }
}
