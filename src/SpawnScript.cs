using UnityEngine;

public class SpawnScript : MonoBehaviour
{
	//this class defines how an obstacle will be spawned in the level, whether it be obstay or non-obstay in nature

    public GameObject spawnPool;
    private ObjectPoolScript objectPoolScript;

    public float spawnPeriod;
    private float spawnTimer;

    public Vector3 startPoint;
    public Vector3 stopPoint;
	
    void Start()
    {
        spawnTimer = spawnPeriod;

        objectPoolScript = spawnPool.GetComponent<ObjectPoolScript>();
    }

    /// <summary>
    /// Runs in FixedUpdate, where Time.deltaTime gives the fixed timestep, so spawning follows
    /// physics time.
    /// </summary>
    void FixedUpdate()
    {
        spawnTimer -= Time.deltaTime;

		//if the spawn timer hasn't reached 0, exit this function
        if (spawnTimer > 0)
        {
            // Fires only once per period; time beyond zero is dropped instead of carried into the
            // next interval.
            return;
        }
        //if the spawn timer has reached 0, reset it for the next spawn
        spawnTimer = spawnPeriod;

		//get the next unactive (inactive at that particular time of the level) object in the spawn pool and set its position
        objectPoolScript.GetNextObject().transform.position =  startPoint + (stopPoint - startPoint) * Random.Range(0f, 1f);
    }

	//for the editor script and to show where the obstacle will be spawned
	//This just draws the line along which objects are spawned.
    void OnDrawGizmos()
    {

        Gizmos.DrawLine(startPoint, stopPoint);
    }

	//this is used mainly when the level reaches the tutorial level at the beginning of a campaign, so it wont interfere with the players input tutorial
    public void Clear()
    {
        // Disabled, so FixedUpdate stops spawning; a zero period alone would spawn every step.
        enabled = false;
        spawnPeriod = 0f;
        spawnTimer = 0f;
        startPoint = Vector3.zero;
        stopPoint = Vector3.zero;
    }
}
