using UnityEngine;

public class TimePauseScript : MonoBehaviour {

	private	bool	isSlowed;

	// Use this for initialization
	void Start () {
		isSlowed	= false;
	}
	
	// Update is called once per frame
	void Update () {
		// Right mouse button toggles between normal speed and one tenth speed.
		if(Input.GetMouseButtonDown(1)) {
			if(isSlowed) {
				Time.timeScale 	= 1f;
			} else {
				Time.timeScale 	= 0.1f;
			}
			isSlowed	= !isSlowed;
		}
	}
}
