using UnityEngine;

public class BallChargeColorScript : MonoBehaviour {
	/// <summary>
	/// Scaled once in Start by the charge modifier. With 5, Low gives 2 (integer division) and High
	/// gives 10.
	/// </summary>
	public int hitsPerCharge;	// How many hits to receive before changing colors to show it's ready for a
								// crush
	public int hitsTaken;		// Counter to keep track of the number of hits taken
	public Color baseColor;		// Color with 0 charge
	public Color chargedColor;	// Color with full charge
	private Renderer cRenderer;	// Cached renderer
	private ParticleSystem cParticleSystem;// Reference to the cached particle system, used to set the color
	private ParticleSystem chargedParticleSystem;// Reference to the particle system for when the player is charged
	private Color tempColor;	// Temporary color variable to hold the LERP color value in update
	private Light cLight;// Reference to the ball's light object for changing with the player's color

	// Use this for initialization
	void Start () {
		hitsTaken = 0;
		tempColor = new Color();
		// Only direct children are searched; without a child tagged BallChargeParticleSystem,
		// ApplyHit and ResetHitsTaken fail on a null reference.
		foreach(Transform child in transform)
		{
			if(child.tag == "BallChargeParticleSystem")
			{
				chargedParticleSystem = child.particleSystem;
				chargedParticleSystem.enableEmission = false;
			}
		}
		
		switch(GameStateScript.ballChargeModifier)
		{
		case GameStateScript.BallChargeModifier.Low:
				// An odd or zero value can end up at 0 here, and then hitsTaken / hitsPerCharge in
				// the colour lerp divides by zero.
				hitsPerCharge /= 2;
				break;
		case GameStateScript.BallChargeModifier.Medium:
				break;
		case GameStateScript.BallChargeModifier.High:
				hitsPerCharge *= 2;
				break;
		}
	}
	
	void Awake () {
		cRenderer = renderer;
		// Awake caches these for ResetHitsTaken, which other scripts may call before this Start.
		cParticleSystem = cRenderer.particleSystem;
		cLight = light;
	}

	
	// Update is called once per frame
	void Update () {
		// Get the current color based off the current hitsTaken and assign it to the object
		GetCurrentColor();
		// The colour is written every frame, so it always follows hitsTaken, including the reset
		// in ResetHitsTaken.
		cRenderer.material.color = tempColor;
		cParticleSystem.startColor = tempColor;
		cLight.color = tempColor;
	}
	
	// Summary: This method applies a hit to this ball, and will set the color back to white once the full number of
	// hits have been applied
	//
	// RValue - hitsTaken - Incremented by one until the full charge is reached, then reset back to 0
	// RValue - cParticleSystem.enableEmmission - true if the object is at 0 charge, false otherwise
	// RValue - chargedParticleSystem.enableEmission - false if the object is at 0 charge, true otherwise
	public void ApplyHit () {
		// If we're not using the ball charging, then just return without doing anything
		if(GameStateScript.ballChargeModifier == GameStateScript.BallChargeModifier.Off || GameStateScript.IsCampaignVictoryPattern())
			return;
		
		// hitsTaken is capped at hitsPerCharge; extra hits after full charge are ignored, so
		// IsFullyCharged stays true until a reset.
		if(hitsTaken < hitsPerCharge)
		{
			++hitsTaken;
			if(hitsTaken == hitsPerCharge)
			{
				// Full charge swaps the normal emitter for the charged emitter; ResetHitsTaken
				// swaps them back.
				cParticleSystem.enableEmission = false;
				chargedParticleSystem.enableEmission = true;
			}
		}
	}
	
	// Summary: This method resets the hitsTaken count back to 0, this assumes that the player has already
	// performed a crush!
	//
	// RValue - hitsTaken - Set back to 0
	// RValue - cParticleSystem.enableEmission - true if the object is at 0 charge
	// RValue - chargedParticleSystem.enableEmission - false if the object is at 0 charge
	// RValue - cRenderer.material.color - baseColor if the object is at 0 charge
	// RValue - cParticleSystem.startColor - baseColor if the object is at 0 charge
	// RValue - cLight.color - baseColor if the object is at 0 charge
	public void ResetHitsTaken () {
		hitsTaken = 0;
		cParticleSystem.enableEmission = true;
		chargedParticleSystem.enableEmission = false;
		cRenderer.material.color = baseColor;
		cParticleSystem.startColor = baseColor;
		cLight.color = baseColor;
	}

	// Summary: This method returns whether or not this object is at full charge.
	//
	// Param1 - GameStateScript.ballChargeModifier - Return false if the modifier is none
	//
	// RValueReturn - true if hitsPerCharge = hitsTaken, false otherwise
	public bool IsFullyCharged () {
		if(GameStateScript.ballChargeModifier == GameStateScript.BallChargeModifier.Off)
			return false;
		else
			return hitsPerCharge == hitsTaken;
	}
	
	// Summary: This method returns the current color of the ball according to hitsTaken / hitsPerCharge
	//
	// RValueReturn - tempColor - cached temporary color of the ball
	public Color GetCurrentColor () {
		// Example: 3 of 6 hits gives t = 0.5, halfway between the base colour and the charged
		// colour.
		tempColor = Color.Lerp(baseColor, chargedColor, hitsTaken / (float)hitsPerCharge);
		return tempColor;
	}
	
	// Summary: This method returns the current percentage of how charged the ball is.
	//
	// RValueReturn - hitsTaken / hitsPerCharge
	public float GetCurrentChargePercentage() {
		return hitsTaken / (float)hitsPerCharge;
	}
}
