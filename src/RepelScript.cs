/*
 * Pushes a ball away while it touches this object. The push is scaled once at start by the global
 * gravity intensity setting and applied on first contact and on each physics step the contact
 * lasts.
 */
using UnityEngine;

public class RepelScript : MonoBehaviour
{
	public float repulsiveForce;

	public RepelScript()
	{
	
	}

	// Use this for initialization
	void Start()
	{
		// Low halves the force and High multiplies it by 1.5. For example, 10 becomes 5 or 15.
		// Other settings leave it unchanged.
		switch(GameStateScript.gravityIntensityModifier)
		{
			case GameStateScript.GravityIntensityModifier.Low:
				repulsiveForce *= 0.5f;
				break;

			case GameStateScript.GravityIntensityModifier.High:
				repulsiveForce *= 1.5f;
				break;

		}
	}

	void OnCollisionEnter(Collision _collision)
	{
		if (repulsiveForce != 0 && _collision.collider.tag == "Ball")
		{
			// The force points along the negated first contact normal. Its size is repulsiveForce.
			_collision.collider.rigidbody.AddForce(- _collision.contacts[0].normal * repulsiveForce);
		}
	}

	void OnCollisionStay(Collision _collision)
	{
		if (repulsiveForce != 0 && _collision.collider.tag == "Ball")
		{
			_collision.collider.rigidbody.AddForce(- _collision.contacts[0].normal * repulsiveForce);
		}
	}

	/// <summary>
	/// A zero force makes both collision handlers skip the push.
	/// </summary>
	public void Clear()
	{
		repulsiveForce = 0;
	}

}
