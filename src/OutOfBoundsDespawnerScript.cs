/*
 * Reacts to colliders leaving this trigger volume. A ball is told to die. A platform or death
 * object is hidden together with its parent, and its movement script is switched off.
 */
using UnityEngine;

public class OutOfBoundsDespawnerScript : MonoBehaviour 
{
	public OutOfBoundsDespawnerScript()
	{

	}

	void Start() 
	{
	
	}
	

	void Update () 
	{
	
	}

	void OnTriggerExit(Collider _collider)
	{
		if (_collider.tag == "Ball")
		{
			_collider.GetComponent<BallHitResolutionScript>().Die();
		}
		else if (_collider.tag == "Platform" || _collider.tag == "DeathObject")
		{
			// The collider's parent must exist. Hiding it takes the whole spawned group out of
			// play.
			_collider.transform.parent.gameObject.active = false;
			_collider.gameObject.active = false;
			// Not every despawned piece moves, so the script is looked up and only disabled when
			// it is present.
			LinearKinematicMovementScript _movementScript = _collider.gameObject.GetComponent<LinearKinematicMovementScript>();
			if (_movementScript != null)
				_movementScript.enabled = false;
		}
	}
}
