/*
 * Sets up one stage of the balance campaign from a difficulty index (0 to 14). It clears the
 * spawners, points the sound bank at an arpeggio over the campaign chord progression, and then a
 * switch gives the stage its timer, its wall behaviour (sound-trigger walls, or red walls tagged
 * "DeathObject") and the bottom platform spawners it uses with their size, period, rotation and
 * track settings. After the switch it applies the velocity-based spawn-time modifier, scales the
 * timer by the global timer modifier, records the total level time and adds a 14-second bonus on
 * the first initialization only. Spawn timers are loaded only outside Endurance mode or on that
 * first initialization. Otherwise they are left as they were, so an Endurance run keeps the spawn
 * phase going across stage changes.
 */
using UnityEngine;

public partial class LevelControllerScript : MonoBehaviour 
{
	
	/// <summary>
	/// The difficulty index selects the case. A value outside 0 to 14 matches no case, so
	/// levelTimeRemaining keeps whatever it held before the call. That carried-over value is still
	/// scaled by the timer modifier and copied into totalLevelTime below.
	/// </summary>
	private void SetBalanceCampaignPattern(int _difficultyLevel)
	{
		// Runs before the switch because the cases only ever set spawners active and never turn
		// one off. Any spawner a case does not mention is left in whatever state ClearSpawners
		// produced. Fields a case does not assign, such as rotation on some spawners, likewise
		// keep their earlier values.
		ClearSpawners();
		
		// Every stage uses the same sound-bank setup. The chord progression is taken from
		// campaignState and advances with a period of 10.0.
		soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
		soundBankScript.chordProgression = campaignState;
		soundBankScript.chordProgressionPeriod = 10.0f;
		
		// Each case sets levelTimeRemaining first. Where it uses spawners, it then configures the
		// ones it needs and finally, under the shared Endurance guard, loads their timers.
		switch(_difficultyLevel)
		{
			// Stage 0 is a short stage with no hazards. All four walls get a sound trigger with
			// argument 1, no spawner is enabled and no wall is tagged deadly. With the Normal
			// timer and the first-init bonus, 1.0 becomes 15 seconds remaining.
			case 0:
				levelTimeRemaining = 1.0f;
				SetSoundTriggerScript(platformWallLeft, 1);
				SetSoundTriggerScript(platformWallRight, 1);
				SetSoundTriggerScript(platformWallTop, 1);
				SetSoundTriggerScript(platformWallBottom, 1);
				break;
			case 1:
				// Stage 1 keeps the four sound-trigger walls and adds a single bottom spawner.
				levelTimeRemaining = 19.0f;
				SetSoundTriggerScript(platformWallLeft, 1);
				SetSoundTriggerScript(platformWallRight, 1);
				SetSoundTriggerScript(platformWallTop, 1);
				SetSoundTriggerScript(platformWallBottom, 1);
				
				// Width and height use equal min and max values, so every platform from this
				// spawner is exactly 5 by 0.5 with no random variation. It spawns every 2.0 and
				// runs on a track whose period is 5.0.
				platformBottomSpawner.active = true;
				platformBottomSpawnScript.movementSpeedModifier = 1.25f;
				platformBottomSpawnScript.minWidth = 5.0f;
				platformBottomSpawnScript.maxWidth = 5.0f;
				platformBottomSpawnScript.spawnPeriod = 2.0f;
				platformBottomSpawnScript.minHeight = 0.5f;
				platformBottomSpawnScript.maxHeight = 0.5f;
				platformBottomSpawnScript.spawnOnTrack = true;
				platformBottomSpawnScript.spawnTrackPeriod = 5.0f;
				// This guard appears in every case that uses a spawner. Outside Endurance, or on
				// the very first pattern, each timer is loaded with its full period, so the
				// stage's schedule starts fresh. In later Endurance patterns the timers are left
				// running, which carries the spawn rhythm across the stage change.
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
					platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
				}
				break;
			case 2:
				levelTimeRemaining = 45.0f;
				// From stage 2 on, the walls become deadly. Each is recoloured with a dark
				// translucent red and a bright opaque red, and then tagged "DeathObject". Stage 2
				// passes true as the last SetColorScript argument, while stages 3 to 13 pass
				// false. Apart from that and its 45-second timer, stage 2 repeats stage 1's
				// spawner exactly.
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
				// Unity throws if a tag name is not defined in the project's tag list, so this
				// literal must match a defined tag exactly.
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
				platformWallBottom.tag = "DeathObject";
				
				platformBottomSpawner.active = true;
				platformBottomSpawnScript.movementSpeedModifier = 1.25f;
				platformBottomSpawnScript.minWidth = 5.0f;
				platformBottomSpawnScript.maxWidth = 5.0f;
				platformBottomSpawnScript.spawnPeriod = 2.0f;
				platformBottomSpawnScript.minHeight = 0.5f;
				platformBottomSpawnScript.maxHeight = 0.5f;
				platformBottomSpawnScript.spawnOnTrack = true;
				platformBottomSpawnScript.spawnTrackPeriod = 5.0f;
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
					platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
				}
				break;
			case 3:
				levelTimeRemaining = 45.0f;
				// Stage 3 has the same deadly walls as stage 2, but with the false flag.
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				platformBottomSpawner.active = true;
				platformBottomSpawnScript.movementSpeedModifier = 1.25f;
				// The platforms widen from 5 to 9, the spawn period drops from 2.0 to 1.75 and the
				// track period drops from 5.0 to 3.0, making this a denser version of stage 2.
				platformBottomSpawnScript.minWidth = 9.0f;
				platformBottomSpawnScript.maxWidth = 9.0f;
				platformBottomSpawnScript.spawnPeriod = 1.75f;
				platformBottomSpawnScript.minHeight = 0.5f;
				platformBottomSpawnScript.maxHeight = 0.5f;
				platformBottomSpawnScript.spawnOnTrack = true;
				platformBottomSpawnScript.spawnTrackPeriod = 3.0f;
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
					platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
				}
				break;
			case 4:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 4 uses three spawners. The left and right spawners make fixed 3-wide
				// platforms with zero rotation, only at their origin, every 4.0.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 4.0f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				
				// The center spawner makes 9-wide platforms on a track with period 8.0. Its spawn
				// period matches the sides, so the three can be interleaved by their starting
				// timers.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 9.0f;
				platformBottomSpawnScriptCenter.maxWidth = 9.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 0.5f;
				platformBottomSpawnScriptCenter.maxHeight = 0.5f;
				platformBottomSpawnScriptCenter.spawnOnTrack = true;
				platformBottomSpawnScriptCenter.spawnTrackPeriod = 8.0f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 3.0f;
				platformBottomSpawnScriptRight.maxWidth = 3.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 4.0f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					// The order of these four assignments does not matter, since each writes a
					// different field.
					platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					// The center starts at half its period while the sides start at the full
					// period. With period 4.0 that means center timer 2.0 against side timers 4.0,
					// so center and side platforms alternate every 2.0 instead of arriving
					// together.
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2.0f;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				}
				break;
			case 5:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 5 uses the same layout as stage 4, except the center spawner drops to
				// width 3.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 4.0f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				
				// The center spawner here gets no rotation range, track settings or origin-only
				// flag, so those fields keep whatever values they held before this call.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 3.0f;
				platformBottomSpawnScriptCenter.maxWidth = 3.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 0.5f;
				platformBottomSpawnScriptCenter.maxHeight = 0.5f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 3.0f;
				platformBottomSpawnScriptRight.maxWidth = 3.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 4.0f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					// The same half-period offset as stage 4: the center timer starts at 2.0, the
					// sides at 4.0.
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2.0f;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				}
				break;
			case 6:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 6 adds random tilt: the left spawner takes rotations from -60 to 0, the
				// center from -45 to 45 and the right from 0 to 60.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 4.0f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = -60.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				
				// Unlike the sides, the center spawner does not set spawnAtOriginOnly here, so
				// that flag is left unchanged by this case.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 3.0f;
				platformBottomSpawnScriptCenter.maxWidth = 3.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 0.5f;
				platformBottomSpawnScriptCenter.maxHeight = 0.5f;
				platformBottomSpawnScriptCenter.minRotation = -45.0f;
				platformBottomSpawnScriptCenter.maxRotation = 45.0f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 3.0f;
				platformBottomSpawnScriptRight.maxWidth = 3.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 4.0f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 60.0f;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					// The center is offset by half a period again (2.0 against 4.0), alternating
					// with the tilted side platforms.
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2.0f;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				}
				break;
			case 7:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 7 enables only the left and right spawners. Each spawns every 3.0, and the
				// tilt ranges mirror each other: left -45 to -15, right 15 to 45. Neither range
				// includes zero, so no platform is level.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 3.0f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = -45.0f;
				platformBottomSpawnScriptLeft.maxRotation = -15.0f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 3.0f;
				platformBottomSpawnScriptRight.maxWidth = 3.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 3.0f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 15.0f;
				platformBottomSpawnScriptRight.maxRotation = 45.0f;
				// Both timers load the same full period of 3.0, so the left and right platforms
				// appear at the same time rather than alternating.
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				}
				break;
			case 8:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 8 switches to narrow upright blocks, 0.5 wide and 1.5 tall, from the left
				// and right spawners every 2.0 with no rotation.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 0.5f;
				platformBottomSpawnScriptLeft.maxWidth = 0.5f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.0f;
				platformBottomSpawnScriptLeft.minHeight = 1.5f;
				platformBottomSpawnScriptLeft.maxHeight = 1.5f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 0.5f;
				platformBottomSpawnScriptRight.maxWidth = 0.5f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.0f;
				platformBottomSpawnScriptRight.minHeight = 1.5f;
				platformBottomSpawnScriptRight.maxHeight = 1.5f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				// Both timers start at 2.0, so the pair spawns in step.
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				}
				break;
			case 9:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 9 puts tall thin columns (0.5 by 3.0) on the sides every 3.5, with a
				// 2-wide flat center platform every 2.0. All three spawn at their origin only.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 0.5f;
				platformBottomSpawnScriptLeft.maxWidth = 0.5f;
				platformBottomSpawnScriptLeft.spawnPeriod = 3.50f;
				platformBottomSpawnScriptLeft.minHeight = 3.0f;
				platformBottomSpawnScriptLeft.maxHeight = 3.0f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 2.00f;
				platformBottomSpawnScriptCenter.maxWidth = 2.00f;
				platformBottomSpawnScriptCenter.spawnPeriod = 2.0f;
				platformBottomSpawnScriptCenter.minHeight = 0.5f;
				platformBottomSpawnScriptCenter.maxHeight = 0.5f;
				platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 0.5f;
				platformBottomSpawnScriptRight.maxWidth = 0.50f;
				platformBottomSpawnScriptRight.spawnPeriod = 3.50f;
				platformBottomSpawnScriptRight.minHeight = 3f;
				platformBottomSpawnScriptRight.maxHeight = 3f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				
				// Here the left side gets the half-period start, not the center. The left timer
				// starts at 1.75 and the right at 3.5, so the two columns alternate, while the
				// center starts at its own full 2.0.
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 2.0f;
				}
				break;
			case 10:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 10 makes the side platforms random in size: width and height are each
				// drawn between 1.0 and 2.0, every 2.5. The center adds a 0.5 by 2.0 post at its
				// origin every 4.0.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 1.0f;
				platformBottomSpawnScriptLeft.maxWidth = 2.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 1.0f;
				platformBottomSpawnScriptLeft.maxHeight = 2.0f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 0.50f;
				platformBottomSpawnScriptCenter.maxWidth = 0.50f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 2.0f;
				platformBottomSpawnScriptCenter.maxHeight = 2.0f;
				platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptRight.minWidth = 1.0f;
				platformBottomSpawnScriptRight.maxWidth = 2.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 1.0f;
				platformBottomSpawnScriptRight.maxHeight = 2.0f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				// The left timer starts at 1.25 (2.5 / 2) and the right at 2.5, so the sides
				// alternate. The center starts at its full 4.0.
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 2.0f;
				}
				break;
			case 11:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 11 keeps stage 10's left and center spawners unchanged.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptLeft.minWidth = 1.0f;
				platformBottomSpawnScriptLeft.maxWidth = 2.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 1.0f;
				platformBottomSpawnScriptLeft.maxHeight = 2.0f;
				platformBottomSpawnScriptLeft.minRotation = 0.0f;
				platformBottomSpawnScriptLeft.maxRotation = 0.0f;
				
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 0.50f;
				platformBottomSpawnScriptCenter.maxWidth = 0.50f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 2.0f;
				platformBottomSpawnScriptCenter.maxHeight = 2.0f;
				platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
				// The right spawner makes wider flat platforms, 2.0 to 4.0 wide, with base period
				// 3.0. This is the only stage that sets a spawn-period modifier range (-1.0 to
				// 1.0), so the right spawner's timing varies around that base.
				platformBottomSpawnScriptRight.minWidth = 2.0f;
				platformBottomSpawnScriptRight.maxWidth = 4.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 3.0f;
				platformBottomSpawnScriptRight.minSpawnPeriodModifier = -1.0f;
				platformBottomSpawnScriptRight.maxSpawnPeriodModifier = 1.0f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0.0f;
				platformBottomSpawnScriptRight.maxRotation = 0.0f;
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					// Same staggering as stage 10: left starts at half its period (1.25), right at
					// 3.0 and center at 4.0.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 2.0f;
				}
				break;
			case 12:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 12 uses only the center spawner, a 0.5 by 2.0 post at its origin every
				// 4.0.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
				platformBottomSpawnScriptCenter.minWidth = 0.50f;
				platformBottomSpawnScriptCenter.maxWidth = 0.50f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 2.0f;
				platformBottomSpawnScriptCenter.maxHeight = 2.0f;
				platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
				}
				break;
			case 13:
				levelTimeRemaining = 45.0f;
				SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallLeft.tag = "DeathObject";
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallBottom.tag = "DeathObject";
				
				// Stage 13 returns to the single track spawner, with faster movement (1.5 rather
				// than 1.25) and small 0.5 by 0.5 platforms every 1.0. The track period is 10.0.
				platformBottomSpawner.active = true;
				platformBottomSpawnScript.movementSpeedModifier = 1.5f;
				platformBottomSpawnScript.minWidth = 0.50f;
				platformBottomSpawnScript.maxWidth = 0.50f;
				platformBottomSpawnScript.spawnPeriod = 1.0f;
				platformBottomSpawnScript.minHeight = 0.5f;
				platformBottomSpawnScript.maxHeight = 0.5f;
				platformBottomSpawnScript.minRotation = 0.0f;
				platformBottomSpawnScript.maxRotation = 0.0f;
				platformBottomSpawnScript.spawnOnTrack = true;
				platformBottomSpawnScript.spawnTrackPeriod = 10.0f;
				
				if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance
					|| isFirstPatternInitialization == true)
				{
					// The track timer starts at half its period (10.0 / 2 = 5.0), while the spawn
					// timer starts at its full 1.0.
					platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod / 2.0f;
					platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
				}
				break;
				
			case 14:
				levelTimeRemaining = 45.0f;
				// Stage 14 mixes wall types. Left and bottom get sound triggers and grey/white
				// colours with the true flag, but they are not tagged deadly by this case. Right
				// and top are red and tagged "DeathObject". No spawner is enabled and no timer
				// guard runs.
				SetSoundTriggerScript(platformWallLeft, 1);
				SetSoundTriggerScript(platformWallBottom, 1);
				SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
				SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallRight.tag = "DeathObject";
				SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
				break;
		}
		
		// Called after the switch so it works on this stage's freshly assigned values.
		ApplyVelocitySpawnTimeModifier();
		// Scales the stage timer by the global setting: Low multiplies by 0.75 and High by 1.5, so
		// 45 becomes 33.75 or 67.5. Any other value leaves the timer unchanged.
		switch(GameStateScript.timerModifier)
		{
			case GameStateScript.TimerModifier.Low:
				levelTimeRemaining *= 0.75f;
				break;
			case GameStateScript.TimerModifier.High:
				levelTimeRemaining *= 1.5f;
				break;
		}
		// Copied before the bonus below, so totalLevelTime never includes the extra 14 seconds.
		// For stage 3 on the first call with High, total is 67.5 and remaining is 81.5.
		totalLevelTime = levelTimeRemaining;
		// Every case's Endurance guard reads this flag, so it is cleared only here, after the
		// switch. That makes the first pattern of a run load spawn timers even in Endurance and
		// receive the one-time 14-second bonus.
		if(isFirstPatternInitialization == true)
		{
			isFirstPatternInitialization = false;
			levelTimeRemaining += 14f;
		}
	}
	
}
