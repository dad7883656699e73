using UnityEngine;

// This class is used to drag the ball down towards the camera
public class CameraGravityScript : MonoBehaviour {
	
	/// <summary>
	/// Scaled once in Start; Low halves it and High multiplies it by 1.5.
	/// </summary>
	public float gravityConstant;
	private Rigidbody cRigidBody;
	private Transform cameraTransform;
	
	// Use this for initialization
	void Start () {
		// Cache Data
		cRigidBody = rigidbody;
		cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
		
		// Scale gravity according to option
		float gravityModifier = 1.0f;
		switch(GameStateScript.gravityIntensityModifier)
		{
		case GameStateScript.GravityIntensityModifier.Low:
				gravityModifier = 0.5f;
				break;
				
		case GameStateScript.GravityIntensityModifier.Medium:
				gravityModifier = 1.0f;
				break;
				
		case GameStateScript.GravityIntensityModifier.High:
				gravityModifier = 1.5f;
				break;
		}
		gravityConstant *= gravityModifier;
	}
	
	// Fixed updates are called every frame after the gameplay has applied all forces as well
	void FixedUpdate() {
		// Apply upward force to the current position
		cRigidBody.AddForce(cameraTransform.rotation * Vector3.down * gravityConstant);
	}
}
