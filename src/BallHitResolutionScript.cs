using UnityEngine;
using System.Collections;

// This class is used to handle any hits taken by a ball, such as a death
public class BallHitResolutionScript : MonoBehaviour {
	private ObjectPoolScript explosionPool;
	private ObjectPoolScript reverseExplosionPool;
	private Transform cTransform;
	private Rigidbody cRigidBody;
	private Collider cCollider;
	private Renderer cRenderer;
	private Light cLight;
	private ParticleSystem cParticleSystem;
	private CameraGravityScript cCameraGravityScript;
	private LevelControllerScript levelControllerScript;
	private SoundBankScript soundBankScript;
	private BallChargeColorScript chargeColorScript;
	private ObjectPoolScript scorePoint3DTextPool;
	private SpawnSafetyTriggerScript spawnSafetyTriggerScript;
	
	/// <summary>
	/// Set in the inspector; it is the grace time after a charged crash during which
	/// OnCollisionStay and OnTriggerStay skip Die.
	/// </summary>
	public float invulunerabilityPeriod;
	private float remainingInvulnerableTime;
	private bool isInvulnerable;
	private bool isDead;
	private float respawnTimer;
	private float respawnPeriod;
	private float timeSinceLastDeath;
	private float collisionResolverTimer;
	/// <summary>
	/// This is how long the ball may stay touching a CollisionResolver before it counts as a death.
	/// </summary>
	private float collisionResolverPeriod = 0.25f;

	// Use this for initialization
	void Start () {
		// The ball starts hidden and without collision or gravity; FirstSpawn turns them back on.
		cParticleSystem.enableEmission = false;
		cRenderer.enabled = false;
		cCollider.enabled = false;
		cLight.enabled = false;
		cCameraGravityScript.enabled = false;
		StartCoroutine(FirstSpawn());
	}
	
	// Cache before Gameplay
	void Awake () {
		cTransform = transform;
		cRigidBody = rigidbody;
		cCollider = collider;
		cRenderer = renderer;
		cLight = light;
		cParticleSystem = cRenderer.particleSystem;
		cCameraGravityScript = GetComponent<CameraGravityScript>();
		chargeColorScript = GetComponent<BallChargeColorScript>();
		spawnSafetyTriggerScript = GameObject.FindGameObjectWithTag("SpawnSafetyTrigger").GetComponent<SpawnSafetyTriggerScript>();
		
		GameObject levelController = GameObject.FindGameObjectWithTag("LevelController");
		levelControllerScript = levelController.GetComponent<LevelControllerScript>();
		soundBankScript = levelController.GetComponent<SoundBankScript>();
		scorePoint3DTextPool = GameObject.FindGameObjectWithTag("Score3DTextPool").GetComponent<ObjectPoolScript>();
		
		explosionPool = GameObject.FindGameObjectWithTag("ExplosionPool").GetComponent<ObjectPoolScript>();	
		reverseExplosionPool = GameObject.FindGameObjectWithTag("ReverseExplosionPool").GetComponent<ObjectPoolScript>();	
	}
	
	// Update every frame after all other objects
	void Update () {
		// If we have already died, wait until Spawn 2.0 kicks in and resets us
		if(isDead)
			return;
		
		// Otherwise, increment the time since our last death and process invulnerability
		timeSinceLastDeath += Time.deltaTime;
		if(isInvulnerable)
		{
			remainingInvulnerableTime -= Time.deltaTime;
			if(remainingInvulnerableTime <= 0f)
			{
				isInvulnerable = false;
			}
		}
	}
	
	// Summary: This method checks to see if the ball collides with a death object or static death object, if so it's
	// death by normal collision
	//
	// RValue - _collision - Colliders to sort according to their needed response
	void OnCollisionEnter(Collision _collision) {
		// Enter ignores invulnerability, but a charged ball still survives because Die then spends
		// the charge.
		if(_collision.collider.tag == "DeathObject" || _collision.collider.tag == "StaticDeathObject")
			Die();
		else if(_collision.collider.tag == "CollisionResolver")
			collisionResolverTimer = collisionResolverPeriod;
	}
	
	// Summary: This method checks to see if the ball stays in collision with the death object is tagged as one.  If
	// so, and the player is NOT invulnerable, then the player's death sequence is initiated.
	//
	// RValue - _collision - Collider to check tag on
	// RValue - isInvulnerable - Check to see if the player is not invulnerable
	void OnCollisionStay(Collision _collision) {
		if(_collision.collider.tag == "DeathObject" || _collision.collider.tag == "StaticDeathObject")
		{
			if(!isInvulnerable)
				Die();
		}
		else if(_collision.collider.tag == "CollisionResolver")
		{
			// The timer is counted down per contact callback with Time.deltaTime, so several
			// resolver contacts drain it faster.
			collisionResolverTimer -= Time.deltaTime;
			if(collisionResolverTimer <= 0)
				Die();
		}
	}
	
	// Summary: This method checks to see if the ball trigger collides with a death object or static death object, if so
	// it's death by normal trigger
	//
	// RValue - _collider - Trigger to sort according to their needed response
	void OnTriggerEnter(Collider _collider) {
		if(_collider.tag == "DeathObject" || _collider.tag == "StaticDeathObject")
			Die();
		else if(_collider.tag == "CollisionResolver")
			collisionResolverTimer = collisionResolverPeriod;
	}
	
	// Summary: This method checks to see if the trigger staysin collision with the death object is tagged as one.  If
	// so, and the player is NOT invulnerable, then the player's death sequence is initiated.
	//
	// RValue - _collider - Trigger to check tag on
	// RValue - isInvulnerable - Check to see if the player is not invulnerable	
	void OnTriggerStay(Collider _collider) {
		if(_collider.tag == "DeathObject" || _collider.tag == "StaticDeathObject")
		{
			if(!isInvulnerable)
				Die();
		}
		else if(_collider.tag == "CollisionResolver")
		{
			collisionResolverTimer -= Time.deltaTime;
			if(collisionResolverTimer <= 0)
				Die();
		}
	}
	
	// Summary: This method resoles the death of the player's ball, using two defferent methods depending on whether the
	// player has a charge or not.
	//
	// RValue - chargeColorScript.IsFullyCharged - True to perform a crush, false to respawn or cause a game over event
	// RValue - refer to Spawn's documentation
	public void Die () {
		soundBankScript.PlayCrashCymbal(false);
		GameObject explosion = explosionPool.GetNextObject();
		explosion.transform.position = cTransform.position;
		explosion.renderer.particleSystem.startColor = renderer.material.color;
		
		// Full charge means the ball survives the crash: the charge is spent and score is awarded,
		// with no respawn.
		if(chargeColorScript.IsFullyCharged())
		{
			chargeColorScript.ResetHitsTaken();
			remainingInvulnerableTime = invulunerabilityPeriod;
			isInvulnerable = true;
			// Example: High platform charge gives 400, plus 150 for High ball charge, for 550.
			int score = 200;
			
			switch(GameStateScript.platformChargeModifier)
			{
			case GameStateScript.PlatformChargeModifier.Low:
					score /= 2;
					break;
					
			case GameStateScript.PlatformChargeModifier.Medium:
					break;
					
			case GameStateScript.PlatformChargeModifier.High:
					score *= 2;
					break;
			}
			
			switch(GameStateScript.ballChargeModifier)
			{
			case GameStateScript.BallChargeModifier.Low:
					score += 50;
					break;
					
			case GameStateScript.BallChargeModifier.Medium:
					score += 100;
					break;
					
			case GameStateScript.BallChargeModifier.High:
					score += 150;
					break;
			}
			
			cParticleSystem.enableEmission = true;
			GameStateScript.UpdateScore(score);
			
			GameObject score3DTextObject = scorePoint3DTextPool.GetNextObject();
			score3DTextObject.transform.position = new Vector3(cTransform.position.x, cTransform.position.y, -1.5f);
			Text3DScript score3DTextScript = score3DTextObject.GetComponent<Text3DScript>();
			score3DTextScript.SetText(score.ToString());
			score3DTextScript.active = true;
			score3DTextScript.FadeInOutText();
			return;
		}
		else
		{
			isDead = true;
			// Update longest life!
			if(timeSinceLastDeath > GameStateScript.longestLife)
				GameStateScript.longestLife = timeSinceLastDeath;
			
			// Update overall deaths!
			GameStateScript.totalDeaths++;
			
			// Statistics are saved before the score is reset and the spawn starts, so this death
			// is recorded first.
			GameStateScript.SaveGeneralGameStatistics();
			
			cParticleSystem.enableEmission = false;
			cRigidBody.velocity = Vector3.zero;
			cRigidBody.angularVelocity = Vector3.zero;
			// Uses the level time rounded to whole seconds, taken before ResetTimer clears it.
			GameStateScript.UpdateHighScores(Mathf.RoundToInt(levelControllerScript.levelTimePassed));
			
			GameStateScript.ResetScore();
			cCollider.enabled = false;
			cRenderer.enabled = false;
			cCameraGravityScript.enabled = false;
			cLight.enabled = false;
			levelControllerScript.ResetTimer();
			if(GameStateScript.gameMode == GameStateScript.GameMode.Endurance)
				levelControllerScript.ResetPatternIntensity();
			
			// If the campaign isn't finished, spawn again, otherwise end the game
			if(!levelControllerScript.GetIsCampaignFinished())
				StartCoroutine(Spawn());
			else
				levelControllerScript.GameOverSequence();
		}
	}
	
	// Summary: This method initiates the spawning sequence of the ball, this one is called after a death without a
	// charge when the run continues
	//
	// Output - this.transform.position - return Vector3 to origin
	// Output - isDead - set back to false
	// Ouptut - chargeColorScript.ResetHitsTaken - reset this ball's color back to its base since it no longer has a charge
	IEnumerator Spawn() {
		// Respawn point; the collider stays off until the safety trigger reports clear, so the
		// ball cannot die while waiting.
		cTransform.position = new Vector3(0f, 0f, 0.5f);
		cRigidBody.velocity = Vector3.zero;
		
		yield return new WaitForSeconds(1f);
		// Polls every 0.01 s until the spawn area is clear.
		while(spawnSafetyTriggerScript.IsColliding())
		{
			yield return new WaitForSeconds(0.01f);
		}
		isDead = false;
		timeSinceLastDeath = 0f;
		soundBankScript.PlayCrashCymbal(true);
		chargeColorScript.ResetHitsTaken();
		GameObject explosion = reverseExplosionPool.GetNextObject();
		explosion.transform.position = cTransform.position;
		explosion.renderer.particleSystem.startColor = renderer.material.color;
		respawnPeriod =	explosion.renderer.particleSystem.duration;
		respawnTimer = respawnPeriod;
		
		if(GameStateScript.isBallLightOn)
			cLight.enabled = true;
		
		while(respawnTimer > 0f)
		{
			// The light ramps from 0 to 2 across the reverse explosion's duration.
			cLight.intensity = 2 * (1 - respawnTimer / respawnPeriod);
			yield return 0;
			respawnTimer -= Time.deltaTime;
		}
		// isInvulnerable is cleared, so a fresh spawn gets no grace period.
		isInvulnerable = false;
		
		cRenderer.enabled = true;
		cParticleSystem.enableEmission = true;
		// Gravity is enabled here, but FirstSpawn leaves it to BallGravityDelayScript.
		cCameraGravityScript.enabled = true;
		cCollider.enabled = true;
	}
		
	// Summary: This method initiates the spawning sequence of the ball, this one is called after initial level load
	//
	// Output - this.transform.position - return Vector3 to origin
	IEnumerator FirstSpawn() {
		cTransform.position = new Vector3(0f, 0f, 0.5f);
		cRigidBody.velocity = Vector3.zero;
		
		yield return new WaitForSeconds(1f);
		while(spawnSafetyTriggerScript.IsColliding())
		{
			yield return new WaitForSeconds(0.01f);
		}
		isDead = false;
		timeSinceLastDeath = 0f;
		soundBankScript.PlayCrashCymbal(true);
		chargeColorScript.ResetHitsTaken();
		GameObject explosion = reverseExplosionPool.GetNextObject();
		explosion.transform.position = cTransform.position;
		explosion.renderer.particleSystem.startColor = renderer.material.color;
		respawnPeriod =	explosion.renderer.particleSystem.duration;
		respawnTimer = respawnPeriod;
		
		if(GameStateScript.isBallLightOn)
			cLight.enabled = true;
		
		while(respawnTimer > 0f)
		{
			cLight.intensity = 2 * (1 - respawnTimer / respawnPeriod);
			yield return 0;
			respawnTimer -= Time.deltaTime;
		}
		isInvulnerable = false;
		
		cRenderer.enabled = true;
		cParticleSystem.enableEmission = true;
		// Gravity is left off here; BallGravityDelayScript enables it after its delay.
		cCollider.enabled = true;
	}
}
