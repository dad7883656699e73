// Console stand-in for the Unity player: the two scenes, built as Unity's inspector would set them. Art is blank.
using System.Reflection;
using UnityEngine;

/// <summary>Scene 0 is the main menu, scene 1 the level.</summary>
public static class Scenes
{
	static bool isDisplayingDebugMenu;

	public static void Register(bool _isDisplayingDebugMenu)
	{
		// Kept for MainMenu, which copies it into the menu script each time scene 0 is built.
		isDisplayingDebugMenu = _isDisplayingDebugMenu;
		Engine.scenes[0] = MainMenu;
		Engine.scenes[1] = Level;
	}

	/// <summary>
	/// Makes a named, tagged object under _parent. The parent goes in first: setting it keeps the
	/// world position, so local values set before it would be shifted by the parent's offset.
	/// </summary>
	static GameObject Make(string _name, string _tag, Transform _parent, Vector3 _localPosition, Vector3 _localScale)
	{
		GameObject made = new GameObject(_name);
		made.tag = _tag;
		made.transform.parent = _parent;
		made.transform.localPosition = _localPosition;
		made.transform.localScale = _localScale;
		return made;
	}

	static GameObject Make(string _name, string _tag, Transform _parent)
	{
		return Make(_name, _tag, _parent, Vector3.zero, Vector3.one);
	}

	/// <summary>
	/// Fills the script's empty GUIStyle, Texture2D and AudioSource fields: a style named after its
	/// field, a blank texture, and an AudioSource on a child object named after its field.
	/// </summary>
	static void Inspect(MonoBehaviour _script)
	{
		// Only public instance fields are filled; private ones stay null.
		foreach (FieldInfo field in _script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Fields already set are left alone, so values assigned before Inspect survive and a
			// second call changes nothing.
			if (field.GetValue(_script) != null)
				continue;
			if (field.FieldType == typeof(GUIStyle))
			{
				GUIStyle style = new GUIStyle();
				// The match is case-sensitive: "playButtonGuiStyle" becomes "play", while a field
				// spelled with "GUIStyle" keeps that part.
				style.name = field.Name.Replace("GuiStyle", string.Empty).Replace("Button", string.Empty);
				field.SetValue(_script, style);
			}
			else if (field.FieldType == typeof(Texture2D))
			{
				Texture2D texture = new Texture2D(1, 1);
				texture.name = field.Name;
				field.SetValue(_script, texture);
			}
			else if (field.FieldType == typeof(AudioSource))
			{
				// Each AudioSource gets its own child object, so two sources on one script never
				// share an object.
				field.SetValue(_script, Make(field.Name, "Untagged", _script.transform).AddComponent<AudioSource>());
			}
		}
	}

	static GameObject MainCamera()
	{
		// The tag lets a lookup by MainCamera find this object; z = -28 puts it 28 units from the
		// play plane at z = 0.
		GameObject camera = Make("Main Camera", "MainCamera", null, new Vector3(0f, 0f, -28f), Vector3.one);
		camera.AddComponent<Camera>();
		return camera;
	}

	static void MainMenu()
	{
		MainCamera();
		GameObject menu = Make("MainMenu", "Untagged", null);
		MainMenuScript mainMenuScript = menu.AddComponent<MainMenuScript>();
		menu.AddComponent<SignatureTextScript>();
		Inspect(mainMenuScript);
		mainMenuScript.isDisplayingDebugMenu = isDisplayingDebugMenu;
		mainMenuScript.ballObject = Make("TitleBall", "Untagged", null, new Vector3(0f, 8f, 0f), Vector3.one);
		mainMenuScript.ballObject.AddComponent<Renderer>();
		mainMenuScript.titleBarPlatforms = Make("titleBarPlatforms", "Untagged", null, new Vector3(0f, 6f, 0f), Vector3.one);
		// i runs -1, 0, 1: the platforms sit at x = -4, 0 and 4, each 3 wide, which leaves 1-unit
		// gaps. They turn with modifiers -30, 0 and 30.
		for (int i = -1; i <= 1; i++)
		{
			GameObject platform = Make("TitlePlatform", "Untagged", mainMenuScript.titleBarPlatforms.transform, new Vector3(i * 4f, 0f, 0f), new Vector3(3f, 0.5f, 1f));
			platform.AddComponent<Renderer>();
			platform.AddComponent<RotationScript>().rotationalModifier = 30f * i;
			platform.AddComponent<RandomOrientationScript>();
		}
	}

	static void Level()
	{
		GameObject camera = MainCamera();
		CameraRotateScript cameraRotateScript = camera.AddComponent<CameraRotateScript>();
		camera.AddComponent<SelectionScript>();
		// The notification texts sit 20 units ahead of the camera in its local space, so they move
		// and turn with it.
		Text3D("NotificationText", "NotificationText", camera.transform, new Vector3(0f, 4f, 20f));
		Text3D("SubnotificationText", "SubnotificationText", camera.transform, new Vector3(0f, 2f, 20f));
		GameObject timer3DText = Text3D("Timer3DText", "Untagged", camera.transform, new Vector3(0f, 0f, 20f));
		// Tag lookups skip inactive objects, and this one is untagged anyway, so the level
		// controller receives it by reference below.
		timer3DText.active = false;

		// Pools and the objects whose Start the level controller relies on come first: Start runs
		// in creation order.
		GameObject masterPool = Make("MasterPool", "Untagged", null);
		MasterPoolScript masterPoolScript = masterPool.AddComponent<MasterPoolScript>();
		masterPoolScript.platformPool = Pool("PlatformPool", "Untagged", 40, Platform("Platform", "Platform", new Color(0.25f, 0.25f, 0.25f, 0.5f)));
		masterPoolScript.icePlatformPool = Pool("IcePlatformPool", "Untagged", 20, Platform("IcePlatform", "Platform", new Color(0.5f, 0.8f, 1f, 0.5f)));
		// Built apart so that RepelScript sits on the piece before the platform becomes a prefab;
		// the pool's copies carry it.
		GameObject impulse = Platform("ImpulsePlatform", "Platform", new Color(0f, 0f, 0.6f, 0.5f));
		PlatformPiece(impulse).AddComponent<RepelScript>().repulsiveForce = 400f;
		masterPoolScript.impulsePlatformPool = Pool("ImpulsePlatformPool", "Untagged", 20, impulse);
		// This piece is tagged DeathObject instead of Platform; PlatformPiece accepts either tag.
		masterPoolScript.nullificationPlatformPool = Pool("NullificationPlatformPool", "Untagged", 30, Platform("NullificationPlatform", "DeathObject", new Color(0.5f, 0f, 0f, 0.5f)));
		// A negative strength pulls the ball in and a positive one pushes it out; each pool holds
		// 15.
		masterPoolScript.inwardGravPlatformPool = Pool("InwardGravPlatformPool", "Untagged", 15, GravityPlatform("InwardGravityPlatform", new Color(0f, 0.3f, 1f, 0.5f), -150f));
		masterPoolScript.outwardGravPlatformPool = Pool("OutwardGravPlatformPool", "Untagged", 15, GravityPlatform("OutwardGravityPlatform", new Color(1f, 0.4f, 0.7f, 0.5f), 150f));
		masterPoolScript.wormholePlatformPool = Pool("WormholePlatformPool", "Untagged", 24, Wormhole());

		GameObject scoreText = Text3D("Score3DText", "Untagged", null, Vector3.zero);
		// The score text is a pool prefab. It faces the camera, fades over 0.5 instead of the 1.5
		// that Text3D sets, and is left inactive like the other prefabs.
		scoreText.GetComponent<Text3DScript>().orientToCamera = true;
		scoreText.GetComponent<Text3DScript>().totalTimeOpaqueDuringFadeInOut = 0.5f;
		scoreText.active = false;
		// These pools carry a tag equal to their name, unlike the untagged pools reached through
		// masterPoolScript.
		ObjectPoolScript scoreTextPool = Pool("Score3DTextPool", "Score3DTextPool", 10, scoreText);
		Pool("ExplosionPool", "ExplosionPool", 10, Explosion("Explosion", 1f));
		Pool("ReverseExplosionPool", "ReverseExplosionPool", 5, Explosion("ReverseExplosion", 1f));
		Pool("TeleportExplosionPool", "TeleportExplosionPool", 10, Explosion("TeleportExplosion", 0.5f));
		Pool("PlatformContactExplosionPool", "PlatformContactExplosionPool", 20, Explosion("PlatformContactExplosion", 0.5f));

		GameObject walls = Make("Walls", "Untagged", null);
		// Wall takes the destination before the start: WallLeft rests at x = -8.25 and slides in
		// from -20. At 0.5 thick its inner face is at -8. The walls are 17 long and span ±8.5, so
		// the four meet at the corners.
		GameObject wallLeft = Wall("WallLeft", walls.transform, new Vector3(-8.25f, 0f, 0f), new Vector3(-20f, 0f, 0f), new Vector3(0.5f, 17f, 1f));
		GameObject wallRight = Wall("WallRight", walls.transform, new Vector3(8.25f, 0f, 0f), new Vector3(20f, 0f, 0f), new Vector3(0.5f, 17f, 1f));
		GameObject wallTop = Wall("WallTop", walls.transform, new Vector3(0f, 8.25f, 0f), new Vector3(0f, 20f, 0f), new Vector3(17f, 0.5f, 1f));
		GameObject wallBottom = Wall("WallBottom", walls.transform, new Vector3(0f, -8.25f, 0f), new Vector3(0f, -20f, 0f), new Vector3(17f, 0.5f, 1f));

		GameObject background = Make("Background", "Untagged", null, new Vector3(0f, 0f, 30f), new Vector3(30f, 40f, 1f));
		background.AddComponent<Renderer>();
		// The background slides from z = 30 to z = 5 over 2 seconds, the same period the walls
		// use.
		SpawnKinematicTranslationScript backgroundTranslation = background.AddComponent<SpawnKinematicTranslationScript>();
		backgroundTranslation.start = new Vector3(0f, 0f, 30f);
		backgroundTranslation.destination = new Vector3(0f, 0f, 5f);
		backgroundTranslation.translationPeriod = 2f;
		background.AddComponent<RenderQueueScript>().renderQueueValue = 1000;
		ScreenOrientationTransformScript backgroundOrientation = background.AddComponent<ScreenOrientationTransformScript>();
		// Both orientations keep the start position and only swap width and height: 30 by 40
		// upright, 40 by 30 on its side.
		backgroundOrientation.portraitPosition = backgroundTranslation.start;
		backgroundOrientation.portraitScale = new Vector3(30f, 40f, 1f);
		backgroundOrientation.landscapePosition = backgroundTranslation.start;
		backgroundOrientation.landscapeScale = new Vector3(40f, 30f, 1f);
		background.AddComponent<DeactivationScript>();
		GameObject pivot = Make("Pivot", "Untagged", null, new Vector3(0f, 0f, 1f), new Vector3(0.5f, 0.5f, 0.5f));
		pivot.AddComponent<Renderer>();
		pivot.AddComponent<MatchCameraOrientationScript>();

		Arrow("DragCWArrow");
		Arrow("TapCWArrow");
		Arrow("TapCCWArrow");

		GameObject ball = Make("Ball", "Ball", null, new Vector3(0f, 0f, 0.5f), Vector3.one);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<Renderer>();
		ball.AddComponent<Light>();
		ball.AddComponent<ParticleSystem>();
		ball.AddComponent<CameraGravityScript>().gravityConstant = 10f;
		ball.AddComponent<BallHitResolutionScript>().invulunerabilityPeriod = 2f;
		BallChargeColorScript ballChargeColorScript = ball.AddComponent<BallChargeColorScript>();
		ballChargeColorScript.hitsPerCharge = 5;
		ballChargeColorScript.baseColor = Color.white;
		ballChargeColorScript.chargedColor = Color.red;
		ball.AddComponent<BallStatisticsWatcherScript>();
		SquishyScript squishyScript = ball.AddComponent<SquishyScript>();
		squishyScript.maxSpeedMagnitude = 20f;
		squishyScript.squishModifier = 0.4f;
		// The charge particles are a child of the ball, so they follow it.
		Particles(Make("BallChargeParticleSystem", "BallChargeParticleSystem", ball.transform), ParticleIntensityModifierScript.ParticleSystemClassification.Ball);

		// All three triggers sit at the origin. Bounds spans ±21, enclosing the spawners at -12
		// and the wall start points at ±20. PlayArea spans ±8, matching the walls' inner faces.
		Trigger<SphereCollider>("SpawnSafetyTrigger", "SpawnSafetyTrigger", new Vector3(3f, 3f, 1f)).AddComponent<SpawnSafetyTriggerScript>();
		Trigger<BoxCollider>("Bounds", "Untagged", new Vector3(42f, 42f, 1f)).AddComponent<OutOfBoundsDespawnerScript>();
		Trigger<BoxCollider>("PlayArea", "Untagged", new Vector3(16f, 16f, 1f)).AddComponent<FadeActivationScript>();
		GameObject touchEmitter = Make("TouchEmitter", "Untagged", null);
		touchEmitter.AddComponent<ParticleSystem>();
		touchEmitter.AddComponent<ScreenTouchPositionScript>();

		GameObject globalLight = Make("Global Light", "Untagged", null);
		globalLight.AddComponent<Light>();
		GameObject levelController = Make("LevelController", "LevelController", null);
		LevelControllerScript levelControllerScript = levelController.AddComponent<LevelControllerScript>();
		SoundBankScript soundBankScript = levelController.AddComponent<SoundBankScript>();
		soundBankScript.toneId = 1;
		BackToMenuInputScript backToMenuInputScript = levelController.AddComponent<BackToMenuInputScript>();
		backToMenuInputScript.cameraRotateScript = cameraRotateScript;
		backToMenuInputScript.globalLightObject = globalLight;
		levelController.AddComponent<TimePauseScript>();
		levelController.AddComponent<TimerScript>();
		BallGravityDelayScript ballGravityDelayScript = levelController.AddComponent<BallGravityDelayScript>();
		ballGravityDelayScript.ball = ball;
		ballGravityDelayScript.ballGravityDelay = 3f;
		// Inspect fills only style, texture and audio fields, so it leaves the references wired
		// below untouched.
		Inspect(levelControllerScript);
		Inspect(soundBankScript);
		Inspect(backToMenuInputScript);

		levelControllerScript.masterPoolScript = masterPoolScript;
		// Each spawner sits at the middle of its segment: Top is placed at (-12, 5, 0), halfway
		// between y = 3 and y = 7.
		levelControllerScript.platformLeftSpawnerTop = Spawner("platformLeftSpawnerTop", masterPool, new Vector3(-12f, 3f, 0f), new Vector3(-12f, 7f, 0f));
		levelControllerScript.platformLeftSpawnerMid = Spawner("platformLeftSpawnerMid", masterPool, new Vector3(-12f, -2f, 0f), new Vector3(-12f, 2f, 0f));
		levelControllerScript.platformLeftSpawnerBottom = Spawner("platformLeftSpawnerBottom", masterPool, new Vector3(-12f, -7f, 0f), new Vector3(-12f, -3f, 0f));
		// This spawner covers y = -7 to 7, the range of the three above together;
		// platformBottomSpawner does the same along x.
		levelControllerScript.platformLeftSpawner = Spawner("platformLeftSpawner", masterPool, new Vector3(-12f, -7f, 0f), new Vector3(-12f, 7f, 0f));
		levelControllerScript.platformBottomSpawnerLeft = Spawner("platformBottomSpawnerLeft", masterPool, new Vector3(-7f, -12f, 0f), new Vector3(-3f, -12f, 0f));
		levelControllerScript.platformBottomSpawnerCenter = Spawner("platformBottomSpawnerCenter", masterPool, new Vector3(-2f, -12f, 0f), new Vector3(2f, -12f, 0f));
		levelControllerScript.platformBottomSpawnerRight = Spawner("platformBottomSpawnerRight", masterPool, new Vector3(3f, -12f, 0f), new Vector3(7f, -12f, 0f));
		levelControllerScript.platformBottomSpawner = Spawner("platformBottomSpawner", masterPool, new Vector3(-7f, -12f, 0f), new Vector3(7f, -12f, 0f));
		levelControllerScript.platformWallLeft = wallLeft;
		levelControllerScript.platformWallRight = wallRight;
		levelControllerScript.platformWallTop = wallTop;
		levelControllerScript.platformWallBottom = wallBottom;
		levelControllerScript.backgroundObject = background;
		levelControllerScript.pivotObject = pivot;
		levelControllerScript.balanceParticleObject = CampaignParticles("balanceParticleObject");
		levelControllerScript.perpetuityParticleObject = CampaignParticles("perpetuityParticleObject");
		levelControllerScript.nullificationParticleObjectA = CampaignParticles("nullificationParticleObjectA");
		levelControllerScript.nullificationParticleObjectB = CampaignParticles("nullificationParticleObjectB");
		levelControllerScript.fluxParticleObject = CampaignParticles("fluxParticleObject");
		levelControllerScript.transferenceParticleObject = CampaignParticles("transferenceParticleObject");
		levelControllerScript.ballObject = ball;
		levelControllerScript.Timer3DText = timer3DText;
		levelControllerScript.soundBankScript = soundBankScript;
	}

	static GameObject Text3D(string _name, string _tag, Transform _parent, Vector3 _localPosition)
	{
		GameObject text = Make(_name, _tag, _parent, _localPosition, Vector3.one);
		Text3DScript text3DScript = text.AddComponent<Text3DScript>();
		text3DScript.textMesh = text.AddComponent<TextMesh>();
		// The renderer starts disabled, so a new text draws nothing at first.
		text.AddComponent<Renderer>().enabled = false;
		text3DScript.color = Color.white;
		text3DScript.totalTimeOpaqueDuringFadeInOut = 1.5f;
		return text;
	}

	/// <summary>A pool for an inactive prefab.</summary>
	static ObjectPoolScript Pool(string _name, string _tag, int _poolSize, GameObject _prefab)
	{
		// The pool only records its size and prefab here; the prefab stays a separate, inactive
		// object in the scene.
		ObjectPoolScript pool = Make(_name, _tag, null).AddComponent<ObjectPoolScript>();
		pool.poolSize = _poolSize;
		pool.prefab = _prefab;
		return pool;
	}

	static GameObject Particles(GameObject _object, ParticleIntensityModifierScript.ParticleSystemClassification _classification)
	{
		_object.AddComponent<ParticleSystem>();
		ParticleIntensityModifierScript particleIntensityModifierScript = _object.AddComponent<ParticleIntensityModifierScript>();
		particleIntensityModifierScript.particleSystemEnabled = true;
		particleIntensityModifierScript.particleSystemClassification = _classification;
		return _object;
	}

	static ColorScript Colors(GameObject _object, Color _defaultColor, Color _hitColor)
	{
		_object.AddComponent<Renderer>().material.color = _defaultColor;
		ColorScript colorScript = _object.AddComponent<ColorScript>();
		colorScript.colorTransitionPeriod = 1f;
		colorScript.fadePeriod = 1f;
		colorScript.fadeState = ColorScript.FadeState.Inactive;
		colorScript.defaultColor = _defaultColor;
		colorScript.hitColor = _hitColor;
		return colorScript;
	}

	/// <summary>
	/// A pooled platform: the moving root, a piece with the given tag that scores, charges and
	/// sounds, and the collision resolver that catches a crushed ball.
	/// </summary>
	static GameObject Platform(string _name, string _pieceTag, Color _color)
	{
		GameObject root = PlatformRoot(_name);
		GameObject piece = Make("Piece", _pieceTag, root.transform);
		piece.AddComponent<BoxCollider>();
		piece.AddComponent<Rigidbody>().isKinematic = true;
		// The hit color adds 0.5 to each channel at full alpha, with no cap. The grey (0.25, 0.25,
		// 0.25, 0.5) hits as (0.75, 0.75, 0.75, 1), and the ice color as (1, 1.3, 1.5, 1).
		Colors(piece, _color, new Color(_color.r + 0.5f, _color.g + 0.5f, _color.b + 0.5f, 1f)).particleSystemObject = Particles(Make("Particles", "Untagged", piece.transform), ParticleIntensityModifierScript.ParticleSystemClassification.Miscellaneous);
		piece.AddComponent<CollisionScorePointScript>().basePointValue = 1;
		piece.AddComponent<BallChargeCollisionScript>();
		PlatformSoundTriggerScript platformSoundTriggerScript = piece.AddComponent<PlatformSoundTriggerScript>();
		platformSoundTriggerScript.toneId = 2;
		platformSoundTriggerScript.triggerPeriod = 0.1f;
		// The resolver is a sibling of the piece, and its own tag keeps PlatformPiece from
		// returning it.
		Make("CollisionResolver", "CollisionResolver", root.transform).AddComponent<BoxCollider>();
		return root;
	}

	static GameObject PlatformRoot(string _name)
	{
		GameObject root = Make(_name, "PlatformRootObject", null);
		root.AddComponent<LinearKinematicMovementScript>();
		DespawnScript despawnScript = root.AddComponent<DespawnScript>();
		despawnScript.fadeTimePeriod = 1f;
		// DespawnScript stays disabled and the root inactive, so a prefab neither despawns nor
		// runs until it is copied and activated.
		despawnScript.enabled = false;
		root.AddComponent<BoxCollider>().isTrigger = true;
		root.active = false;
		return root;
	}

	static GameObject PlatformPiece(GameObject _root)
	{
		// Returns the first direct child tagged Platform or DeathObject, or null when there is
		// none, as for a wormhole root.
		foreach (Transform child in _root.transform)
		{
			if (child.tag == "Platform" || child.tag == "DeathObject")
				return child.gameObject;
		}
		return null;
	}

	/// <summary>A platform cube whose trigger field pulls (strength below 0) or pushes the ball in pulses.</summary>
	static GameObject GravityPlatform(string _name, Color _color, float _strength)
	{
		GameObject root = Platform(_name, "Platform", _color);
		GameObject piece = PlatformPiece(root);
		// The trigger sphere shares the piece with its box collider and reaches radius 3 around
		// it.
		SphereCollider field = piece.AddComponent<SphereCollider>();
		field.isTrigger = true;
		field.radius = 3f;
		GravityFieldScript gravityFieldScript = piece.AddComponent<GravityFieldScript>();
		gravityFieldScript.strength = _strength;
		gravityFieldScript.pulsePeriod = 0.5f;
		return root;
	}

	static GameObject Wormhole()
	{
		GameObject root = PlatformRoot("WormholePlatform");
		// A wormhole has no Piece child, only a TeleportObject, so it carries no score, charge or
		// sound scripts.
		root.AddComponent<ParticleSystem>();
		GameObject teleport = Make("TeleportObject", "TeleportObject", root.transform, Vector3.zero, new Vector3(1.5f, 1.5f, 1.5f));
		teleport.AddComponent<SphereCollider>().isTrigger = true;
		Colors(teleport, Color.cyan, Color.yellow);
		teleport.AddComponent<TeleportScript>().coolDownPeriod = 2f;
		return root;
	}

	static GameObject Explosion(string _name, float _duration)
	{
		GameObject explosion = Particles(Make(_name, "Untagged", null), ParticleIntensityModifierScript.ParticleSystemClassification.Miscellaneous);
		explosion.AddComponent<Renderer>();
		// Particles has just added the ParticleSystem, so the duration can be set only after that
		// call.
		explosion.GetComponent<ParticleSystem>().duration = _duration;
		explosion.AddComponent<DeactivateParticleSystemScript>();
		explosion.AddComponent<RandomOrientationScript>();
		explosion.active = false;
		return explosion;
	}

	/// <summary>A wall slides in from its start point; it repels, sounds, shakes, scores and charges as a pattern sets it.</summary>
	static GameObject Wall(string _name, Transform _walls, Vector3 _destination, Vector3 _start, Vector3 _scale)
	{
		// The wall is placed at its start point; SpawnKinematicTranslationScript holds the
		// destination.
		GameObject wall = Make(_name, "Platform", _walls, _start, _scale);
		wall.AddComponent<BoxCollider>();
		Colors(wall, new Color(0.25f, 0.25f, 0.25f, 0.5f), Color.white);
		wall.AddComponent<RepelScript>();
		wall.AddComponent<PlatformSoundTriggerScript>().triggerPeriod = 0.1f;
		SpawnKinematicTranslationScript spawnKinematicTranslationScript = wall.AddComponent<SpawnKinematicTranslationScript>();
		spawnKinematicTranslationScript.start = _start;
		spawnKinematicTranslationScript.destination = _destination;
		spawnKinematicTranslationScript.translationPeriod = 2f;
		ShakeScript shakeScript = wall.AddComponent<ShakeScript>();
		shakeScript.intensityModifier = 0.01f;
		// Shaking stays off until something enables it.
		shakeScript.enabled = false;
		wall.AddComponent<CollisionScorePointScript>().basePointValue = 1;
		wall.AddComponent<BallChargeCollisionScript>();
		return wall;
	}

	static void Arrow(string _tag)
	{
		// Name and tag are the same string. At z = -1 the arrow sits one unit off the play plane,
		// toward the camera.
		GameObject arrow = Make(_tag, _tag, null, new Vector3(0f, 0f, -1f), new Vector3(4f, 4f, 1f));
		Colors(arrow, Color.white, Color.white).fadePeriod = 2f;
		// renderer is non-null only because Colors has just added a Renderer.
		arrow.renderer.enabled = false;
		arrow.AddComponent<OrientToCameraScript>();
	}

	static GameObject Trigger<T>(string _name, string _tag, Vector3 _scale) where T : Collider
	{
		GameObject trigger = Make(_name, _tag, null, Vector3.zero, _scale);
		trigger.AddComponent<T>().isTrigger = true;
		return trigger;
	}

	/// <summary>Left spawners send platforms along +X, bottom ones along +Y.</summary>
	static GameObject Spawner(string _name, GameObject _masterPool, Vector3 _startPoint, Vector3 _stopPoint)
	{
		GameObject spawner = Make(_name, "Untagged", null, (_startPoint + _stopPoint) / 2f, Vector3.one);
		PlatformSpawnScript platformSpawnScript = spawner.AddComponent<PlatformSpawnScript>();
		platformSpawnScript.masterPoolObject = _masterPool;
		platformSpawnScript.startPoint = _startPoint;
		platformSpawnScript.stopPoint = _stopPoint;
		// Only the left spawners start left of x = -10 (at -12). The bottom ones start between -7
		// and 3, so they move up.
		platformSpawnScript.movementDirection = _startPoint.x < -10f ? Vector3.right : Vector3.up;
		spawner.active = false;
		return spawner;
	}

	static GameObject CampaignParticles(string _name)
	{
		GameObject particles = Particles(Make(_name, "Untagged", null, new Vector3(0f, 0f, 4f), Vector3.one), ParticleIntensityModifierScript.ParticleSystemClassification.Background);
		particles.active = false;
		return particles;
	}
}
