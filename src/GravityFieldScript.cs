/*
 * Pushes "Ball"-tagged colliders in the trigger in timed pulses, strength scaled once by the game
 * setting.
 */
using UnityEngine;

public class GravityFieldScript : MonoBehaviour {
	public float strength;
	Transform cTransform;
	public float pulsePeriod;
	float pulseTimer;
	
	void Start () {
		cTransform = transform;
		
		// modify gravity strength based on game state
		float modifier = 1.0f;
		switch (GameStateScript.gravityIntensityModifier) {
			case GameStateScript.GravityIntensityModifier.Low:
				modifier = 0.5f;
				break;
			case GameStateScript.GravityIntensityModifier.Medium:
				modifier = 1.0f;
				break;
			case GameStateScript.GravityIntensityModifier.High:
				modifier = 1.5f;
				break;
		}
		// Low turns 10 into 5, High into 15.
		strength *= modifier;
		
	}
	
	void Update () {
		pulseTimer -= Time.deltaTime;
	}
	
	void OnTriggerStay(Collider _collider) {
		if(pulseTimer <= 0 && _collider.tag == "Ball") {
			// Points from field center to ball, so positive strength pushes outward.
			_collider.rigidbody.AddForce((_collider.transform.position - cTransform.position).normalized * strength);
			// One shared timer, so other balls wait a full period.
			pulseTimer = pulsePeriod;
		}
	}
}
