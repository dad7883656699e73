/*
 * Makes a particle system follow the pointer while the primary mouse button or touch is held.
 * Emission is switched on when the button goes down and off when it is released. The pointer
 * position is projected into the world at a depth that depends on the screen orientation, and the
 * particle colour shifts from blue to red as the pointer moves left to right.
 */
using UnityEngine;

public class ScreenTouchPositionScript : MonoBehaviour 
{
	//Private members
	private Transform cTransform;
	Vector3 worldSpacePosition;
	private Transform cameraTransform;

	private Camera cCamera;

	/// <summary>
	/// Mirrors the emission state so the particle system is only toggled when the button state
	/// changes.
	/// </summary>
	private bool isActivelyEmitting;

	private ParticleSystem pSystem;


	public ScreenTouchPositionScript()
	{
	
	}

	void Start() 
	{
		isActivelyEmitting = false;
	}

	void Awake() 
	{
		cTransform = transform;
		pSystem = particleSystem;
		// Starts with no emission, so nothing shows until the first press.
		pSystem.enableEmission = false;
		GameObject _mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		cCamera = _mainCamera.camera;
		cameraTransform = _mainCamera.transform;
	}
	

	void Update() 
	{
		if (Input.GetMouseButton(0))
		{
			if (isActivelyEmitting == false)
			{
				isActivelyEmitting = true;
				pSystem.enableEmission = true;
			}
		}
		else
		{
			if (isActivelyEmitting == true)
			{
				isActivelyEmitting = false;
				pSystem.enableEmission = false;
			}
		}
		
		if (isActivelyEmitting == true)
		{

			float _endVectorTranslation = 0f;
			// Orientations not listed keep a depth offset of 0.
			switch(Screen.orientation)
			{
				case ScreenOrientation.PortraitUpsideDown:
				case ScreenOrientation.Portrait:
					_endVectorTranslation = 56f;
					break;
				case ScreenOrientation.LandscapeLeft:
				case ScreenOrientation.LandscapeRight:
					 _endVectorTranslation = 36f;
					break;
			}

			// The z passed is the camera's world z plus the offset. ScreenToWorldPoint reads it as
			// a distance in front of the camera.
			worldSpacePosition = cCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, cameraTransform.position.z + _endVectorTranslation));
			cTransform.position = worldSpacePosition;
			// The pointer's x divided by the screen width sets the blend. At the left edge the
			// colour is blue, at mid-screen it is an even mix, and at the right edge it is red.
			pSystem.startColor = Color.Lerp(Color.blue, Color.red, Input.mousePosition.x / Screen.width);
		}
	}
}
