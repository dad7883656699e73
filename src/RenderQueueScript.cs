/*
 * Sets this object's material render queue to the inspector value once at start, which changes its
 * drawing order.
 */
using UnityEngine;

public class RenderQueueScript : MonoBehaviour 
{
	public int renderQueueValue;
	public RenderQueueScript()
	{
	
	}

	// Use this for initialization
	void Start() 
	{
		renderer.material.renderQueue = renderQueueValue;
	}

}
