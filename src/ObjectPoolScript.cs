using UnityEngine;

/// <summary>
/// Fixed-size ring pool: every object is created once in Start and reused in order, and the pool
/// never grows.
/// </summary>
public class ObjectPoolScript : MonoBehaviour
{
	//*****Members*****//
	public int poolSize; //contains the size of this object pool
	public GameObject prefab; //The game object prefab for which this pool is managing
	
	//private members
	GameObject[] pool; //contains all the references to the game objects in the pool
	private int index; //represents the index of the topmost object in the pool
	
	// Use this for initialization
	/// <summary>
	/// This function is called by the Unity engine and should not be modified
	/// </summary>
	void Start ()
	{
		index = 0;
		pool = new GameObject[poolSize];
		// Both the root and its direct children are deactivated, because GetNextObject turns them
		// back on separately. Grandchildren keep the state they had in the prefab.
		for (int i = 0; i < pool.GetLength(0); i++)
		{
			pool[i] = Instantiate(prefab) as GameObject;
			foreach (Transform child in pool[i].gameObject.transform) 
			{
				child.gameObject.active = false;	
			}
			pool[i].gameObject.active = false;
		}

	}

	/// <summary>
	/// Gets the next free object in this pool
	/// </summary>
	/// <returns>The next object.</returns>
	public GameObject GetNextObject()
	{


		// Wraps back to the first slot, so the oldest handed-out object is reused even if it is
		// still active. With poolSize 3, the calls return slots 0, 1, 2, 0, 1, and so on.
		if (index >= pool.GetLength(0))
		{
			index = 0;
		}
		
		int slot = index;
		index++;
		// With poolSize 0 the array is empty, and indexing it here throws.
		pool[slot].gameObject.active = true;
		foreach (Transform child in pool[slot].gameObject.transform) 
		{
			child.gameObject.active = true;	
		}
		return pool[slot];

	}

	/// <summary>
	/// Gets the next free object in this pool
	/// </summary>
	/// <returns>The next object.</returns>
	public GameObject GetNextObject(bool _activate)
	{
		
		
		if (index >= pool.GetLength(0))
		{
			index = 0;
		}
		
		int slot = index;
		index++;
		// Passing false advances the ring while still returning an inactive object, so the caller
		// can set it up before showing it.
		pool[slot].gameObject.active = _activate;
		foreach (Transform child in pool[slot].gameObject.transform) 
		{
			child.gameObject.active = _activate;	
		}
		return pool[slot];
		
	}


}
