using UnityEngine;

// This class is used to delay the gravity of the ball upon level load
public class BallGravityDelayScript : MonoBehaviour {
	public GameObject ball;			// The ball to reference to apply delayed gravity onto
	private CameraGravityScript ballGravityScript;// The gravity script attached to the ball
	public float ballGravityDelay;	// How long to wait before enabling the camera gravity script
	
	// Use this for initialization
	void Start () {
		ballGravityScript = ball.GetComponent<CameraGravityScript>();
		switch(GameStateScript.platformSpeedModifier)
		{
		case GameStateScript.PlatformSpeedModifier.Low:
				// Low speed adds 4 s and High removes 2 s. If the delay drops to 0 or below,
				// gravity turns on in the first Update.
				ballGravityDelay += 4;
				break;
		case GameStateScript.PlatformSpeedModifier.Medium:
				break;
		case GameStateScript.PlatformSpeedModifier.High:
				ballGravityDelay -= 2;
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		ballGravityDelay -= Time.deltaTime;
		if(ballGravityDelay <= 0f)
		{
			ballGravityScript.enabled = true;
			// This script disables itself so it enables gravity only once.
			this.enabled = false;
		}
	}
}
