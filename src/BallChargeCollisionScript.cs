using UnityEngine;

/// <summary>
/// Platform-side hit handling: it charges the ball at most once per charge period and always spawns
/// a contact explosion.
/// </summary>
public class BallChargeCollisionScript : MonoBehaviour {
	public bool hasBeenHit;	// Has this been hit by the ball before?
	/// <summary>
	/// Taken from ColorScript.colorTransitionPeriod, so the hit lockout lasts exactly as long as
	/// the platform's colour fade.
	/// </summary>
	private float chargeTimerPeriod;// Time period representing how long you should wait between adjacent hits
									// to prevent double charging off a single hit
	private float chargeTimer;// Represents the period of time that must surpass from the last hit before the object
								// can charge up again
	private ObjectPoolScript platformContactExplosionPool;
	private Renderer cRenderer;
	private Transform cTransform;
	// Use this for initialization
	void Start () {
		chargeTimerPeriod = GetComponent<ColorScript>().colorTransitionPeriod;
		hasBeenHit = false;
	}
	
	// Before the level starts
	void Awake () {
		platformContactExplosionPool = GameObject.FindGameObjectWithTag("PlatformContactExplosionPool").GetComponent<ObjectPoolScript>();
		cRenderer = renderer;
		cTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// If this platform hasn't been touched, then we don't care about this update period
		if(!hasBeenHit)
			return;
		
		// Now we'll wait until enough time passes before resetting the hit flag to false
		chargeTimer -= Time.deltaTime;
		// The flag clears only after a whole period with no new contact, because every contact
		// restarts the timer.
		if(chargeTimer <= 0)
			hasBeenHit = false;
	}
	
	// Summary: This upon collision with a collider, check to see if the collider is the ball.  If the ball hits
	// this platform then we update the platform's color accordingly (as well as the ball's)
	//
	// RValue - _collision - the collider the ball hits
	void OnCollisionEnter(Collision _collision) {
		if(_collision.collider.tag != "Ball")
			return;
		
		// The timer restarts on every ball contact, even while already hit, so repeated bounces
		// keep extending the lockout.
		chargeTimer = chargeTimerPeriod;
		
		BallChargeColorScript ballChargeColorScript = _collision.collider.gameObject.GetComponent<BallChargeColorScript>();
		
		// If we haven't taken a hit, apply it and signal that we have taken the hit from the ball
		if(!hasBeenHit)
		{
			hasBeenHit = true;
			// Only these two tags charge the ball; other tagged objects still lock out and still
			// spawn an explosion.
			if(tag == "Platform" || tag == "StaticPlatform")
				ballChargeColorScript.ApplyHit();
		}
		
		// Create the contact explosion
		GameObject contactExplosion =  platformContactExplosionPool.GetNextObject();
		// Assumes the collision has at least one contact point.
		contactExplosion.transform.position = _collision.contacts[0].point;
		// The explosion takes the platform's current colour.
		contactExplosion.renderer.particleSystem.startColor = cRenderer.material.color;
	}
}
