/*
 * Each frame, sets this object's rotation to the main camera's rotation plus two fixed offsets,
 * tilting first around the X axis and then around the Y axis.
 */
using UnityEngine;

public class OrientToCameraScript : MonoBehaviour
{
	//*****Members*****//
	private Transform cTransform;
	private Transform cameraTransform;
	public float rotationalOffsetXAxis;
	public float rotationalOffsetYAxis;



	// Use this for initialization
	void Start()
	{
	}

	void Awake()
	{
		cTransform = transform;
		cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Quaternion products are applied in order, so swapping the two offset factors gives a
		// different final rotation.
		cTransform.rotation = cameraTransform.rotation * Quaternion.AngleAxis(rotationalOffsetXAxis, Vector3.right) * Quaternion.AngleAxis(rotationalOffsetYAxis, Vector3.up);
	}

}
