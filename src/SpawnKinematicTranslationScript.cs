using UnityEngine;

/// <summary>
/// Moves the object from start to destination over translationPeriod seconds, or back when
/// reversed, then turns itself off.
/// </summary>
public class SpawnKinematicTranslationScript : MonoBehaviour
{
	//this class moves an object along a path from the start point to the destination, or back again when started in reverse
    public Vector3 destination;
    public Vector3 start;
    public float translationPeriod;
    private float translationTimer;

    private Transform cTransform;

    public bool reverseSequence = false;
     
    void Start()
    {
        cTransform = transform;
        // Snaps to start on Start, even when reverseSequence was already set, so a reversed run
        // first jumps to start before moving from destination.
        transform.position = start;
        translationTimer = translationPeriod;
    }

    void Update()
    {
        translationTimer -= Time.deltaTime;

        if (translationTimer > 0)
        {
            if (reverseSequence == false)
            {
                // The fraction grows from 0 to 1 as the timer counts down. Example: period 2,
                // timer 0.5 gives 0.75 of the way.
                transform.position = Vector3.Lerp(start, destination, 1f - translationTimer / translationPeriod);
            }
            else
            {
                transform.position = Vector3.Lerp(destination, start, 1f - translationTimer / translationPeriod);
            }
        }
        else
        {
            if (reverseSequence == false)
            {
                // Snaps exactly to the end point, since the last Lerp frame usually stops short of
                // it.
                transform.position = destination;
            }
            else
            {
                transform.position = start;
            }

            //disables this script once the path has been traveled
            enabled = false;

            //activates the shakescript if available
            if (GetComponent<ShakeScript>() != null)
            {
                GetComponent<ShakeScript>().Activate();
            }

        }
           
    }

    public void StartInReverse()
    {
        reverseSequence = true;
        // Restarts the timer and re-enables Update so the reverse run plays in full, even if the
        // forward run was unfinished.
        translationTimer = translationPeriod;
        enabled = true;

        if (GetComponent<ShakeScript>() != null)
        {
            GetComponent<ShakeScript>().Deactivate();
        }
    }
     
}
