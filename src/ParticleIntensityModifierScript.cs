/*
 * Adjusts this object's particle system once, in Awake, according to the particle intensity
 * setting for its category in GameStateScript. A disabled flag turns it off at once. Otherwise the
 * category chooses which global setting applies, and that setting can switch the system off or
 * scale its authored emission rate. Settings changed later do not affect systems that have already
 * woken.
 */
using UnityEngine;

public class ParticleIntensityModifierScript : MonoBehaviour
{
	public bool particleSystemEnabled;
	public ParticleSystemClassification particleSystemClassification;
	/// <summary>
	/// Chooses which of the three global intensity settings this system follows.
	/// </summary>
	public enum ParticleSystemClassification
	{
		Background, //0, these particle systems exist as decoration and should be disabled if the particle decoration is set to off
		Ball, //1, these particle systems are styled to the ball
		Miscellaneous, //2,  T_T
	}
	// Use this for initialization
	void Start() 
	{
	
	}

	void Awake()
	{
		ParticleSystem _particleSystem = particleSystem;
		// An unchecked flag overrides the category, and the method returns before any intensity
		// setting is read.
		if (particleSystemEnabled == false)
		{
			_particleSystem.enableEmission = false;
			_particleSystem.active = false;
			return;
		}
		switch(particleSystemClassification)
		{
			case ParticleSystemClassification.Background:
				// Only the background Off case also turns emission off. The ball and miscellaneous
				// Off cases rely on deactivating the system and zeroing its rate.
				switch (GameStateScript.backgroundParticleSystemIntensity)
				{
					case GameStateScript.ParticleIntensityModifier.Off:
						_particleSystem.enableEmission = false;
						_particleSystem.active = false;
						_particleSystem.emissionRate = 0f;
						break;

					case GameStateScript.ParticleIntensityModifier.Low:
						// Scales the authored rate. For example, an authored 20 per second becomes
						// 5 at Low and 30 at High. Setting values not listed here leave the rate
						// as authored.
						_particleSystem.emissionRate *= 0.25f;
						break;

					case GameStateScript.ParticleIntensityModifier.High:
						_particleSystem.emissionRate *= 1.5f;
						break;
				}
				break;

			case ParticleSystemClassification.Ball:
				switch (GameStateScript.ballParticleSystemIntensity)
				{
					case GameStateScript.ParticleIntensityModifier.Off:
						_particleSystem.active = false;
						_particleSystem.emissionRate = 0f;
						break;
					
					case GameStateScript.ParticleIntensityModifier.Low:
						_particleSystem.emissionRate *= 0.25f;
						break;
					
					case GameStateScript.ParticleIntensityModifier.High:
						_particleSystem.emissionRate *= 1.5f;
						break;
				}
				break;

			case ParticleSystemClassification.Miscellaneous:
				switch (GameStateScript.miscellaneousParticleSystemIntensity)
				{
					case GameStateScript.ParticleIntensityModifier.Off:
						_particleSystem.active = false;
						_particleSystem.emissionRate = 0f;
						break;
					
					case GameStateScript.ParticleIntensityModifier.Low:
						_particleSystem.emissionRate *= 0.25f;
						break;
					
					case GameStateScript.ParticleIntensityModifier.High:
						_particleSystem.emissionRate *= 1.5f;
						break;
				}
				break;
		}
	}
	

	void Update() 
	{
	
	}
}
