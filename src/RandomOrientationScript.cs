/*
 * Gives the object one random tilt around the Z axis, between -45 and 45 degrees, when it wakes.
 */
using UnityEngine;

public class RandomOrientationScript : MonoBehaviour 
{
	public RandomOrientationScript()
	{

	}

	void Start() 
	{

	}

	void Awake()
	{
		transform.rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(-45f, 45f));
	}
}
