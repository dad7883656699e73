using UnityEngine;

/// <summary>
/// Sends a ball from this wormhole to outputTeleportObject, then locks both ends until their
/// cooldowns run out.
/// </summary>
public class TeleportScript : MonoBehaviour
{
	//this class handles all teleportation logic, (from collider 1 of wormhole to collider 2 of wormhole)

    private SoundBankScript soundBank;
	
    public GameObject outputTeleportObject; //since when the ball first enters a wormhole it will be set to active and eventually inactive, this field is required
    
    //this is required since each will stay active (can not be used) until the cool down period has elapsed
    public float coolDownPeriod;
    private float coolDownTimer;


    //this determines whether or not the ball can be teleported if it runs into a wormhole (to prevent indefinite loops of teleportation happening)
    public bool isActive;


    //needed for when the balls get redirected; we need to be able to call their velocity treatements
    private TeleportScript outputTeleportScript;

    //these are basically nessesary to the ball as to tell the logic where to send the ball afterapplying the velocity treatment
    private Transform outputTransform;
    private Renderer outputRenderer;
    private Transform cTransform;
    private Renderer cRenderer;

	//the particle system attached to the parent of this wormhole
    public ParticleSystem pSystem;

    private ObjectPoolScript teleportExplosionPool;

    void Initialize()
    {
        outputTeleportScript = null;
        isActive = false;

        teleportExplosionPool = GameObject.FindGameObjectWithTag("TeleportExplosionPool").GetComponent<ObjectPoolScript>();

        // Expects this object to have a parent carrying a particle system.
        pSystem = transform.parent.particleSystem;

        cRenderer = renderer;
        cTransform = transform;

        // If several children match, the last match wins; if none match, outputTeleportScript
        // stays null.
        foreach (Transform child in outputTeleportObject.transform)
        {
            if (child.tag == "Platform" || child.tag == "StaticPlatform" || child.tag == "TeleportObject")
            {
                outputTeleportScript = child.GetComponent<TeleportScript>();
            }
        }

        outputTransform = outputTeleportObject.transform;
        outputRenderer = outputTeleportObject.renderer;


        SetWormholeActive(false);

        soundBank = GameObject.FindGameObjectWithTag("LevelController").GetComponent<SoundBankScript>();
    }

    void Start()
    {
        Initialize();
    }


    void Update()
    {
		//the wormhole becomes inactive after a certain period of time has elapsed since it was activated
        if (isActive)
        {
            coolDownTimer -= Time.deltaTime;
            // Cooldown counts only while active; SetWormholeActive resets the timer on every call.
            if (coolDownTimer <= 0f)
            {
                SetWormholeActive(false);
            }
        }
    }

    void OnTriggerEnter(Collider _collider)
    {
        // An active end ignores every trigger, so a ball arriving at the output end is not sent
        // straight back.
        if (isActive)
        {
            return;
        }

		//this is for if a platform is inside of a given wormhole, it will send the wormhole into an active state
        if (_collider.tag == "Platform" || _collider.tag == "StaticPlatform")
        {
            // A platform inside the wormhole locks both ends for a cooldown without moving
            // anything.
            SetWormholeActive(true);
            outputTeleportScript.SetWormholeActive(true);
        }

		//this handles when the ball first enters the wormhole, provided the other end is not active
        else if (_collider.tag == "Ball" && !outputTeleportScript.isActive)
        {
            //we change the position of the ball first
            _collider.transform.position = outputTransform.position;

            SetWormholeActive(true);
            outputTeleportScript.SetWormholeActive(true);

            TeleportExplosion();
        }
    }


    public void TeleportExplosion()
    {
        GameObject newExplosion = teleportExplosionPool.GetNextObject();
        newExplosion.transform.position = cTransform.position;
        // Both explosions take this end's colour, which is yellow here because
        // SetWormholeActive(true) ran just before.
        newExplosion.renderer.particleSystem.startColor = renderer.material.color;

        newExplosion = teleportExplosionPool.GetNextObject();
        newExplosion.transform.position = outputTransform.position;
        newExplosion.renderer.particleSystem.startColor = renderer.material.color;

        soundBank.PlaySoftTone();
    }

    public void SetWormholeActive(bool _isActive)
    {
        // Lets the paired end call this before its own Start has run.
        if (cRenderer == null)
        {
            Initialize();
        }

        isActive = _isActive;
        

        coolDownTimer = coolDownPeriod;

        if (isActive)
        {
            cRenderer.material.color = Color.yellow;
            pSystem.startColor = Color.yellow;
        }
        else
        {
            cRenderer.material.color = Color.cyan;
            pSystem.startColor = Color.cyan;
        }
    }
}
