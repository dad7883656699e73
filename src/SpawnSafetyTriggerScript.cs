/*
 * Counts how many Platform or DeathObject colliders currently overlap this trigger, so IsColliding
 * reports whether the spot is occupied.
 */
using UnityEngine;

public class SpawnSafetyTriggerScript : MonoBehaviour
{
	//this class prohibits obstacles from spawning within the boundaries of other collided objects

    private int currentCollisionCount;

    void Start()
    {
        currentCollisionCount = 0;
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider _collider)
    {
        if (_collider.tag == "Platform" || _collider.tag == "DeathObject")
        {
            // Enter and exit each change the count by one, so with two overlapping platforms the
            // spot stays blocked until both have left.
            currentCollisionCount++;
        }
    }

    void OnTriggerExit(Collider _collider)
    {
        if (_collider.tag == "Platform" || _collider.tag == "DeathObject")
        {
            currentCollisionCount--;
        }
    }

    public bool IsColliding()
    {
        return currentCollisionCount > 0;
    }
}
