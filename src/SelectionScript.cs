using UnityEngine;

/// <summary>
/// Lets the player drag a platform by clicking it and moving the pointer.
/// </summary>
public class SelectionScript : MonoBehaviour 
{
	private Ray mouseRay;
	private RaycastHit rayCastHit;
	private Vector3 lastMousePosition;
	
	private GameObject selectedObject;
	private Rigidbody selectedRigidBody;
	private Transform selectedTransform;
	
	public float forceScaleModifier;

	
	// Use this for initialization
	void Start()
	{
	
	}
	
	public SelectionScript()
	{
	
	}
	
	/// <summary>
	/// Polls the mouse every rendered frame, so no click is missed between physics steps.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			Physics.Raycast(mouseRay, out rayCastHit);
			// Only objects tagged Platform can be picked, and the drag below needs them to have a
			// Rigidbody.
			if (rayCastHit.collider != null && rayCastHit.collider.tag == "Platform")
			{
				selectedObject = rayCastHit.collider.gameObject;
				selectedRigidBody = selectedObject.rigidbody;
				selectedTransform = selectedObject.transform;
			}
		}
		if (Input.GetMouseButton(0))
		{
			if (selectedRigidBody != null)
			{
				// Pointer movement in pixels is scaled by 0.01, so a 100 pixel move shifts the
				// object 1 unit in world X and Y.
				selectedTransform.position += (Input.mousePosition - lastMousePosition) * 0.01f;
			}
		}
		else
		{
			selectedObject = null;
			selectedRigidBody = null;
		}
		// Updated every frame so the next drag delta is measured from this frame's pointer position.
		lastMousePosition = Input.mousePosition;
	}
}
