/*
 * Counts elapsed time in FixedUpdate; ResetTimer keeps the longest run seen in bestTime, then
 * restarts counting from zero.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {

	private	float	timer;
	private	float	bestTime;
	// Use this for initialization
	void Start () {
		timer		= 0;
		bestTime	= 0;
	}
	
	void FixedUpdate () {
		timer	+= Time.deltaTime;
	}

	void OnGUI() {
	}

	public void ResetTimer() {
		if(timer > bestTime) {
			bestTime	= timer;
		}
		timer	= 0;
	}
}
