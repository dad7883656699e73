using UnityEngine;

/// <summary>
/// Deactivates its object once its particle system has no live particles left.
/// </summary>
public class DeactivateParticleSystemScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!particleSystem.IsAlive())
		{
			gameObject.active = false;
		}

	}
}
