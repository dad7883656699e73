/*
 * Builds one stage of the Perpetuity campaign from a difficulty index. The method first clears the
 * spawners and sets the music state. A switch on the index then configures the arena walls (sound
 * trigger, repel, color and the DeathObject tag), configures up to three bottom spawners, and sets
 * the stage time. After the switch the time is scaled by the global timer modifier, passed through
 * the velocity/spawn-time modifier call, recorded as the total, and on the first call given a
 * grace period. The isFirstPatternInitialization flag is read by the spawn-timer resets inside the
 * switch, so it is cleared only at the very end.
 */
using UnityEngine;


public partial class LevelControllerScript : MonoBehaviour
{
	/// <summary>
	/// Expects _difficultyLevel from 0 to 12. Any other value matches no case, so only the
	/// clearing, the music settings and the post-switch steps run. In that case levelTimeRemaining
	/// keeps whatever value it already held, and the timer modifier scales it again. Spawner and
	/// wall fields that a case does not assign are not changed by this method, so they keep the
	/// value they hold after ClearSpawners and any earlier code.
	/// </summary>
	private void SetPerpetuityCampaignPattern(int _difficultyLevel)
	{
		//	Destroy ALL previously active environment objects.
		ClearSpawners();
		
		//	Setup stage music and tones.
		soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
		// The chord progression comes from the campaignState field rather than from the difficulty
		// index, so every pattern in a campaign shares it.
		soundBankScript.chordProgression = campaignState;
		// The same tone state, progression and period of 10 are set before the switch, so every
		// case, including an unmatched index, gets identical music settings.
		soundBankScript.chordProgressionPeriod = 10;
		
		
		// Cases 1 to 11 follow one template: wall setup, then one to three bottom spawners, then
		// an optional timer reset. Cases 0 and 12 activate no spawner here. When editing a case,
		// keep the three parts in that order, because the reset reads the spawnPeriod and
		// spawnTrackPeriod values assigned just above it.
		switch (_difficultyLevel)
		{
			case 0:	//	Static, motionless stage.
				// One second is the shortest stage time set here. With the Low modifier below it
				// becomes 0.75, and with High it becomes 1.5. On the first pattern it also gets
				// the 14-second bonus at the end.
				levelTimeRemaining = 1;
				
				// This case only sets sound triggers. It makes no repel, color or tag change, so
				// the walls keep the state they had when this method was entered.
				SetSoundTriggerScript(platformWallLeft, 1);	//	"Default" sound effects setting
				SetSoundTriggerScript(platformWallRight, 1);
				SetSoundTriggerScript(platformWallTop, 1);
				SetSoundTriggerScript(platformWallBottom, 1);
				
				break;
			case 1:	//	Slowly falling glacial chunks.
				// Nine seconds, against 45 for cases 2 to 12. Cases 1 and 2 use identical spawner
				// settings and differ only in the walls and the time.
				levelTimeRemaining = 9;

				SetSoundTriggerScript(platformWallLeft, 1);	//	"Default" sound effects setting
				SetSoundTriggerScript(platformWallRight, 1);
				SetSoundTriggerScript(platformWallTop, 1);
				SetSoundTriggerScript(platformWallBottom, 1);
				
				// The left and right spawners get identical settings; only their starting timers
				// differ below. Width, height and rotation each have equal min and max, so no
				// range is left between them. Every piece is 12 by 0.5 at rotation 0, spawned
				// every 2.75 seconds at speed modifier 2.0.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 12.0f;
				platformBottomSpawnScriptLeft.maxWidth = 12.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.75f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 0;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 12.0f;
				platformBottomSpawnScriptRight.maxWidth = 12.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.75f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0;
				platformBottomSpawnScriptRight.maxRotation = 0;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					// The condition restarts the timers in every non-Endurance mode each time a
					// pattern is set. In Endurance it does so only for the first pattern, because
					// isFirstPatternInitialization is cleared at the end of this method. For later
					// Endurance patterns the timers are not touched here.
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					// The right spawner starts at half its period, 2.75 / 2 = 1.375, while the
					// left starts at the full 2.75. The two streams are therefore offset by half a
					// period instead of arriving together.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 2:	//	Blue glacial ice on the sides, red lava on the top and bottom. Slowly falling glacial chunks.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				// Both sides get a repel strength of 200 and the same dark-blue/full-blue color
				// pair. The last argument is true in this case and false in cases 3 and 4, which
				// otherwise use the same wall setup.
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), true);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), true);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), true);
				// Top and bottom get the red color pair and the DeathObject tag but no repel
				// script. Unity tags are matched by exact string and must already be defined in
				// the project's tag list, so the spelling here must match that definition.
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), true);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				// Only the two sides get sound setting 3. This case does not change the sound
				// triggers on the top and bottom.
				SetSoundTriggerScript(platformWallRight, 3);
				

				// These spawner values repeat case 1 exactly. A change meant for both stages has
				// to be made in both places.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 12.0f;
				platformBottomSpawnScriptLeft.maxWidth = 12.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.75f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 0;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 12.0f;
				platformBottomSpawnScriptRight.maxWidth = 12.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.75f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0;
				platformBottomSpawnScriptRight.maxRotation = 0;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;



				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					// Same stagger as case 1: left at 2.75, right at 1.375.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 3:	//	Blue glacial ice on the sides, red lava on the top and bottom. Small clusters of high-velocity platforms.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				// Compared with case 2, pieces shrink from 12 to 5 wide and spawn every 2.5
				// seconds instead of 2.75. Rotation stays fixed at 0 and spawnAtOriginOnly stays
				// true.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 5.0f;
				platformBottomSpawnScriptLeft.maxWidth = 5.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 0;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 5.0f;
				platformBottomSpawnScriptRight.maxWidth = 5.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0;
				platformBottomSpawnScriptRight.maxRotation = 0;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					// The right spawner starts at 2.5 / 2 = 1.25 and the left at 2.5, keeping the
					// half-period offset.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 4:	//	Blue glacial ice on the sides, red lava on the top and bottom. High-velocity platforms that alternate between two rotation angles.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 5.0f;
				platformBottomSpawnScriptLeft.maxWidth = 5.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				// Rotation now has a range. The left spawner uses -60 to 0 and the right uses the
				// mirrored 0 to 60 below, so the two streams tilt in opposite directions. Size and
				// period are the same as case 3.
				platformBottomSpawnScriptLeft.minRotation = -60;
				platformBottomSpawnScriptLeft.maxRotation = 0;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 5.0f;
				platformBottomSpawnScriptRight.maxWidth = 5.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = 0;
				platformBottomSpawnScriptRight.maxRotation = 60;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 5:	//	Blue glacial ice on the left, red lava on the right, top and bottom. Various platforms of varying velocity and rotation.
				levelTimeRemaining = 45;
				
				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				// The right wall is red and tagged DeathObject with no repel script, and its last
				// color argument is true. Unlike the left wall, it gets no sound setting 3. The
				// right spawner is not activated in this case.
				SetColorScript(platformWallRight, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), true);
				platformWallRight.tag = "DeathObject";
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				
				
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 5.0f;
				platformBottomSpawnScriptLeft.maxWidth = 5.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = -60;
				platformBottomSpawnScriptLeft.maxRotation = 0;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				// The center spawner takes the right one's place. It spawns ImpulsePlatform pieces
				// 3 by 0.5 every 5 seconds at speed modifier 1.5, twice the left spawner's
				// 2.5-second period.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
				platformBottomSpawnScriptCenter.minWidth = 3.0f;
				platformBottomSpawnScriptCenter.maxWidth = 3.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 5.0f;
				platformBottomSpawnScriptCenter.minHeight = 0.5f;
				platformBottomSpawnScriptCenter.maxHeight = 0.5f;
				platformBottomSpawnScriptCenter.minRotation = 120;
				platformBottomSpawnScriptCenter.maxRotation = -120;
				platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
				
				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					// The stagger roles are swapped here. The left spawner takes the half period,
					// 2.5 / 2 = 1.25, and the center takes its full 5. The offset is between left
					// and center because the right spawner is inactive.
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 2;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
				}
				
				break;
			case 6:	//	Blue glacial ice on the sides, red lava on the top and bottom. Clusters of high-velocity left and right platforms, with a single center platform.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), true);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				// Both side spawners use spawnOnTrack with a 3-second spawnTrackPeriod, twice
				// their 1.5-second spawnPeriod, instead of spawnAtOriginOnly. Their pieces are 1.5
				// by 0.5 with rotation from -60 to 60.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 1.5f;
				platformBottomSpawnScriptLeft.maxWidth = 1.5f;
				platformBottomSpawnScriptLeft.spawnPeriod = 1.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = -60;
				platformBottomSpawnScriptLeft.maxRotation = 60;
				platformBottomSpawnScriptLeft.spawnOnTrack = true;
				platformBottomSpawnScriptLeft.spawnTrackPeriod = 3.0f;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				// The center spawner spawns a narrow, tall ImpulsePlatform, 0.5 wide and 2 high,
				// every 3 seconds. It assigns a spawnTrackPeriod of 8 but does not assign
				// spawnOnTrack or rotation, so those keep the values they already hold.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
				platformBottomSpawnScriptCenter.minWidth = 0.5f;
				platformBottomSpawnScriptCenter.maxWidth = 0.5f;
				platformBottomSpawnScriptCenter.spawnPeriod = 3.0f;
				platformBottomSpawnScriptCenter.minHeight = 2f;
				platformBottomSpawnScriptCenter.maxHeight = 2f;
				platformBottomSpawnScriptCenter.spawnTrackPeriod = 8.0f;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 1.5f;
				platformBottomSpawnScriptRight.maxWidth = 1.5f;
				platformBottomSpawnScriptRight.spawnPeriod = 1.5f;
				// The right spawner's assignments are ordered differently from the left's, but the
				// values are the same: mirrored side streams with equal size, period and rotation
				// range.
				platformBottomSpawnScriptRight.minRotation = -60;
				platformBottomSpawnScriptRight.maxRotation = 60;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.spawnOnTrack = true;
				platformBottomSpawnScriptRight.spawnTrackPeriod = 3.0f;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					// All three spawners start both timers at their full periods, so nothing is
					// staggered in this case. The sides get 3 for the track timer and 1.5 for the
					// spawn timer; the center gets 8 and 3.
					platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				}
				
				break;
			case 7:	//	Blue glacial ice on the left, red lava on the right, top and bottom. Clusters of high-velocity left platforms and center platforms.
				levelTimeRemaining = 45;
				
				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				// Same wall layout as case 5: blue repelling left wall, red DeathObject right wall
				// with true as its last color argument, and sound setting 3 on the left only.
				SetColorScript(platformWallRight, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), true);
				platformWallRight.tag = "DeathObject";
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				
				
				// The left spawner repeats case 6's side settings: 1.5-wide ice every 1.5 seconds
				// on a 3-second track with rotation from -60 to 60. It is the only side stream in
				// this case.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 1.5f;
				platformBottomSpawnScriptLeft.maxWidth = 1.5f;
				platformBottomSpawnScriptLeft.spawnPeriod = 1.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.spawnOnTrack = true;
				platformBottomSpawnScriptLeft.spawnTrackPeriod = 3.0f;
				platformBottomSpawnScriptLeft.minRotation = -60;
				platformBottomSpawnScriptLeft.maxRotation = 60;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				// The center spawns ImpulsePlatform pieces 0.5 by 3 and uses spawnOnTrack. Its
				// spawn and track periods are both 2.5. No rotation is assigned.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
				platformBottomSpawnScriptCenter.minWidth = 0.5f;
				platformBottomSpawnScriptCenter.maxWidth = 0.5f;
				platformBottomSpawnScriptCenter.spawnPeriod = 2.5f;
				platformBottomSpawnScriptCenter.minHeight = 3f;
				platformBottomSpawnScriptCenter.maxHeight = 3f;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
				platformBottomSpawnScriptCenter.spawnOnTrack = true;
				platformBottomSpawnScriptCenter.spawnTrackPeriod = 2.5f;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					// The center track timer starts at 0 rather than its period, while its spawn
					// timer starts at half, 2.5 / 2 = 1.25. The left spawner starts both timers
					// full, at 3 and 1.5.
					platformBottomSpawnScriptCenter.spawnTrackTimer = 0;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2;
				}
				
				break;
			case 8:	//	Blue glacial ice on the sides, red lava on the top and bottom. Clusters of high-velocity left + icy center + right platforms.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				// The right wall's last color argument is true while the left's is false, the same
				// pairing as in case 6.
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), true);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				// All three spawners produce ice with rotation from -45 to 45, on a track with
				// 2.5-second spawn and track periods. The sides are 2 by 0.5 at speed 2.0.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 2.0f;
				platformBottomSpawnScriptLeft.maxWidth = 2.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = -45;
				platformBottomSpawnScriptLeft.maxRotation = 45;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptLeft.spawnOnTrack = true;
				platformBottomSpawnScriptLeft.spawnTrackPeriod = 2.5f;
				
				// The center piece is 1 by 1 at speed 1.5. Here it spawns ice on a track rather
				// than an ImpulsePlatform.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
				platformBottomSpawnScriptCenter.minWidth = 1.0f;
				platformBottomSpawnScriptCenter.maxWidth = 1.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 2.5f;
				platformBottomSpawnScriptCenter.minHeight = 1.0f;
				platformBottomSpawnScriptCenter.maxHeight = 1.0f;
				platformBottomSpawnScriptCenter.minRotation = -45;
				platformBottomSpawnScriptCenter.maxRotation = 45;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptCenter.spawnOnTrack = true;
				platformBottomSpawnScriptCenter.spawnTrackPeriod = 2.5f;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 2.0f;
				platformBottomSpawnScriptRight.maxWidth = 2.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = -45;
				platformBottomSpawnScriptRight.maxRotation = 45;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptRight.spawnOnTrack = true;
				platformBottomSpawnScriptRight.spawnTrackPeriod = 2.5f;


				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					// Only the center is offset: both its timers start at 1.25, half of 2.5. Both
					// sides start both timers at the full 2.5.
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2;
					platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod / 2;
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
					platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				}
				
				break;
			case 9:	//	A single center platform between two streams of "icy" platforms.
				levelTimeRemaining = 45;

				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				// The sides return to spawnAtOriginOnly with 4-wide ice every 2.5 seconds. The
				// rotation ranges are mirrored: 0 to 45 on the left, -45 to 0 on the right.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 4.0f;
				platformBottomSpawnScriptLeft.maxWidth = 4.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 45;
				platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				
				// The center spawns the plain Platform object, 0.5 by 2, every 6 seconds at speed
				// 1.0. It assigns a spawnTrackPeriod of 8 but does not assign spawnOnTrack or
				// rotation.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
				platformBottomSpawnScriptCenter.minWidth = 0.5f;
				platformBottomSpawnScriptCenter.maxWidth = 0.5f;
				platformBottomSpawnScriptCenter.spawnPeriod = 6.0f;
				platformBottomSpawnScriptCenter.minHeight = 2f;
				platformBottomSpawnScriptCenter.maxHeight = 2f;
				platformBottomSpawnScriptCenter.spawnTrackPeriod = 8.0f;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.Platform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 4.0f;
				platformBottomSpawnScriptRight.maxWidth = 4.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = -45;
				platformBottomSpawnScriptRight.maxRotation = 0;
				platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					// The right spawner starts at 1.25 (half of 2.5) and the left at 2.5,
					// staggering the sides. The center starts its spawn timer at 6 and its track
					// timer at 8.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 10:	//	Looped "Cluster" sequence with a single center platform and 2 clusters of "icy" platforms.
				levelTimeRemaining = 45;
				
				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				SetRepelScript(platformWallRight, 200);
				SetColorScript(platformWallRight, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				SetSoundTriggerScript(platformWallRight, 3);
				
				
				// The sides are 3-wide ice on a track with 2.5-second spawn and track periods.
				// Rotation is mirrored: 0 to 60 on the left, -60 to 0 on the right.
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 60;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptLeft.spawnOnTrack = true;
				platformBottomSpawnScriptLeft.spawnTrackPeriod = 2.5f;
				
				// The center spawns a plain Platform 1 by 1 every 4 seconds at speed 1.0. No
				// track, origin or rotation setting is assigned to it here.
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
				platformBottomSpawnScriptCenter.minWidth = 1.0f;
				platformBottomSpawnScriptCenter.maxWidth = 1.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 1.0f;
				platformBottomSpawnScriptCenter.maxHeight = 1.0f;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.Platform;
				
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 3.0f;
				platformBottomSpawnScriptRight.maxWidth = 3.0f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 0.5f;
				platformBottomSpawnScriptRight.maxHeight = 0.5f;
				platformBottomSpawnScriptRight.minRotation = -60;
				platformBottomSpawnScriptRight.maxRotation = 0;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptRight.spawnOnTrack = true;
				platformBottomSpawnScriptRight.spawnTrackPeriod = 2.5f;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					// The right track timer starts at 0 and its spawn timer at 1.25, while the
					// left starts both at 2.5, so the left and right clusters are out of step. The
					// center starts at its full 4.
					platformBottomSpawnScriptRight.spawnTrackTimer = 0;
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
				}
				
				break;
			case 11:	//	Looped "Cluster" sequence with "icy" left platforms, a center platform and "high velocity" right platforms.
				levelTimeRemaining = 45;
				
				//	Sides
				SetRepelScript(platformWallLeft, 200);
				SetColorScript(platformWallLeft, new Color(0, 0, 0.25f, 0.5f), new Color(0, 0, 1, 1), false);
				// Same wall layout as cases 5 and 7: the right wall is a red DeathObject with no
				// repel, and only the left wall gets sound setting 3.
				SetColorScript(platformWallRight, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), true);
				platformWallRight.tag = "DeathObject";
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallBottom.tag = "DeathObject";
				
				//	Sound, muted muscial texture active.
				SetSoundTriggerScript(platformWallLeft, 3);
				
				
				platformBottomSpawnerLeft.active = true;
				platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptLeft.minWidth = 3.0f;
				platformBottomSpawnScriptLeft.maxWidth = 3.0f;
				platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
				platformBottomSpawnScriptLeft.minHeight = 0.5f;
				platformBottomSpawnScriptLeft.maxHeight = 0.5f;
				platformBottomSpawnScriptLeft.minRotation = 0;
				platformBottomSpawnScriptLeft.maxRotation = 60;
				platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
				platformBottomSpawnScriptLeft.spawnOnTrack = true;
				platformBottomSpawnScriptLeft.spawnTrackPeriod = 2.5f;
				
				platformBottomSpawnerCenter.active = true;
				platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
				platformBottomSpawnScriptCenter.minWidth = 1.0f;
				platformBottomSpawnScriptCenter.maxWidth = 1.0f;
				platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
				platformBottomSpawnScriptCenter.minHeight = 1.0f;
				platformBottomSpawnScriptCenter.maxHeight = 1.0f;
				platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.Platform;
				
				// The right spawner switches to ImpulsePlatform pieces 0.5 by 3, with no rotation
				// assigned. It keeps the same 2.5-second spawn and track periods as the left ice
				// stream.
				platformBottomSpawnerRight.active = true;
				platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
				platformBottomSpawnScriptRight.minWidth = 0.5f;
				platformBottomSpawnScriptRight.maxWidth = 0.5f;
				platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
				platformBottomSpawnScriptRight.minHeight = 3.0f;
				platformBottomSpawnScriptRight.maxHeight = 3.0f;
				platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
				platformBottomSpawnScriptRight.spawnOnTrack = true;
				platformBottomSpawnScriptRight.spawnTrackPeriod = 2.5f;

				//	Force the spawners to spawn immediately upon new level initialization.
				if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
				{
					platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
					platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
					platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
					// Same stagger as case 10: the right spawn timer is 1.25 and its track timer
					// 0, the left is 2.5 for both, and the center is 4.
					platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod / 2;
					platformBottomSpawnScriptRight.spawnTrackTimer = 0;
				}
				
				break;
			case 12:	//	Bossbattle 7.
				// No spawner is activated, so this stage consists only of the walls for 45
				// seconds.
				levelTimeRemaining = 45;
				
				//	Sound, "default" sound effects setting.
				SetSoundTriggerScript(platformWallLeft, 1);
				// Only the left and bottom walls get the default sound setting 1. Right and top
				// have no sound trigger set in this case.
				SetSoundTriggerScript(platformWallBottom, 1);
				
				//	Sides
				SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1, 1, 1, 1), true);
				SetColorScript(platformWallRight, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallRight.tag = "DeathObject";
				
				//	Top and Bottom
				SetColorScript(platformWallTop, new Color(0.25f, 0, 0, 0.5f), new Color(1, 0, 0, 1), false);
				platformWallTop.tag = "DeathObject";
				SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1, 1, 1, 1), true);
				
				break;
		}
		
		// Only Low and High change the time; any other TimerModifier value leaves the switch's
		// value as it is. For example, 45 becomes 33.75 with Low and 67.5 with High, and case 1's
		// 9 becomes 6.75 or 13.5. The result can be fractional.
		switch (GameStateScript.timerModifier)
		{
			case GameStateScript.TimerModifier.Low:
				levelTimeRemaining *= 0.75f;
				break;
			case GameStateScript.TimerModifier.High:
				levelTimeRemaining *= 1.5f;
				break;
		}
		
		// Called after the timer scaling and before totalLevelTime is recorded, so any change it
		// makes is included in the total.
		ApplyVelocitySpawnTimeModifier();
		
		// totalLevelTime is captured before the first-pattern bonus. After the first call
		// levelTimeRemaining is 14 more than totalLevelTime; after later calls the two are equal
		// when this method returns.
		totalLevelTime = levelTimeRemaining;
		
		//	On the first pattern initialization, let the player breath and have some downtime at the beginning of
		//	Endurance mode.
		if (isFirstPatternInitialization)
		{
			// The flag is cleared here, after the switch has read it for the spawn-timer resets.
			// Clearing it earlier would stop the first Endurance pattern from resetting its
			// spawner timers.
			isFirstPatternInitialization = false;
			// The 14 seconds are added after the timer modifier and the velocity call, so they are
			// unscaled and the same under Low, High or no modifier.
			levelTimeRemaining += 14;
		}
	}
}
