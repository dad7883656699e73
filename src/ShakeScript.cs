using UnityEngine;

/// <summary>
/// Nudges a block along the hit normal when the ball strikes it, then slides it back to its base
/// position. Any sibling or child collision resolver moves with it.
/// </summary>
public class ShakeScript : MonoBehaviour
{
	//Game Engine Controlled Variables
	private Transform cTransform; //Facade transform
	private Transform collisionResolverTransform; //Transform of the collisionResolver

	//Private Members
	private Vector3 basePosition; //This is used to store the default position of the platform, for reseting
	private Vector3 disturbanceVector; //Vector representing the translation to be applied on object's position

	//Public Members
	public float intensityModifier; //Used to scale the translation, contains value of intensity as well
	private float resumeBackToBasePeriod; // Determines if time period before shake resumes
	private float resumeBackToBaseTimer;
	private Vector3 translationBackToBase;
	private bool isBackToOrigin;

	public ShakeScript()
	{

	}


	public void Activate()
	{
		// Re-reads the base position so a block that was moved since Start returns to its new
		// place.
		basePosition = cTransform.localPosition;
		enabled = true;
	}
	
	public void Deactivate()
	{
		enabled = false;
	}

	// Use this for initialization
	void Start()
	{
		basePosition = cTransform.localPosition;
	}

	void Awake()
	{
		cTransform = transform; //get the transform for this object
		// A child resolver found later replaces a sibling one. Awake needs a parent and a
		// ColorScript on this object.
		foreach (Transform _child in transform.parent) //check siblings for collisionresolver
		{
			if (_child.tag == "CollisionResolver")
			{
				collisionResolverTransform = _child;
			}
		}
		foreach (Transform _child in transform) //check children for collisionresolver
		{
			if (_child.tag == "CollisionResolver")
			{
				collisionResolverTransform = _child;
			}
		}
		
		// The shake cooldown is tied to the colour fade length.
		resumeBackToBasePeriod = GetComponent<ColorScript>().colorTransitionPeriod;

	}

	void FixedUpdate()
	{
		resumeBackToBaseTimer -= Time.deltaTime; //decrement the timer

		translationBackToBase = basePosition - cTransform.localPosition;

		// Within 0.05 units of the base, the block snaps to it once and then stops moving.
		if (translationBackToBase.magnitude < 0.05f) //if the returnToBase vector is sufficiently small, stop shaking, and set the block to the base position
		{
			if (isBackToOrigin == false)
			{
				cTransform.localPosition = basePosition;
				isBackToOrigin = true;
			}
			return;
		}

		// The return speed is one unit per second whatever the distance, so a 1 unit offset takes
		// about one second.
		translationBackToBase = translationBackToBase.normalized * Time.deltaTime;
		cTransform.Translate(translationBackToBase);

		if (collisionResolverTransform != null)
			{
				collisionResolverTransform.Translate(translationBackToBase);
			}
	}

	void OnCollisionEnter(Collision _collision)
	{
		if (_collision.collider.tag != "Ball") //if A it's not a ball, ignore the collision, B, the block may still be in shaking period, so let it shake until it's fully back
			return;

		// While the cooldown runs, new hits do not add more shake.
		if (resumeBackToBaseTimer > 0f)
		{
			return;
		}

		resumeBackToBaseTimer = resumeBackToBasePeriod; //reset the timer
		isBackToOrigin = false;

		disturbanceVector = _collision.contacts[0].normal * _collision.impactForceSum.magnitude * intensityModifier;
		// The push is capped at 1 unit. Pushes under 0.15 units are dropped, but the cooldown has
		// already been restarted.
		if (disturbanceVector.magnitude > 1f)
		{
			disturbanceVector = disturbanceVector.normalized * 1f;
		}
		else if(disturbanceVector.magnitude < 0.15f) //if the force is too small, ignore the collision
		{
			return;
		}
		cTransform.Translate(disturbanceVector);

		if (collisionResolverTransform != null)
		{
			collisionResolverTransform.Translate(disturbanceVector);
		}
	}

	void OnCollisionStay (Collision _collision)
	{
		if (_collision.collider.tag != "Ball") //if A it's not a ball, ignore the collision, B, the block may still be in shaking period, so let it shake until it's fully back
			return;


		// Resting contact keeps the cooldown full, so a ball sitting on the block cannot start a
		// new shake.
		resumeBackToBaseTimer = resumeBackToBasePeriod; //reset the timer
	}
}
