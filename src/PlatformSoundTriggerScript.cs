/*
 * Plays a tone from the level's sound bank when a ball hits this platform, with at most one note
 * per trigger period.
 */
using UnityEngine;

public class PlatformSoundTriggerScript : MonoBehaviour 
{
	private SoundBankScript soundBank;
	/// <summary>
	/// Counts down every frame. It can go below zero, which just leaves the trigger ready.
	/// </summary>
	private float triggerTimer;
	public float triggerPeriod;

	public int toneId;

	public PlatformSoundTriggerScript()
	{
	
	}

	// Use this for initialization
	void Start() 
	{
		soundBank = GameObject.FindGameObjectWithTag("LevelController").GetComponent<SoundBankScript>();
	
	}

	void Update() 
	{
		triggerTimer -= Time.deltaTime;
	}

	void OnCollisionEnter(Collision _collision)
	{
		// Resetting the timer only after a note is played means a ball that keeps bouncing within
		// the period stays silent.
		if (triggerTimer <= 0f && _collision.collider.tag == "Ball")
		{
			soundBank.PlayNote(toneId);
			triggerTimer = triggerPeriod;
		}
	}

}
