using UnityEngine;

/// <summary>
/// Spins its own transform about the view axis from arrow keys every frame, plus drag or tap input
/// chosen by GameStateScript.inputMode.
/// </summary>
public class CameraRotateScript : MonoBehaviour {

	public enum InputMode {Drag, Tap};

	//Refs
	Transform cTransform;

	//Touch
	Vector3 currentVector;
	Vector3 previousVector;

	/// <summary>
	/// Screen centre in pixels; drag and tap input are measured relative to it.
	/// </summary>
	Vector3 screenOffset;
	bool isNewAngle;

	void Start () {
		cTransform = transform;

		screenOffset = new Vector3(Screen.width/2f, Screen.height/2f, 0);

		currentVector = Vector3.up;
		previousVector = currentVector;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			// 270 degrees per second, scaled by frame time so the spin rate does not depend on
			// frame rate.
			cTransform.Rotate(Vector3.forward, -270f*Time.deltaTime);
		}
		else if(Input.GetKey(KeyCode.RightArrow))
		{
			cTransform.Rotate(Vector3.forward, 270f*Time.deltaTime);
		}

		switch(GameStateScript.inputMode)
		{
		case InputMode.Drag:
			if (Input.GetMouseButtonDown(0)) { //touch down
				// The first held frame after a press seeds previousVector, so a new drag never
				// rotates by the gap between the old and new touch angles.
				isNewAngle = true;
			}
			else if(Input.GetMouseButtonUp(0)) { //touch up
				isNewAngle = false;
			}
			else if (Input.GetMouseButton(0)) { //hold touch
				switch(Screen.orientation)
				{
				case ScreenOrientation.Portrait: //device rotation handled here to steady rotation jitter
					// Unit direction from screen centre to the finger; only its angle around the
					// centre is used.
					currentVector = (Input.mousePosition - screenOffset).normalized;
					break;
				case ScreenOrientation.PortraitUpsideDown: //device rotation handled here to steady rotation jitter
					currentVector = (Input.mousePosition - screenOffset).normalized;
					break;
				case ScreenOrientation.LandscapeLeft: //device rotation handled here to steady rotation jitter
					// Landscape swaps the centre's x and y because width and height were captured
					// at Start.
					currentVector = (Input.mousePosition - new Vector3(screenOffset.y, screenOffset.x, screenOffset.z)).normalized;
					break;
				case ScreenOrientation.LandscapeRight: //device rotation handled here to steady rotation jitter
					currentVector = (Input.mousePosition - new Vector3(screenOffset.y, screenOffset.x, screenOffset.z)).normalized;
					break;
				}

				if(isNewAngle) //reset angle
				{
					previousVector = currentVector;
					isNewAngle = false;
				}

				// A jump over 30 degrees in one frame is absorbed without rotating, e.g. a finger
				// lifted and set down elsewhere.
				if(Vector3.Angle(previousVector, currentVector) > 30 ) //control jitter
				{
					previousVector = currentVector;
				}
				else if (Vector3.Angle(previousVector, currentVector) > 10 ) //adjust current vector towards previous vector
				{
					//find direction to adjust current vector towards previous vector
					if(Vector3.Cross(previousVector, currentVector).z < 0)
					{
						// Between 10 and 30 degrees the step is clamped to exactly 10 degrees in
						// the same direction, capping rotation at 10 degrees per frame.
						currentVector = Quaternion.AngleAxis(-10, Vector3.forward) * previousVector;
					}
					else
					{
						currentVector = Quaternion.AngleAxis(10, Vector3.forward) * previousVector;
					}
				}

				//rotate object based on direction and angle amount between previous vector and current vector
				if(Vector3.Cross(previousVector, currentVector).z < 0)
				{
					// The cross product's z sign gives the turn direction, since Vector3.Angle is
					// always non-negative.
					cTransform.Rotate(Vector3.forward, Vector3.Angle(previousVector, currentVector));
				}
				else
				{
					cTransform.Rotate(Vector3.forward, -Vector3.Angle(previousVector, currentVector));
				}
				
				previousVector = currentVector; //update previous vector
			}
			break;
		case InputMode.Tap:
			if (Input.GetMouseButton(0)) {
				switch(Screen.orientation)
				{
				case ScreenOrientation.Portrait: 
					// Tapping the right half of the screen spins one way, the left half the other,
					// at the same 270 degrees per second as the keys.
					if(Input.mousePosition.x - screenOffset.x > 0)
					{
						cTransform.Rotate(Vector3.forward, 270*Time.deltaTime);
					}
					else
					{
						cTransform.Rotate(Vector3.forward, -270*Time.deltaTime);
					}
					break;
				case ScreenOrientation.LandscapeRight: 
					// Landscape compares x against the swapped centre value, screenOffset.y.
					if(Input.mousePosition.x - screenOffset.y > 0) //up
					{
						cTransform.Rotate(Vector3.forward, 270*Time.deltaTime);
					}
					else
					{
						cTransform.Rotate(Vector3.forward, -270*Time.deltaTime);
					}
					break;
				case ScreenOrientation.PortraitUpsideDown: 
					if(Input.mousePosition.x - screenOffset.x > 0)
					{
						cTransform.Rotate(Vector3.forward, 270*Time.deltaTime);
					}
					else
					{
						cTransform.Rotate(Vector3.forward, -270*Time.deltaTime);
					}
					break;
				case ScreenOrientation.LandscapeLeft: 
					if(Input.mousePosition.x - screenOffset.y > 0) //up
					{
						cTransform.Rotate(Vector3.forward, 270*Time.deltaTime);
					}
					else
					{
						cTransform.Rotate(Vector3.forward, -270*Time.deltaTime);
					}
					break;
				}
			}
			break;
		}
	}
}
