/*
 * Runs one level of play: Start caches scene references, resets the scores and calls SetPattern
 * for the pattern stored in GameStateScript. Each frame, Update advances the clocks and restyles
 * the campaign's particles. In Campaign mode, when levelTimeRemaining runs out, it awards points,
 * shows notices and moves GameStateScript to the next pattern, or marks the campaign finished when
 * no further pattern is allowed. In Endurance mode it awards points, intensifies the same pattern
 * and restarts its clock. OnGUI draws the score and timer labels for the current orientation, and
 * SpawnPlatform places pooled platforms as static pieces.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class LevelControllerScript : MonoBehaviour
{
	/// <summary>
	/// Pool that SpawnPlatform draws every platform object from.
	/// </summary>
	public MasterPoolScript masterPoolScript;

	/// <summary>
	/// Start caches the PlatformSpawnScript of each of these four bottom spawner objects into the
	/// matching private fields.
	/// </summary>
	public GameObject platformBottomSpawnerLeft;
	public GameObject platformBottomSpawnerCenter;
	public GameObject platformBottomSpawnerRight;
	public GameObject platformBottomSpawner;

	/// <summary>
	/// Start caches the PlatformSpawnScript of each of these four left spawner objects the same
	/// way.
	/// </summary>
	public GameObject platformLeftSpawnerTop;
	public GameObject platformLeftSpawnerMid;
	public GameObject platformLeftSpawnerBottom;
	public GameObject platformLeftSpawner;

	public GameObject platformWallBottom;
	public GameObject platformWallTop;
	public GameObject platformWallRight;
	public GameObject platformWallLeft;

	public GameObject timer;
	public GameObject backgroundObject;
	public GameObject pivotObject;

	/// <summary>
	/// One particle object per campaign, with two for Nullification. SetPattern activates the
	/// current campaign's object, and UpdateParticleSystem restyles the ParticleSystem cached from
	/// it.
	/// </summary>
	public GameObject balanceParticleObject;
	public GameObject perpetuityParticleObject;
	public GameObject nullificationParticleObjectA;
	public GameObject nullificationParticleObjectB;
	public GameObject fluxParticleObject;
	public GameObject transferenceParticleObject;

	/// <summary>
	/// Found by tag in Start. SetPattern fades them in and out while isFirstPatternInitialization
	/// is true, with the two tap arrows or the one drag arrow chosen by GameStateScript.inputMode.
	/// </summary>
	private GameObject dragCWArrowObject;
	private GameObject tapCCWArrowObject;
	private GameObject tapCWArrowObject;

	public GameObject ballObject;

	private ParticleSystem balanceParticleSystem;
	private ParticleSystem perpetuityParticleSystem;
	private ParticleSystem nullificationParticleSystemA;
	private ParticleSystem nullificationParticleSystemB;
	private ParticleSystem fluxParticleSystem;
	private ParticleSystem transferenceParticleSystem;

	/// <summary>
	/// Copied once in Start from GameStateScript.currentCampaign. It picks the music, the particle
	/// styling and the pattern setter.
	/// </summary>
	Campaign campaignState;
	public GameObject Timer3DText;
	Text3DScript timer3DTextScript;
	Text3DScript notificationTextScript;
	Text3DScript subnotificationTextScript;
	/// <summary>
	/// Every object placed by SpawnPlatform is appended here.
	/// </summary>
	List <GameObject> spawnedObjects;
	public SoundBankScript soundBankScript;

	/// <summary>
	/// One music track per campaign. SetPattern starts the current one and PauseMusic pauses or
	/// resumes it.
	/// </summary>
	public AudioSource balanceMusic;
	public AudioSource perpetuityMusic;
	public AudioSource nullificationMusic;
	public AudioSource fluxMusic;
	public AudioSource transferenceMusic;

	private PlatformSpawnScript platformBottomSpawnScriptLeft;
	private PlatformSpawnScript platformBottomSpawnScriptCenter;
	private PlatformSpawnScript platformBottomSpawnScript;
	private PlatformSpawnScript platformBottomSpawnScriptRight;

	private PlatformSpawnScript platformLeftSpawnScriptTop;
	private PlatformSpawnScript platformLeftSpawnScriptMid;
	private PlatformSpawnScript platformLeftSpawnScript;
	private PlatformSpawnScript platformLeftSpawnScriptBottom;

	/// <summary>
	/// Pool of floating score texts, looked up by tag in Start, used when a pattern's timer runs
	/// out.
	/// </summary>
	private ObjectPoolScript scorePoint3DTextPool;

	private Renderer backgroundRenderer;
	private Renderer pivotRenderer;

	public GUIStyle font;

	/// <summary>
	/// Mirrors GameStateScript.currentPattern. Values of 1 or less hide all OnGUI labels, and
	/// labels show patternId - 1.
	/// </summary>
	private int patternId;
	/// <summary>
	/// Reset to 0 by SetPattern. Each Endurance timer expiry pays 5 extra points per intensity step
	/// before the pattern is intensified.
	/// </summary>
	public int patternIntensity;
	/// <summary>
	/// Counts down in Update while the level is not frozen. In Endurance it is refilled from
	/// totalLevelTime at each expiry.
	/// </summary>
	public float levelTimeRemaining;
	private float totalLevelTime;
	/// <summary>
	/// Counts up every frame, even when frozen, and SetPattern resets it to 0.
	/// </summary>
	public float levelTimePassed;

	/// <summary>
	/// Highest levelTimePassed seen in Endurance. Start zeroes it after its SetPattern call.
	/// </summary>
	private float bestTime;
	private bool isFirstPatternInitialization;
	/// <summary>
	/// When true, levelTimeRemaining stops in both modes, so no pattern change or intensify can
	/// fire. levelTimePassed and the Endurance best time keep going.
	/// </summary>
	public bool freezeAtCurrentLevel;
	private bool isCampaignFinished;

	/// <summary>
	/// Fraction of the pattern time used up, 0 at the start and 1 at the end. It needs a nonzero
	/// totalLevelTime, which the per-campaign pattern setters provide.
	/// </summary>
	public float GetLevelTimeCompletePercentage ()
	{
		// Example: with totalLevelTime 60 and 15 seconds left, this returns 1 - 15/60 = 0.75. Once
		// the remaining time goes negative the result passes 1.
		return 1.0f - levelTimeRemaining / totalLevelTime;
	}
	
	public bool GetIsCampaignFinished ()
	{
		return isCampaignFinished;
	}

	/// <summary>
	/// Every reference below must be cached before SetPattern runs, since SetPattern uses the
	/// arrows, music and particle objects, and its pattern setters may spawn platforms into
	/// spawnedObjects.
	/// </summary>
	void Start ()
	{
		// AutoRotation lets any of the four orientations handled by OnGUI occur.
		Screen.orientation = ScreenOrientation.AutoRotation;

		//set initial campaign state
		isCampaignFinished = false;
		GameStateScript.ResetScore ();
		GameStateScript.ResetHighScore ();
		soundBankScript = gameObject.GetComponent <SoundBankScript> ();
		campaignState = GameStateScript.currentCampaign;
		patternId = GameStateScript.currentPattern;
		isFirstPatternInitialization = true;
		spawnedObjects = new List<GameObject> ();
		// The scene needs objects tagged Score3DTextPool and Ball. Otherwise the lookup returns
		// null and these lines or the later pattern-complete code fail.
		scorePoint3DTextPool = GameObject.FindGameObjectWithTag ("Score3DTextPool").GetComponent <ObjectPoolScript> ();
		ballObject = GameObject.FindGameObjectWithTag ("Ball");

		//update 3D text objects
		foreach (Transform child in GameObject.FindGameObjectWithTag ("MainCamera").transform)
		{
			if (child.tag == "NotificationText")
			{
				notificationTextScript = child.GetComponent <Text3DScript> ();
			}
			else if (child.tag == "SubnotificationText")
			{
				subnotificationTextScript = child.GetComponent <Text3DScript> ();
			}
		}
		timer3DTextScript = Timer3DText.GetComponent <Text3DScript> ();

		backgroundRenderer = backgroundObject.renderer;
		// The background starts as a dark grey.
		backgroundRenderer.material.color = new Color (0.25f, 0.25f, 0.25f, 1.0f);
		pivotRenderer = pivotObject.renderer;

		platformLeftSpawnScriptTop = platformLeftSpawnerTop.GetComponent <PlatformSpawnScript> ();
		platformLeftSpawnScriptMid = platformLeftSpawnerMid.GetComponent <PlatformSpawnScript> ();
		platformLeftSpawnScriptBottom = platformLeftSpawnerBottom.GetComponent <PlatformSpawnScript> ();
		platformLeftSpawnScript = platformLeftSpawner.GetComponent <PlatformSpawnScript> ();

		platformBottomSpawnScriptLeft = platformBottomSpawnerLeft.GetComponent <PlatformSpawnScript> ();
		platformBottomSpawnScriptCenter = platformBottomSpawnerCenter.GetComponent <PlatformSpawnScript> ();
		platformBottomSpawnScriptRight = platformBottomSpawnerRight.GetComponent <PlatformSpawnScript> ();
		platformBottomSpawnScript = platformBottomSpawner.GetComponent <PlatformSpawnScript> ();

		balanceParticleSystem = balanceParticleObject.GetComponent <ParticleSystem> ();
		perpetuityParticleSystem = perpetuityParticleObject.GetComponent <ParticleSystem> ();
		nullificationParticleSystemA = nullificationParticleObjectA.GetComponent <ParticleSystem> ();
		nullificationParticleSystemB = nullificationParticleObjectB.GetComponent <ParticleSystem> ();
		fluxParticleSystem = fluxParticleObject.GetComponent <ParticleSystem> ();
		transferenceParticleSystem = transferenceParticleObject.GetComponent <ParticleSystem> ();

		dragCWArrowObject = GameObject.FindGameObjectWithTag ("DragCWArrow");
		tapCWArrowObject = GameObject.FindGameObjectWithTag ("TapCWArrow");
		tapCCWArrowObject = GameObject.FindGameObjectWithTag ("TapCCWArrow");
		
		// Loads whatever pattern GameStateScript currently holds, which may be past the first one.
		SetPattern (patternId);

		bestTime = 0.0f;
	}
	
	/// <summary>
	/// Draws nothing for patternId 0 or 1, and nothing for orientations other than the four listed.
	/// The four cases differ only in font size and label rectangles. Once the campaign is finished,
	/// only the score label remains.
	/// </summary>
	void OnGUI ()
	{
		if (patternId <= 1)
		{
			return;
		}

		switch (Screen.orientation)
		{
		case ScreenOrientation.Portrait:
			// The font scales with screen height against a 1024-pixel base. Example: a height of
			// 2048 gives (int)(15 * 2) = 30.
			font.fontSize = (int) (15.0f * (Screen.height / 1024.0f));

			if (!isCampaignFinished)
			{
				switch (GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign:
					// patternId is shown minus one, so patternId 2 reads "Pattern - 1". The
					// remaining time is floored, so 9.9 s shows as 9.
					GUI.Label (new Rect (Screen.width * 0.65f,
				                  	Screen.height * 0.9f,
				                  	Screen.width * 0.3333f,
				                  	Screen.height * 0.0488f),
				           	"Pattern - " + (patternId - 1) +
				           	"\nTime remaining - " + Mathf.FloorToInt (levelTimeRemaining).ToString () + " s", font);
					break;
				case GameStateScript.GameMode.Endurance:
					// The Endurance label adds intensity, time passed and best time, each floored
					// to whole seconds.
					GUI.Label (new Rect (Screen.width * 0.65f,
					                     Screen.height * 0.9f,
					                     Screen.width * 0.3333f,
					                     Screen.height * 0.0488f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nIntensity - " + patternIntensity.ToString () +
					           	"\nTime passed - " + Mathf.FloorToInt (levelTimePassed).ToString () + " s" +
					           	"\n Best time - " + Mathf.FloorToInt (bestTime).ToString () + " s", font);
					break;
				}
			}

			// The score label is drawn in every state of the four orientation cases, including
			// after the campaign ends.
			GUI.Label (new Rect (Screen.width * 0.05f,
			                     Screen.height * 0.9f,
			                     Screen.width * 0.3333f,
			                     Screen.height * 0.0488f),
			           "Current score - " + GameStateScript.currentPoints.ToString () +
			           "\nHigh score - " + GameStateScript.highScore.ToString (), font);

			break;
		case ScreenOrientation.PortraitUpsideDown:
			font.fontSize = (int) (15.0f * (Screen.height / 1024.0f));

			if (!isCampaignFinished)
			{
				switch (GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign:
					GUI.Label (new Rect (Screen.width * 0.65f,
					                     Screen.height * 0.9f,
					                     Screen.width * 0.3333f,
					                     Screen.height * 0.0488f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nTime remaining - " + Mathf.FloorToInt (levelTimeRemaining).ToString () + " s", font);
					break;
				case GameStateScript.GameMode.Endurance:
					GUI.Label (new Rect (Screen.width * 0.65f,
					                     Screen.height * 0.9f,
					                     Screen.width * 0.3333f,
					                     Screen.height * 0.0488f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nIntensity - " + patternIntensity.ToString () +
					           	"\nTime passed - " + Mathf.FloorToInt (levelTimePassed).ToString () + " s" +
					           	"\n Best time - " + Mathf.FloorToInt (bestTime).ToString () + " s", font);
					break;
				}
			}

			GUI.Label (new Rect (Screen.width * 0.05f,
			                     Screen.height * 0.9f,
			                     Screen.width * 0.3333f,
			                     Screen.height * 0.0488f),
			           	"Current score - " + GameStateScript.currentPoints.ToString () +
			           	"\nHigh score - " + GameStateScript.highScore.ToString (), font);

			break;
		case ScreenOrientation.LandscapeLeft:
			// Landscape uses a 25 base, so a height of 1024 gives size 25.
			font.fontSize = (int) (25.0f * (Screen.height / 1024.0f));

			if (!isCampaignFinished)
			{
				switch (GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign:
					// In landscape the width and height fractions swap relative to portrait: a
					// narrow, tall rectangle near the bottom right.
					GUI.Label (new Rect (Screen.width * 0.8f,
					                     Screen.height * 0.7f,
					                     Screen.width * 0.0488f,
					                     Screen.height * 0.3333f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nTime remaining - " + Mathf.FloorToInt (levelTimeRemaining).ToString () + " s", font);
					break;
				case GameStateScript.GameMode.Endurance:
					GUI.Label (new Rect (Screen.width * 0.8f,
					                     Screen.height * 0.7f,
					                     Screen.width * 0.0488f,
					                     Screen.height * 0.3333f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nIntensity - " + patternIntensity.ToString () +
					           	"\nTime passed - " + Mathf.FloorToInt (levelTimePassed).ToString () + " s" +
					           	"\n Best time - " + Mathf.FloorToInt (bestTime).ToString () + " s", font);
					break;
				}
			}

			GUI.Label (new Rect (Screen.width * 0.05f,
			                     Screen.height * 0.7f,
			                     Screen.width * 0.0488f,
			                     Screen.height * 0.3333f),
			           	"Current score - " + GameStateScript.currentPoints.ToString () +
			           	"\nHigh score - " + GameStateScript.highScore.ToString (), font);

			break;
		case ScreenOrientation.LandscapeRight:
			font.fontSize = (int) (25.0f * (Screen.height / 1024.0f));

			if (!isCampaignFinished)
			{
				switch (GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign:
					GUI.Label (new Rect (Screen.width * 0.8f,
					                     Screen.height * 0.7f,
					                     Screen.width * 0.0488f,
					                     Screen.height * 0.3333f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nTime remaining - " + Mathf.FloorToInt (levelTimeRemaining).ToString () + " s", font);
					break;
				case GameStateScript.GameMode.Endurance:
					GUI.Label (new Rect (Screen.width * 0.8f,
					                     Screen.height * 0.7f,
					                     Screen.width * 0.0488f,
					                     Screen.height * 0.3333f),
					           	"Pattern - " + (patternId - 1) +
					           	"\nIntensity - " + patternIntensity.ToString () +
					           	"\nTime passed - " + Mathf.FloorToInt (levelTimePassed).ToString () + " s" +
					           	"\n Best time - " + Mathf.FloorToInt (bestTime).ToString () + " s", font);
					break;
				}
			}

			GUI.Label (new Rect (Screen.width * 0.05f,
			                     Screen.height * 0.7f,
			                     Screen.width * 0.0488f,
			                     Screen.height * 0.3333f),
			           	"Current score - " + GameStateScript.currentPoints.ToString () +
			           	"\nHigh score - " + GameStateScript.highScore.ToString (), font);

			break;
		}
	}
	
	/// <summary>
	/// The clocks and visual updates run before the mode logic, so they continue even while the
	/// level is frozen or the campaign is finished.
	/// </summary>
	void Update ()
	{
		levelTimePassed += Time.deltaTime;
		GameStateScript.totalSecondsPlayed += Time.deltaTime;
		Update3DTimerText ();
		UpdateParticleSystem ();

		switch (GameStateScript.gameMode)
		{
		case GameStateScript.GameMode.Campaign:
			if (freezeAtCurrentLevel)
			{
				return;
			}

			levelTimeRemaining -= Time.deltaTime;

			// Nothing happens until the remaining time reaches zero or below. A single frame's
			// overshoot is not carried into the next pattern.
			if (levelTimeRemaining > 0.0f)
			{
				return;
			}

			//if the pattern is not the last pattern for its campaign
			if (GameStateScript.CanIncrementPattern (false))
			{
				//only the first pattern initialization is not successful
				if (!isFirstPatternInitialization && patternId > 1)
				{
					//display pattern complete text
					Transform ballTransform = ballObject.transform;
					// Base 200 plus 0, 25 or 50 for each of three modifiers. Example: Medium
					// gravity, High timer and Low platform speed give 200 + 25 + 50 + 0 = 275.
					int newPoints = 200;

					switch (GameStateScript.gravityIntensityModifier)
					{
					case GameStateScript.GravityIntensityModifier.Low:
						break;
					case GameStateScript.GravityIntensityModifier.Medium:
						newPoints += 25;
						break;
					case GameStateScript.GravityIntensityModifier.High:
						newPoints += 50;
						break;
					}

					switch (GameStateScript.timerModifier)
					{
					case GameStateScript.TimerModifier.Low:
						break;
					case GameStateScript.TimerModifier.Medium:
						newPoints += 25;
						break;
					case GameStateScript.TimerModifier.High:
						newPoints += 50;
						break;
					}

					switch (GameStateScript.platformSpeedModifier)
					{
					case GameStateScript.PlatformSpeedModifier.Low:
						break;
					case GameStateScript.PlatformSpeedModifier.Medium:
						newPoints += 25;
						break;
					case GameStateScript.PlatformSpeedModifier.High:
						newPoints += 50;
						break;
					}

					GameStateScript.UpdateScore (newPoints);

					// The floating points text appears at the ball's x and y, with z fixed at
					// -1.5.
					GameObject score3DText = scorePoint3DTextPool.GetNextObject ();
					score3DText.transform.position = new Vector3 (ballTransform.position.x,
					                                              ballTransform.position.y,
					                                              -1.5f);
					Text3DScript score3DTextScript = score3DText.GetComponent <Text3DScript> ();
					score3DTextScript.SetText (newPoints.ToString ());
					score3DTextScript.active = true;
					score3DTextScript.FadeInOutText ();

					//update notification text
					notificationTextScript.SetText ("Pattern Cleared!");
					notificationTextScript.active = true;
					notificationTextScript.FadeInOutText ();

					//unlock the next campaign if the last pattern of the campaign is incrementing
					if (patternId == 5)
					{
						int unlockCampaignId = 0;
						string unlockCampaignText = string.Empty;

						switch (GameStateScript.currentCampaign)
						{
						case Campaign.Balance:
							unlockCampaignId = 0;
							unlockCampaignText = "Perpetuity unveiled...";
							break;
						case Campaign.Perpetuity:
							unlockCampaignId = 1;
							unlockCampaignText = "Nullification encroaching...";
							break;
						case Campaign.Nullification:
							unlockCampaignId = 2;
							unlockCampaignText = "Flux generated...";
							break;
						case Campaign.Flux:
							unlockCampaignId = 3;
							unlockCampaignText = "Transference induced...";
							break;
						case Campaign.Transference:
							unlockCampaignId = 4;
							break;
						}

						// The sub-notice shows only while entry 6 of that row is still false, so
						// the message is not repeated once the flag is set.
						if (!GameStateScript.unlockedPatterns [unlockCampaignId, 6])
						{
							subnotificationTextScript.SetText (unlockCampaignText);
							subnotificationTextScript.active = true;
							subnotificationTextScript.FadeInOutText ();
						}
					}
				}

				//increment the pattern data normally
				GameStateScript.IncrementPattern ();
				patternId = GameStateScript.currentPattern;
				SetPattern (patternId);
				GameStateScript.UpdateUnlockedPatterns ();
			}

			//else the current campaign is finished
			else if (!isCampaignFinished)
			{
				//increment the pattern data after its value has been taken into account
				GameStateScript.currentPattern++;
				patternId = GameStateScript.currentPattern;
				SetPattern (patternId);

				//update notification text
				string notification = string.Empty;

				switch (GameStateScript.currentCampaign)
				{
				case Campaign.Balance:
					notification = "Balance achieved!";
					break;
				case Campaign.Perpetuity:
					notification = "Perpetuity channeled!";
					break;
				case Campaign.Nullification:
					notification = "Nullification thwarted!";
					break;
				case Campaign.Flux:
					notification = "Flux counteracted!";
					break;
				case Campaign.Transference:
					notification = "Transference negated!";
					break;
				}

				notificationTextScript.SetText (notification);
				notificationTextScript.active = true;
				// FadeInText is used here instead of FadeInOutText, unlike the other notices.
				notificationTextScript.FadeInText ();

				//update subnotification text
				subnotificationTextScript.SetText ("Congratulations!!!");
				subnotificationTextScript.active = true;
				subnotificationTextScript.FadeInText ();

				isCampaignFinished = true;
				GameStateScript.UpdateUnlockedPatterns ();
			}
			break;
		// The best time updates before the freeze check, so a frozen Endurance run still records
		// it.
		case GameStateScript.GameMode.Endurance:
			//track best time
			if (levelTimePassed > bestTime)
			{
				bestTime = levelTimePassed;
			}

			if (freezeAtCurrentLevel)
			{
				return;
			}

			levelTimeRemaining -= Time.deltaTime;

			if (levelTimeRemaining > 0.0f)
			{
				return;
			}

			//display pattern complete text
			Transform enduranceBallTransform = ballObject.transform;
			// Base 100, with the gravity and timer modifiers but no platform-speed bonus. Example:
			// Medium gravity, Low timer and intensity 3 give 100 + 25 + 0 + 15 = 140.
			int endurancePoints = 100;
			
			switch (GameStateScript.gravityIntensityModifier)
			{
			case GameStateScript.GravityIntensityModifier.Low:
				break;
			case GameStateScript.GravityIntensityModifier.Medium:
				endurancePoints += 25;
				break;
			case GameStateScript.GravityIntensityModifier.High:
				endurancePoints += 50;
				break;
			}
			
			switch (GameStateScript.timerModifier)
			{
			case GameStateScript.TimerModifier.Low:
				break;
			case GameStateScript.TimerModifier.Medium:
				endurancePoints += 25;
				break;
			case GameStateScript.TimerModifier.High:
				endurancePoints += 50;
				break;
			}

			// The bonus uses the intensity before IntensifyCurrentPattern raises it below.
			endurancePoints += patternIntensity * 5;
			
			GameStateScript.UpdateScore (endurancePoints);

			IntensifyCurrentPattern ();
			// Refilled to the full pattern time, dropping any overshoot below zero.
			levelTimeRemaining = totalLevelTime;
			
			GameObject enduranceScore3DText = scorePoint3DTextPool.GetNextObject ();
			enduranceScore3DText.transform.position = new Vector3 (enduranceBallTransform.position.x,
			                                                       enduranceBallTransform.position.y,
			                                                       -1.5f);
			Text3DScript enduranceScore3DTextScript = enduranceScore3DText.GetComponent <Text3DScript> ();
			enduranceScore3DTextScript.SetText (endurancePoints.ToString ());
			enduranceScore3DTextScript.active = true;
			enduranceScore3DTextScript.FadeInOutText ();
			
			//update notification text
			notificationTextScript.SetText ("Pattern intensifying!");
			notificationTextScript.active = true;
			notificationTextScript.FadeInOutText ();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Returns while the Timer3DText object is active, before the first pattern, or after the
	/// campaign ends, so a new number only shows once the previous one has gone inactive.
	/// </summary>
	private void Update3DTimerText ()
	{
		if (Timer3DText.active || GameStateScript.currentPattern < 1 || isCampaignFinished)
		{
			return;
		}

		switch (GameStateScript.gameMode)
		{
		case GameStateScript.GameMode.Campaign:
			// Rounded, so 9.6 s becomes 10 and is shown. It shows every multiple of 10 and every
			// value of 5 or less, including 0 and negatives.
			int seconds = Mathf.RoundToInt (levelTimeRemaining);
			
			if (seconds <= 5 || seconds % 10 == 0)
			{
				timer3DTextScript.SetText (seconds.ToString ());
				timer3DTextScript.active = true;
				timer3DTextScript.FadeInOutText ();
			}
			break;
		case GameStateScript.GameMode.Endurance:
			int enduranceSeconds = Mathf.RoundToInt (levelTimePassed);

			// Endurance shows each nonzero multiple of 10 seconds passed. Values of 1000 and up
			// are drawn at half the character size so four digits fit.
			if (enduranceSeconds % 10 == 0 && enduranceSeconds != 0)
			{
				if (enduranceSeconds > 999)
				{
					timer3DTextScript.textMesh.characterSize = 1.0f;
				}
				else
				{
					timer3DTextScript.textMesh.characterSize = 2.0f;
				}
				timer3DTextScript.SetText (enduranceSeconds.ToString ());
				timer3DTextScript.active = true;
				timer3DTextScript.FadeInOutText ();
			}
			break;
		}
	}

	/// <summary>
	/// Restyles the current campaign's particles from the fraction of pattern time used. Skipped
	/// before the first pattern and after the campaign ends.
	/// </summary>
	void UpdateParticleSystem ()
	{
		if (GameStateScript.currentPattern < 1 || isCampaignFinished)
		{
			return;
		}
		// The same fraction as GetLevelTimeCompletePercentage. Only the lower bound is clamped, so
		// the sizes and speeds below can pass their end values once the remaining time goes
		// negative.
		float levelTimeLerp = 1.0f - (levelTimeRemaining / totalLevelTime);

		if (levelTimeLerp < 0.0f)
		{
			levelTimeLerp = 0.0f;
		}

		// A new random value each frame means Balance and Transference particles switch among four
		// start tints frame by frame. Example: 0.6 selects the third branch.
		float colourSpecifier = Random.Range (0.0f, 1.0f);

		switch (campaignState)
		{
		case Campaign.Balance:
			if (colourSpecifier < 0.25f)
			{
				// Color.Lerp clamps its t to 0 to 1, so colours stop at the target even when the
				// fraction passes 1.
				balanceParticleSystem.startColor = Color.Lerp (Color.white, Color.cyan, levelTimeLerp);
			}
			else if (colourSpecifier < 0.5f)
			{
				balanceParticleSystem.startColor = Color.Lerp (Color.white, Color.magenta, levelTimeLerp);
			}
			else if (colourSpecifier < 0.75f)
			{
				balanceParticleSystem.startColor = Color.Lerp (Color.white, Color.yellow, levelTimeLerp);
			}
			else
			{
				balanceParticleSystem.startColor = Color.white;
			}
			break;
		case Campaign.Perpetuity:
			if (levelTimeLerp < 0.25f)
			{
				// Piecewise growth. Example: a fraction of 0.6 falls in the third band and gives 1
				// + 0.6 * 1.5 = 1.9.
				perpetuityParticleSystem.startSize = 1.0f + levelTimeLerp;
			}
			else if (levelTimeLerp < 0.5f)
			{
				perpetuityParticleSystem.startSize = 1.0f + levelTimeLerp * 1.25f;
			}
			else  if (levelTimeLerp < 0.75f)
			{
				perpetuityParticleSystem.startSize = 1.0f + levelTimeLerp * 1.5f;
			}
			else
			{
				perpetuityParticleSystem.startSize = 1.0f + levelTimeLerp * 1.75f;
			}

			//calculate emission rate
			perpetuityParticleSystem.emissionRate = 5.0f + 10.0f * (1.0f - levelTimeLerp);

			//update particle system intensity
			switch (GameStateScript.backgroundParticleSystemIntensity)
			{
			case GameStateScript.ParticleIntensityModifier.Off:
				perpetuityParticleSystem.emissionRate = 0.0f;
				break;
			case GameStateScript.ParticleIntensityModifier.Low:
				perpetuityParticleSystem.emissionRate *= 0.5f;
				break;
			case GameStateScript.ParticleIntensityModifier.High:
				perpetuityParticleSystem.emissionRate *= 1.5f;
				break;
			}
			break;
		case Campaign.Nullification:
			nullificationParticleSystemA.startColor = Color.Lerp (Color.white, Color.red, levelTimeLerp);
			nullificationParticleSystemB.startColor = Color.Lerp (Color.white, Color.blue, levelTimeLerp);
			// Both nullification systems grow from 2 to 4 over the pattern.
			nullificationParticleSystemA.startSize = 2.0f + levelTimeLerp * 2.0f;
			nullificationParticleSystemB.startSize = 2.0f + levelTimeLerp * 2.0f;
			break;
		case Campaign.Flux:
			fluxParticleSystem.startColor = Color.Lerp (new Color (0.75f, 0.75f, 1.0f), new Color (0.75f, 0.0f, 0.75f), levelTimeLerp);
			// Start speed rises from 2 to 6 as the pattern progresses.
			fluxParticleSystem.startSpeed = 2.0f + 4.0f * levelTimeLerp;
			break;
		case Campaign.Transference:
			// Start size rises from 1 to 5 as the pattern progresses.
			transferenceParticleSystem.startSize = 1.0f + levelTimeLerp * 4.0f;

			if (colourSpecifier < 0.25f)
			{
				transferenceParticleSystem.startColor = Color.Lerp (Color.white, Color.red, levelTimeLerp);
			}
			else if (colourSpecifier < 0.5f)
			{
				transferenceParticleSystem.startColor = Color.Lerp (Color.white, Color.blue, levelTimeLerp);
			}
			else if (colourSpecifier < 0.75f)
			{
				transferenceParticleSystem.startColor = Color.Lerp (Color.white, Color.green, levelTimeLerp);
			}
			else
			{
				transferenceParticleSystem.startColor = Color.white;
			}
			break;
		}
	}
	
	/// <summary>
	/// Resets the intensity and time passed, starts the campaign's track if it is not already
	/// playing and the music volume is nonzero, activates its particle object, then hands the level
	/// number to the campaign's pattern setter. A track already playing carries over between
	/// patterns.
	/// </summary>
	private void SetPattern (int _difficultyLevel)
	{
		patternIntensity = 0;
		levelTimePassed = 0.0f;

		if (isFirstPatternInitialization)
		{
			switch (GameStateScript.inputMode)
			{
			case CameraRotateScript.InputMode.Tap:
				tapCWArrowObject.GetComponent <ColorScript> ().FadeInOutObject ();
				tapCCWArrowObject.GetComponent <ColorScript> ().FadeInOutObject ();
				break;
			case CameraRotateScript.InputMode.Drag:
				dragCWArrowObject.GetComponent <ColorScript> ().FadeInOutObject ();
				break;
			}
		}

		switch (campaignState)
		{
		case Campaign.Balance:
			if (balanceMusic.isPlaying == false)
			{
				balanceMusic.volume = GameStateScript.musicVolume;

				if (GameStateScript.musicVolume != 0.0f)
				{
					balanceMusic.Play ();
				}
			}
			if (!balanceParticleObject.active)
			{
				balanceParticleObject.active = true;
			}
			SetBalanceCampaignPattern (_difficultyLevel);
			break;
		case Campaign.Perpetuity:
			if (perpetuityMusic.isPlaying == false)
			{
				perpetuityMusic.volume = GameStateScript.musicVolume;

				if (GameStateScript.musicVolume != 0.0f)
				{
					perpetuityMusic.Play ();
				}
			}
			if (!perpetuityParticleObject.active)
			{
				perpetuityParticleObject.active = true;
			}
			SetPerpetuityCampaignPattern (_difficultyLevel);
			break;
		case Campaign.Nullification:
			if (nullificationMusic.isPlaying == false)
			{
				nullificationMusic.volume = GameStateScript.musicVolume;

				if (GameStateScript.musicVolume != 0.0f)
				{
					nullificationMusic.Play ();
				}
			}
			// The pair is activated only when both are inactive.
			if (!nullificationParticleObjectA.active && !nullificationParticleObjectB.active)
			{
				nullificationParticleObjectA.active = true;
				nullificationParticleObjectB.active = true;
			}
			SetNullificationCampaignPattern (_difficultyLevel);
			break;
		case Campaign.Flux:
			if (fluxMusic.isPlaying == false)
			{
				fluxMusic.volume = GameStateScript.musicVolume;

				if (GameStateScript.musicVolume != 0.0f)
				{
					fluxMusic.Play ();
				}
			}
			if (!fluxParticleObject.active)
			{
				fluxParticleObject.active = true;
			}
			SetFluxCampaignPattern (_difficultyLevel);
			break;
		case Campaign.Transference:
			if (transferenceMusic.isPlaying == false)
			{
				transferenceMusic.volume = GameStateScript.musicVolume;

				if (GameStateScript.musicVolume != 0.0f)
				{
					transferenceMusic.Play ();
				}
			}
			if (!transferenceParticleObject.active)
			{
				transferenceParticleObject.active = true;
			}
			SetTransferenceCampaignPattern (_difficultyLevel);
			break;
		// Polymorphism gets no music or particles, and its setter takes no level number.
		case Campaign.Polymorphism:
			SetPolymorphismPattern ();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// False resumes and true pauses. Tracks with zero volume are never touched, which matches
	/// SetPattern never starting them.
	/// </summary>
	public void PauseMusic (bool _isPaused)
	{
		// Only the track of campaignState is affected. Polymorphism and other campaigns do
		// nothing.
		switch (campaignState)
		{
		case Campaign.Balance:
			if (balanceMusic.volume != 0.0f)
			{
				if (!_isPaused)
				{
					balanceMusic.Play ();
				}
				else
				{
					balanceMusic.Pause ();
				}
			}
			break;
		case Campaign.Perpetuity:
			if (perpetuityMusic.volume != 0.0f)
			{
				if (!_isPaused)
				{
					perpetuityMusic.Play ();
				}
				else
				{
					perpetuityMusic.Pause ();
				}
			}
			break;
		case Campaign.Nullification:
			if (nullificationMusic.volume != 0.0f)
			{
				if (!_isPaused)
				{
					nullificationMusic.Play ();
				}
				else
				{
					nullificationMusic.Pause ();
				}
			}
			break;
		case Campaign.Flux:
			if (fluxMusic.volume != 0.0f)
			{
				if (!_isPaused)
				{
					fluxMusic.Play ();
				}
				else
				{
					fluxMusic.Pause ();
				}
			}
			break;
		case Campaign.Transference:
			if (transferenceMusic.volume != 0.0f)
			{
				if (!_isPaused)
				{
					transferenceMusic.Play ();
				}
				else
				{
					transferenceMusic.Pause ();
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Takes a pooled platform, places its root at the position and stops its linear movement.
	/// Scale and rotation go to the tagged children instead of the root. Moving tags are turned
	/// into their static forms, and the object is recorded before it is activated.
	/// </summary>
	private void SpawnPlatform (PlatformObjects.PlatformObject _platformObject,
	                            Vector3 _position,
	                            Vector3 _scale,
	                            Quaternion _orientation,
	                            bool _fadeIn)
	{
		GameObject objectToSpawn = masterPoolScript.GetNextObject (_platformObject, false);

		Transform objectTransform = objectToSpawn.transform;

		objectTransform.position = _position;

		objectToSpawn.GetComponent <LinearKinematicMovementScript> ().enabled = false;

		//set children properties
		foreach (Transform objectChild in objectTransform)
		{
			// Only these four tags are handled as visible pieces. Platform becomes StaticPlatform
			// and DeathObject becomes StaticDeathObject, while pieces that are already static keep
			// their tags.
			if (objectChild.tag == "Platform"
			    || objectChild.tag == "StaticPlatform"
			    || objectChild.tag == "DeathObject"
			    || objectChild.tag == "StaticDeathObject")
			{
				if (objectChild.tag == "Platform")
				{
					objectChild.tag = "StaticPlatform";
				}
				else if (objectChild.tag == "DeathObject")
				{
					objectChild.tag = "StaticDeathObject";
				}

				objectChild.gameObject.active = true;

				// Pieces fade in when asked or while isFirstPatternInitialization is true.
				// Otherwise spawnTransparent is turned off on them.
				if (_fadeIn || isFirstPatternInitialization)
				{
					objectChild.gameObject.GetComponent <ColorScript> ().SetFade (ColorScript.FadeState.In);
				}
				else
				{
					objectChild.gameObject.GetComponent <ColorScript> ().spawnTransparent = false;
				}

				objectChild.localScale = _scale;
				objectChild.rotation = _orientation;
			}
			else if (objectChild.tag == "CollisionResolver")
			{
				// The resolver is shrunk along the longer axis's shape. Example: a scale of (10,
				// 1, 1) gives (8, 0.25, 0.5), a square scale is halved, and a tall scale mirrors
				// the wide case.
				if (_scale.x > _scale.y)
				{
					objectChild.localScale = new Vector3 (_scale.x * 0.8f,
				                                      _scale.y * 0.25f,
				                                      _scale.z * 0.5f);
				}
				else if (_scale.x == _scale.y)
				{
					objectChild.localScale = new Vector3 (_scale.x * 0.5f,
					                                      _scale.y * 0.5f,
					                                      _scale.z * 0.5f);
				}
				else
				{
					objectChild.localScale = new Vector3 (_scale.x * 0.25f,
					                                      _scale.y * 0.8f,
					                                      _scale.z * 0.5f);
				}

				objectChild.rotation = _orientation;
				objectChild.gameObject.active = true;
			}
		}

		spawnedObjects.Add (objectToSpawn);

		//set active to true to call Awake
		objectToSpawn.active = true;
	}
}
