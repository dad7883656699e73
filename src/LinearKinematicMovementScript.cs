/*
 * Each physics step, moves the object along direction scaled by speedModifier and the step's time.
 */
using UnityEngine;

public class LinearKinematicMovementScript : MonoBehaviour {
	public Vector3 direction;
	public float speedModifier;
	Transform cTransform;

	// Use this for initialization
	void Start () {
		cTransform = transform;
	}
	
	void FixedUpdate () {
		cTransform.Translate(direction*speedModifier*Time.deltaTime);
	}
}
