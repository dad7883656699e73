/*
 * Spawns platforms from the master pool on a timer and sets up each one. Each Update counts down
 * the spawn timer. When it expires, the script picks a kind (fully random, a probability-gated
 * special block, or the configured kind), places the object at its own position, along a
 * back-and-forth track, or at a random point between two points, and starts its linear movement.
 * It then gives each tagged child a size, rotation and transparency, and scales the collision
 * resolver to match the last size chosen. Clear resets most randomization and algorithm settings.
 */
using UnityEngine;

public class PlatformSpawnScript : MonoBehaviour 
{

	//*****Members*****//
	public GameObject masterPoolObject;
	private MasterPoolScript masterPoolScript;
	private Transform cTransform;

	/// <summary>
	/// Base delay between spawns. A random amount between the two modifier fields is added to it on
	/// each spawn.
	/// </summary>
	public float spawnPeriod;
	public float spawnTimer; //contains the current time until another game object can be spawned in
	public Vector3 startPoint;
	/// <summary>
	/// The line between these points is also drawn as a gizmo in the editor.
	/// </summary>
	public Vector3 stopPoint; //these vectors are used to compute a random position between them at which the spawned platform should be placed

	//Randomization controls
	public float minRotation;
	public float maxRotation;
	
	public Vector3 movementDirection;
	public float movementSpeedModifier;
	public float minWidth;
	public float maxWidth;
	public float minSpawnPeriodModifier;
	public float maxSpawnPeriodModifier;
    public bool spawnAtOriginOnly;
    public float minHeight;
    public float maxHeight;



	//Spawn easing along track
	public bool spawnOnTrack;
	/// <summary>
	/// Flips each time the track timer expires, choosing which way along the line the spawn point
	/// sweeps.
	/// </summary>
	private bool spawnTrackTowards;
	public float spawnTrackTimer;
	public float spawnTrackPeriod;

	//Algorithm controls
	public bool isSpawningNullificationBlocks;
	/// <summary>
	/// Each probability is compared with a uniform draw from 0 to 1, so 0.2 gives about a 20%
	/// chance when that kind's turn comes.
	/// </summary>
	public float spawnNullificationBlockProbability;
	
	public bool isSpawningImpulseBlocks;
	public float spawnImpulseBlockProbability;
	
	public bool isSpawningIceBlocks;
	public float spawnIceBlockProbability;

	/// <summary>
	/// When set, the kind is drawn at random on every spawn and overwrites objectToSpawn, so the
	/// configured kind is lost.
	/// </summary>
	public bool isFullRandom;
	public bool spawnAllTransparent;

	#region Algorithm Control Variables
	/// <summary>
	/// These flags stop the same special block from spawning twice in a row. They are cleared only
	/// by a regular spawn.
	/// </summary>
	private bool isLastSpawnedBlockNullification;
	private bool isLastSpawnedBlockImpulse;
	private bool isLastSpawnedBlockIce;
	#endregion

	//Type
	public PlatformObjects.PlatformObject objectToSpawn;


	//Last spawned platform information
	private Vector3 lastSpawnedPlatformScale;
	/// <summary>
	/// Shared between the two child loops in Update. Each qualifying child overwrites these values,
	/// so the collision resolver follows the last child processed.
	/// </summary>
	private Quaternion lastSpawnedPlatformRotation;

	// Use this for initialization
	void Start()
	{
		// The master pool object must carry a MasterPoolScript, or every spawn fails on a null
		// reference.
		masterPoolScript = masterPoolObject.GetComponent<MasterPoolScript>();
		cTransform = transform;
	}

	// Update is called once per frame
	void Update()
	{
		spawnTimer -= Time.deltaTime;
		spawnTrackTimer -= Time.deltaTime;
		if (spawnTimer <= 0f)
		{
			// The track direction only flips at spawn time, so the track timer can be well below
			// zero by then.
			if (spawnTrackTimer <= 0f)
			{
				spawnTrackTowards = !spawnTrackTowards;
				spawnTrackTimer = spawnTrackPeriod;
			}
			//first do all the logic to set the platforms main parameters (spawn period, spawn position, movement direction, magnitude)
			spawnTimer = spawnPeriod + UnityEngine.Random.Range(minSpawnPeriodModifier, maxSpawnPeriodModifier);
			// The special kinds are tried in a fixed order (nullification, impulse, ice), each
			// with its own draw, so an earlier kind gets first chance.
			GameObject _spawnedObject;
			if (isFullRandom == true)
			{
				// The integer overload excludes 1000, so the draw runs from 0 to 999. Values 0–99
				// give ice, 100–199 nullification, 200–299 inward gravity and 300–399 outward
				// gravity, each 10%. The remaining 600 give a plain platform, 60%.
				int _randInt = UnityEngine.Random.Range(0, 1000);
				if (_randInt < 100)
				{
					_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.IcePlatform);
					objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				}
				else if (_randInt >= 100 && _randInt < 200)
				{
					_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.NullificationPlatform);
					objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
				}
				else if (_randInt >= 200 && _randInt < 300)
				{
					_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.InwardGravityPlatform);
					objectToSpawn = PlatformObjects.PlatformObject.InwardGravityPlatform;
				}
				else if (_randInt >= 300 && _randInt < 400)
				{
					_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.OutwardGravityPlatform);
					objectToSpawn = PlatformObjects.PlatformObject.OutwardGravityPlatform;
				}
				else
				{
					_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.Platform);
					objectToSpawn = PlatformObjects.PlatformObject.Platform;
				}
			}
			else if (isSpawningNullificationBlocks == true && UnityEngine.Random.Range(0f, 1f) < spawnNullificationBlockProbability && isLastSpawnedBlockNullification == false)
			{
				_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.NullificationPlatform);
				isLastSpawnedBlockNullification = true;
			}
			else if (isSpawningImpulseBlocks == true && UnityEngine.Random.Range(0f, 1f) < spawnImpulseBlockProbability && isLastSpawnedBlockImpulse == false)
			{
				_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.ImpulsePlatform);
				isLastSpawnedBlockImpulse = true;
			}
			else if (isSpawningIceBlocks == true && UnityEngine.Random.Range(0f, 1f) < spawnIceBlockProbability && isLastSpawnedBlockIce == false)
			{
				_spawnedObject = masterPoolScript.GetNextObject(PlatformObjects.PlatformObject.IcePlatform);
				isLastSpawnedBlockIce = true;
			}
			else
			{
				// A regular spawn clears all three flags, so each special kind becomes eligible
				// again next time.
				_spawnedObject = masterPoolScript.GetNextObject(objectToSpawn);
				isLastSpawnedBlockNullification = false;
				isLastSpawnedBlockIce = false;
				isLastSpawnedBlockImpulse = false;
			}

			Transform _spawnedTransform = _spawnedObject.transform;

			if (spawnAtOriginOnly == true)
			{
				_spawnedTransform.position = cTransform.position;
			}
			else if (spawnOnTrack == true)
			{
				if (spawnTrackTowards == true)
				{
					// The timer runs down from the period toward zero, so t falls from 1 to 0. For
					// example, with a period of 4 and a timer of 1, t is 0.25 and the point lies a
					// quarter of the way from start to stop. Vector3.Lerp clamps t, so a negative
					// timer gives the end point.
					_spawnedTransform.position = Vector3.Lerp(startPoint, stopPoint, spawnTrackTimer / spawnTrackPeriod);
				}
				else
				{
					_spawnedTransform.position = Vector3.Lerp(stopPoint, startPoint, spawnTrackTimer / spawnTrackPeriod);
				}
			}
			else
			{
				// A uniform random point on the segment from start to stop.
				_spawnedTransform.position = startPoint + (stopPoint - startPoint) * UnityEngine.Random.Range(0f, 1f);
			}
			LinearKinematicMovementScript _movementScript = _spawnedObject.GetComponent<LinearKinematicMovementScript>();
			_movementScript.enabled = true;
			_movementScript.direction = movementDirection;
			// With a base modifier of 1, Low gives 0.65, Medium 1 and High 1.35. Any other setting
			// leaves the value the pooled object already had.
			switch (GameStateScript.platformSpeedModifier)
			{
				case GameStateScript.PlatformSpeedModifier.Low:
					_movementScript.speedModifier = movementSpeedModifier - 0.35f;
					break;
				
				case GameStateScript.PlatformSpeedModifier.Medium:
					_movementScript.speedModifier = movementSpeedModifier;
					break;
				
				case GameStateScript.PlatformSpeedModifier.High:
					_movementScript.speedModifier = movementSpeedModifier + 0.35f;
					break;
			}

			//then search the spawned platform for all submeshes and set their parameters, 
			foreach (Transform _child in _spawnedTransform) 
			{
				// Static tags are turned into dynamic ones, which are the tags the out-of-bounds
				// despawner looks for.
				if (_child.tag == "Platform" || _child.tag == "DeathObject" || _child.tag == "StaticPlatform" || _child.tag == "StaticDeathObject") //if we've got all the platform components (3 submeshes), set the scale of each submesh
				{
					if (_child.tag == "StaticPlatform")
						_child.tag = "Platform";
					else if (_child.tag == "StaticDeathObject")
						_child.tag = "DeathObject";

					// Gravity platforms keep unit scale and no tilt. Other kinds get a random
					// width, height and Z rotation, with depth fixed at 1.
					if (objectToSpawn != PlatformObjects.PlatformObject.OutwardGravityPlatform && objectToSpawn != PlatformObjects.PlatformObject.InwardGravityPlatform)
					{
						lastSpawnedPlatformScale = new Vector3(UnityEngine.Random.Range(minWidth, maxWidth), UnityEngine.Random.Range(minHeight, maxHeight), 1f);
						lastSpawnedPlatformRotation = Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(minRotation, maxRotation));
					}
					else
					{
						lastSpawnedPlatformScale = new Vector3(1f, 1f, 1f);
						lastSpawnedPlatformRotation = Quaternion.identity;
					}

					_child.localScale = lastSpawnedPlatformScale;
					// Sets the world rotation, not the local one, so the parent's rotation does
					// not add to it.
					_child.rotation = lastSpawnedPlatformRotation;

					// The branches are exclusive. Platforms with a ColorScript fade in by
					// themselves, so spawnAllTransparent only reaches children without that case,
					// and death objects only get the fade-in when spawnAllTransparent is off.
					if (_child.GetComponent<ColorScript>() != null && _child.tag == "Platform")
						_child.GetComponent<ColorScript>().spawnTransparent = true;
					else if (spawnAllTransparent == true)
					{
						Renderer _renderer = _child.renderer;
						_renderer.material.color = new Color(_renderer.material.color.r, _renderer.material.color.g, _renderer.material.color.b, 0f);
					}
					else if(_child.GetComponent<ColorScript>() != null && _child.tag == "DeathObject")
					{
						ColorScript _colorScript = _child.GetComponent<ColorScript>();
						_colorScript.spawnTransparent = true;
						_colorScript.SetFade(ColorScript.FadeState.In);
					}

					// Resets any score point on the child for its new use.
					if (_child.GetComponent<CollisionScorePointScript>() != null)
						_child.GetComponent<CollisionScorePointScript>().Reset();
				}
			}

			// Runs after the first loop so that lastSpawnedPlatformScale already holds its final
			// value.
			foreach (Transform _child in _spawnedTransform) 
			{
				if (_child.tag == "CollisionResolver") //scale the collision resolver to match the last spawned platform
				{
					// A wide scale such as (3, 0.5, 1) gives a resolver of (2.4, 0.125, 0.5).
					// Equal sides, such as the unit scale of gravity platforms, give half size on
					// each axis.
					if (lastSpawnedPlatformScale.x > lastSpawnedPlatformScale.y)
					{
						_child.localScale = new Vector3(lastSpawnedPlatformScale.x * 0.8f, lastSpawnedPlatformScale.y * 0.25f, lastSpawnedPlatformScale.z * 0.5f);
					}
					else if (lastSpawnedPlatformScale.x == lastSpawnedPlatformScale.y)
					{
						_child.localScale = new Vector3(lastSpawnedPlatformScale.x * 0.5f, lastSpawnedPlatformScale.y * 0.5f, lastSpawnedPlatformScale.z * 0.5f);
					}
					else
					{
						_child.localScale = new Vector3(lastSpawnedPlatformScale.x * 0.25f, lastSpawnedPlatformScale.y * 0.8f, lastSpawnedPlatformScale.z * 0.5f);
					}
					_child.rotation = lastSpawnedPlatformRotation;
				}
			}
		}
	}
	
	void OnDrawGizmos()
	{
		Gizmos.DrawLine(startPoint, stopPoint);
	}

	/// <summary>
	/// Zeroes ranges, probabilities and flags, and returns the type to the basic platform. It
	/// leaves spawnPeriod, the two points, direction, isFullRandom, spawnAllTransparent and the
	/// last-spawned flags unchanged.
	/// </summary>
	public void Clear()
	{
		minRotation = 0f;
		maxRotation = 0f;
		movementSpeedModifier = 0f;
		minWidth = 0f;
		maxWidth = 0f;
		minHeight = 0f;
		maxHeight = 0f;
		minSpawnPeriodModifier = 0f;
		maxSpawnPeriodModifier = 0f;
		spawnAtOriginOnly = false;

		isSpawningNullificationBlocks = false;
		spawnNullificationBlockProbability = 0f;
		
		isSpawningImpulseBlocks = false;
		spawnImpulseBlockProbability = 0f;
		
		isSpawningIceBlocks = false;
		spawnIceBlockProbability = 0f;
		
		spawnOnTrack = false;
		spawnTrackPeriod = 0f;
		
		objectToSpawn = PlatformObjects.PlatformObject.Platform;
	}

}
