using UnityEngine;

public class RotationScript : MonoBehaviour
{
	//*****Members*****//
	private Transform cTransform; //Facade Transform
	public float rotationalModifier; //Contains the value to be multiplied with delta time to compute the rotational velocity


	// Use this for initialization
	void Start()
	{
		cTransform = transform; //obtain the transform
	}

	// Update is called once per frame
	void Update()
	{
		//rotate around Z axis with the rotationModifier, multiplied with the difference in time from the last frame - ensures constant velocity despite change in frame rate
		cTransform.Rotate(new Vector3(0, 0, rotationalModifier * Time.deltaTime));
	}
}
