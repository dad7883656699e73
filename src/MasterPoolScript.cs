/*
 * Hands out pooled platform objects by kind. Each kind in the platform enum is mapped to one of
 * seven ObjectPoolScript fields set in the inspector, and the request is passed to that pool. The
 * two overloads use the same mapping: one always shows the object, the other lets the caller
 * choose whether it is shown. A kind with no case here returns null, so callers that read the
 * result's transform need every kind they request to be mapped.
 */
using UnityEngine;

public class MasterPoolScript : MonoBehaviour
{
	/// <summary>
	/// Every pool field must be assigned before a matching kind is requested, or the call through
	/// it fails on a null reference.
	/// </summary>
	public ObjectPoolScript platformPool;


	public ObjectPoolScript icePlatformPool;
	public ObjectPoolScript inwardGravPlatformPool;
	public ObjectPoolScript outwardGravPlatformPool;
	public ObjectPoolScript nullificationPlatformPool;
	public ObjectPoolScript impulsePlatformPool;
	public ObjectPoolScript wormholePlatformPool;

	// Use this for initialization
	void Start()
	{

	}
	
	/// <summary>
	/// Gets the next object spawnable in the game and sets its visibility to true
	/// </summary>
	/// <param name="_spawnObject">_spawn object.</param>
	public  GameObject GetNextObject(PlatformObjects.PlatformObject _spawnObject)
	{
		// The pool cycles through its objects in round-robin order and switches the chosen object
		// and each direct child on before returning it.
		switch (_spawnObject)
		{
			case PlatformObjects.PlatformObject.Platform:
				return platformPool.GetNextObject();
			case PlatformObjects.PlatformObject.IcePlatform:
				return icePlatformPool.GetNextObject();
			case PlatformObjects.PlatformObject.InwardGravityPlatform:
				return inwardGravPlatformPool.GetNextObject();
			case PlatformObjects.PlatformObject.OutwardGravityPlatform:
				return outwardGravPlatformPool.GetNextObject();
			case PlatformObjects.PlatformObject.NullificationPlatform:
				return nullificationPlatformPool.GetNextObject();
			case PlatformObjects.PlatformObject.ImpulsePlatform:
				return impulsePlatformPool.GetNextObject();
			case PlatformObjects.PlatformObject.WormholePlatform:
				return wormholePlatformPool.GetNextObject();
			// Kinds without a case fall through to here and get no object.
			default:
				return null;
		}
	}

	/// <summary>
	/// Gets the next object spawnable in the game and sets its visibility accordingly
	/// </summary>
	/// <param name="_spawnObject">_spawn object.</param>
	public GameObject GetNextObject(PlatformObjects.PlatformObject _spawnObject, bool _activate)
	{
		// Same mapping as the overload above; only the activation flag is passed on to the pool.
		switch (_spawnObject)
		{
			case PlatformObjects.PlatformObject.Platform:
				// A false flag returns the slot switched off but still advances the pool's index,
				// so the slot is not handed out again until the pool wraps around.
				return platformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.IcePlatform:
				return icePlatformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.InwardGravityPlatform:
				return inwardGravPlatformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.OutwardGravityPlatform:
				return outwardGravPlatformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.NullificationPlatform:
				return nullificationPlatformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.ImpulsePlatform:
				return impulsePlatformPool.GetNextObject(_activate);
			case PlatformObjects.PlatformObject.WormholePlatform:
				return wormholePlatformPool.GetNextObject(_activate);
			default:
				return null;

		}
	}
}
