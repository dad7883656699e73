/*
 * Copies the main camera's rotation onto this object every frame, so it always faces the same way
 * as the camera.
 */
using UnityEngine;

public class MatchCameraOrientationScript : MonoBehaviour 
{
	private Transform cameraTransform;
	private Transform cTransform;

	// Use this for initialization
	void Start() 
	{
	
	}


	void Awake() 
	{
		cTransform = transform;
		cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}
	

	void Update() 
	{
		cTransform.rotation = cameraTransform.rotation;
	}
}
