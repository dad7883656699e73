/*
 * Each physics step, stretches and turns the object to follow its Rigidbody velocity. Speed is
 * capped at maxSpeedMagnitude, turned into a ratio and scaled by squishModifier. Above 0.05, the
 * object turns so its local down faces the motion and its y scale grows by that ratio; at lower
 * values it snaps back to the scale and rotation recorded in Start.
 */
using UnityEngine;

public class SquishyScript : MonoBehaviour
{
	//this class stretches the object along its direction of travel based on its speed
    private Rigidbody cRigidBody;
    private Vector3 baseScale;
    private Quaternion baseOrientation;
    private Transform cTransform;
    private Vector3 normalizedDirectionVector;

    private float currentSpeed;
    public float maxSpeedMagnitude;

    public float squishModifier;

    void Start()
    {
        baseScale = cTransform.localScale;
        baseOrientation = cTransform.rotation;
    }

    void Awake()
    {
        cTransform = transform;
        cRigidBody = rigidbody;
    }

    void FixedUpdate()
    {
        currentSpeed = cRigidBody.velocity.magnitude;
        normalizedDirectionVector = cRigidBody.velocity.normalized;

        if (currentSpeed > maxSpeedMagnitude)
        {
            currentSpeed = maxSpeedMagnitude;
        }

        // Example: with maxSpeedMagnitude 10, a speed of 15 is capped to 10, giving a ratio of 1;
        // a squishModifier of 0.3 then makes it 0.3, so the y scale becomes the base plus 0.3.
        float speedRatio = currentSpeed / maxSpeedMagnitude;

        speedRatio *= squishModifier;
        
        if (speedRatio > 0.05f)
        {
            if ((Vector3.Cross(cTransform.TransformDirection(Vector3.down), normalizedDirectionVector)).z < 0)
            {
                cTransform.Rotate(Vector3.forward, (-1) * (Vector3.Angle(cTransform.TransformDirection(Vector3.down), normalizedDirectionVector)));
            }
            else
            {
                cTransform.Rotate(Vector3.forward, (Vector3.Angle(cTransform.TransformDirection(Vector3.down), normalizedDirectionVector)));
            }
            cTransform.localScale = new Vector3(baseScale.x, baseScale.y + speedRatio, baseScale.z);
        }
        else
        {
            cTransform.localScale = baseScale;
            cTransform.rotation = baseOrientation;
        }
    }
}
