using UnityEngine;

// Used to both pause the game and display buttons to load the scene back to main menu
public class BackToMenuInputScript : MonoBehaviour {
	/// <summary>
	/// Starts false, and TogglePause flips it together with timeScale, the camera script and the
	/// light, so all four stay in step.
	/// </summary>
	private bool isPaused;					// Flag for whether level is currently paused or not
	public CameraRotateScript cameraRotateScript;	// Reference to the CameraRotationScript for pausing its activity
	public GameObject globalLightObject;	// Reference to the object housing the global light
	private Light globalLight;				// Reference to the global light object for pausing lighting effects
	public GUIStyle buttonStyle;			// Reference to the GUI style for a button
	private LevelControllerScript levelControllerScript;// Reference to the level controller script for pausing the music
	private SoundBankScript soundBankScript;// Reference to a sound bank for controller sound effects
	
	/// <summary>
	/// Label shown on the input button; it stays null if inputMode is neither Drag nor Tap, and the
	/// button then reads "Input - ".
	/// </summary>
	private string inputType;				// The current selected input type for the UI
	
	// Our pause system is: has the user pressed the back key, then Time.timeScale = 0
	
	// Use this for initialization
	void Start () {
		isPaused = false;
		// Runs after Awake, so the cached references are ready, but the label is set only once
		// here and kept in step later by the button handlers.
		switch (GameStateScript.inputMode)
		{
		case CameraRotateScript.InputMode.Drag:		inputType = "drag";	break;
		case CameraRotateScript.InputMode.Tap:		inputType = "tap";	break;
		default:																		break;
		}
	}
	
	// Once all of the objects are awake, have cache their data
	void Awake () {
		// Awake runs before any Start, so these caches exist before Start or the first OnGUI; a
		// missing LevelController tag throws here.
		globalLight = globalLightObject.light;
		GameObject levelController = GameObject.FindGameObjectWithTag("LevelController");
		levelControllerScript = levelController.GetComponent<LevelControllerScript>();
		soundBankScript = levelController.GetComponent<SoundBankScript>();
	}

	// Update is called once per frame
	void Update () {
		// Escape is the Android back key, so back both pauses and resumes. Update still runs while
		// timeScale is 0, which is why resume still works.
		if(Input.GetKeyDown(KeyCode.Escape))
			TogglePause();
	}
	
	// This is where we draw our buttons to either resume the game or load back to the menu scene
	void OnGUI(){		
		// OnGUI can run several times a frame; the buttons exist only while paused.
		if(isPaused)
		{
			// Only these four orientations draw anything; any other value draws no menu while
			// paused.
			switch(Screen.orientation)
			{
			case ScreenOrientation.Portrait:
				// Rect is x, y, width, height; x = 0.5w - 0.3w centres a 0.6w-wide button. With h
				// = 1000 the Resume button starts at y = 363 and is 75 tall.
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.4f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Resume", buttonStyle))
				{
					TogglePause();
					soundBankScript.PlaySoftTone();
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.5f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Input - " + inputType, buttonStyle))
				{
					// The label and the shared GameStateScript.inputMode flip together, so the
					// caption always names the mode now in use.
					switch (GameStateScript.inputMode)
					{
					case CameraRotateScript.InputMode.Drag:		inputType = "tap";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Tap;	
																break;
						
					case CameraRotateScript.InputMode.Tap:		inputType = "drag";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Drag;	
																break;
						
					default:																		break;
					}
					soundBankScript.PlaySoftTone();
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.6f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Exit", buttonStyle))
				{
					// timeScale must go back to 1 before loading, since it survives a scene load
					// and the menu would otherwise start frozen.
					Time.timeScale = 1.0f;
					soundBankScript.PlaySoftTone();
					Application.LoadLevel(0);
				}
				break;
				
			case ScreenOrientation.PortraitUpsideDown:
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.4f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Resume", buttonStyle))
				{
					TogglePause();
					soundBankScript.PlaySoftTone();
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.5f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Input - " + inputType, buttonStyle))
				{
					switch (GameStateScript.inputMode)
					{
					case CameraRotateScript.InputMode.Drag:		inputType = "tap";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Tap;	
																break;
						
					case CameraRotateScript.InputMode.Tap:		inputType = "drag";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Drag;	
																break;
						
					default:																		break;
					}
					soundBankScript.PlaySoftTone();
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.3f, Screen.height * 0.6f - Screen.height * 0.037f, Screen.width * 0.6f, Screen.height * 0.075f), "Exit", buttonStyle))
				{
					Time.timeScale = 1.0f;
					soundBankScript.PlaySoftTone();
					Application.LoadLevel(0);
				}
				break;
				
			case ScreenOrientation.LandscapeLeft:
				// Landscape buttons are 0.4w wide and 0.14h tall so they stay tappable on the
				// short side; with h = 1000 Resume starts at y = 225.
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.3f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Resume", buttonStyle))
				{
					TogglePause();
					soundBankScript.PlaySoftTone();
				}
				// Drawn before the Input button but placed lower (0.7h), so the on-screen order
				// stays Resume, Input, Exit.
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.7f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Exit", buttonStyle))
				{
					soundBankScript.PlaySoftTone();
					Time.timeScale = 1.0f;
					Application.LoadLevel(0);
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.5f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Input - " + inputType, buttonStyle))
				{
					switch (GameStateScript.inputMode)
					{
					case CameraRotateScript.InputMode.Drag:		inputType = "tap";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Tap;	
																break;
						
					case CameraRotateScript.InputMode.Tap:		inputType = "drag";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Drag;	
																break;
						
					default:																		break;
					}
					soundBankScript.PlaySoftTone();
				}
				break;
				
			case ScreenOrientation.LandscapeRight:
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.3f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Resume", buttonStyle))
				{
					TogglePause();
					soundBankScript.PlaySoftTone();
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.7f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Exit", buttonStyle))
				{
					soundBankScript.PlaySoftTone();
					Time.timeScale = 1.0f;
					Application.LoadLevel(0);
				}
				if(GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.2f, Screen.height * 0.5f - Screen.height * 0.075f, Screen.width * 0.4f, Screen.height * 0.14f), "Input - " + inputType, buttonStyle))
				{
					switch (GameStateScript.inputMode)
					{
					case CameraRotateScript.InputMode.Drag:		inputType = "tap";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Tap;	
																break;
						
					case CameraRotateScript.InputMode.Tap:		inputType = "drag";
																GameStateScript.inputMode = CameraRotateScript.InputMode.Drag;	
																break;
						
					default:																		break;
					}
					soundBankScript.PlaySoftTone();
				}
				break;
			}
		}
	}
	
	// Summary: This method either pauses or resumes the game, also pausing such aspects as camera movement and
	// the global light for lighting reasons
	//
	// RValue - isPaused - no value, used instead to toggle the value of isPaused
	// RValue - Time.scaleTime - 0 for pause, 1 for resume
	private void TogglePause () {
		// Pausing sets timeScale to 0, which stops Time.deltaTime-driven timers and physics;
		// resuming sets it back to 1.
		if(!isPaused)
			Time.timeScale = 0f;
		else if(isPaused)
			Time.timeScale = 1f;
		
		isPaused = !isPaused;
		// These are toggled rather than set, so they stay correct only if they match the pause
		// state at the start of play.
		cameraRotateScript.enabled = !cameraRotateScript.enabled;
		globalLight.enabled = !globalLight.enabled;
		
		// Called after the flip, so it gets the new state: true means pause the music.
		levelControllerScript.PauseMusic(isPaused);
	}
}
