using UnityEngine;

// This class is used to watch the ball's movement to calculate it's velocity and get its total platform hits
public class BallStatisticsWatcherScript : MonoBehaviour {
	/// <summary>
	/// Cached in Start, but Update reads rigidbody directly.
	/// </summary>
	private Rigidbody cRigidBody;	// Cached Rigidbody
	
	// Use this for initialization
	void Start () {
		cRigidBody = rigidbody;
	}
	
	// Update is called once per frame
	void Update () {
		// Records the highest speed ever seen, spawn resets included.
		if(rigidbody.velocity.magnitude > GameStateScript.maxVelocity)
			GameStateScript.maxVelocity = rigidbody.velocity.magnitude;
	}
	
	// Summary: This method watches for the ball to collide with a platform, if so the impact is increased by 1
	//
	// RValue - _collision - Check to see if this collider is a platform or a static platform
	// RValue - GameStateScript.totalPlatformContacts - +1 if the collision with another collider is a platform or static platform
	void OnCollisionEnter (Collision _collision) {
		// A platform hit counts in both the collision and trigger paths, so one contact that fires
		// both callbacks counts twice.
		if(_collision.collider.tag == "Platform" || _collision.collider.tag == "StaticPlatform")
			GameStateScript.totalPlatformContacts++;
	}
	
	// Summary: This method watches for the ball to be trigger collided with a platform, if so the impact is increased
	// by 1
	//
	// RValue - _collision - Check to see if this trigger collider is a platform or a static platform
	// RValue - GameStateScript.totalPlatformContacts - +1 if the trigger collision with another collider is a platform or
	// static platform
	void OnTriggerEnter(Collider _collider) {
		if(_collider.tag == "Platform" || _collider.tag == "StaticPlatform")
			GameStateScript.totalPlatformContacts++;
	}
}
