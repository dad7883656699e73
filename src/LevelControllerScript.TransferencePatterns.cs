/*
 * Builds one of thirteen arena layouts, picked by a difficulty level from 0 to 12, for the level
 * controller's Transference campaign pattern. The method first clears the spawners and sets the
 * music state that every level shares. A switch on the level then sets the time limit, restyles
 * the four arena walls and configures the spawners that send NullificationPlatform or
 * ImpulsePlatform pieces into the arena. Inside most cases a guarded block primes the spawn timers
 * and places wormholes and fixed platforms. That block runs unless the game is in Endurance mode
 * after its first pattern. Afterwards the time limit is scaled by the global timer modifier,
 * passed through ApplyVelocitySpawnTimeModifier and copied to totalLevelTime, and on the first
 * pattern it gets 14 extra seconds.
 */
using UnityEngine;

public partial class LevelControllerScript : MonoBehaviour {
	/// <summary>
	/// Takes a level index and leaves the controller ready to play it by writing spawner settings,
	/// wall scripts, levelTimeRemaining and totalLevelTime. It reads GameStateScript.gameMode,
	/// GameStateScript.timerModifier and the field isFirstPatternInitialization, and clears that
	/// field at the end, so the first call behaves differently from every later one. An index
	/// outside 0 to 12 matches no case. Then only the music settings, the timer scaling and the
	/// closing steps run, applied to whatever value levelTimeRemaining already held.
	/// </summary>
	private void SetTransferenceCampaignPattern(int _difficultyLevel) {
		// Runs before any case touches a spawner, so each case starts from the state ClearSpawners
		// leaves and turns on only the spawners it names. For example, level 3 enables just
		// platformLeftSpawner and level 12 enables none.
		ClearSpawners();
		// The tone state, the chord progression (taken from campaignState) and the 10.0
		// progression period are set once before the switch, and no case changes them, so every
		// Transference level shares this music setup.
		soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
		soundBankScript.chordProgression = campaignState;
		soundBankScript.chordProgressionPeriod = 10.0f;

		// Level-specific tweaks.
		switch (_difficultyLevel) {
		// Level 0 turns on no spawners and places nothing; it only sets all four walls' sound
		// trigger to 1 and allows 1.0 second. With the High timer modifier that becomes 1.5 s. On
		// the very first pattern 14 s are added at the end, so the player has 15.5 s while
		// totalLevelTime records 1.5.
		case 0:
			levelTimeRemaining = 1.0f;
			
			// Levels 0 to 8 call SetSoundTriggerScript on every wall with either 1 or 3. Levels 9
			// to 11 make no such call, and level 12 makes it only for the left and bottom walls.
			SetSoundTriggerScript(platformWallLeft, 1);
			SetSoundTriggerScript(platformWallRight, 1);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);

			break;

		case 1:
			// Level 1 allows 14.0 s, the only limit besides level 0's 1.0 that is not 45.0, and
			// turns on all six spawners with identical settings.
			levelTimeRemaining = 14.0f;
			
			SetSoundTriggerScript(platformWallLeft, 1);
			SetSoundTriggerScript(platformWallRight, 1);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			// Each spawner is driven by two fields: an active flag on the spawner and a settings
			// object (the matching SpawnScript). A field that a case does not write, such as
			// spawnAtOriginOnly here, keeps whatever value it had when this method was entered,
			// after ClearSpawners ran.
			platformLeftSpawnerTop.active = true;
			// A speed modifier of 1.5 is written for every spawner in every level, so the levels
			// differ only in size, period, placement and object type.
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			// Setting minWidth equal to maxWidth, and minHeight equal to maxHeight, pins every
			// spawned piece to one size, here 0.5 by 0.5. From level 7 on the ranges open up, for
			// example 1.0 to 3.0, so the size can vary.
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			// The spawn period of 8.0 s also sets the starting timers below, because they are
			// computed as fractions of it.
			platformLeftSpawnScriptTop.spawnPeriod = 8.0f;
			platformLeftSpawnScriptTop.minHeight = 0.5f;
			platformLeftSpawnScriptTop.maxHeight = 0.5f;
			// On-track spawning is switched on for every spawner in every level, each with a 5.0 s
			// track period except level 3's single spawner, which uses 10.0.
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			// Every spawner in level 1 sends NullificationPlatform pieces. Only levels 10 and 11
			// give one spawner ImpulsePlatform instead.
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 0.5f;
			platformLeftSpawnScriptMid.maxWidth = 0.5f;
			platformLeftSpawnScriptMid.spawnPeriod = 8.0f;
			platformLeftSpawnScriptMid.minHeight = 0.5f;
			platformLeftSpawnScriptMid.maxHeight = 0.5f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 8.0f;
			platformLeftSpawnScriptBottom.minHeight = 0.5f;
			platformLeftSpawnScriptBottom.maxHeight = 0.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			// The three bottom spawners (Left, Center, Right) mirror the three left spawners (Top,
			// Mid, Bottom) one for one in this level.
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 0.5f;
			platformBottomSpawnScriptLeft.maxWidth = 0.5f;
			platformBottomSpawnScriptLeft.spawnPeriod = 8.0f;
			platformBottomSpawnScriptLeft.minHeight = 0.5f;
			platformBottomSpawnScriptLeft.maxHeight = 0.5f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 0.5f;
			platformBottomSpawnScriptCenter.maxWidth = 0.5f;
			platformBottomSpawnScriptCenter.spawnPeriod = 8.0f;
			platformBottomSpawnScriptCenter.minHeight = 0.5f;
			platformBottomSpawnScriptCenter.maxHeight = 0.5f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 0.5f;
			platformBottomSpawnScriptRight.maxWidth = 0.5f;
			platformBottomSpawnScriptRight.spawnPeriod = 8.0f;
			platformBottomSpawnScriptRight.minHeight = 0.5f;
			platformBottomSpawnScriptRight.maxHeight = 0.5f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			// Runs when the mode is not Endurance, or on the first pattern of an Endurance run.
			// Later Endurance patterns skip it. The spawn and track timers then keep their running
			// values across the level change, and no new wormholes or fixed platforms are placed;
			// only the spawner settings above take effect.
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// Spreads the first spawns over one period (one third, two thirds and the whole)
				// and adds 7.0 to each. With an 8.0 s period the timers start at 8.0 × 0.3333 +
				// 7.0 = 9.6664, 8.0 × 0.666 + 7.0 = 12.328 and 15.0. Only level 1 adds this 7.0;
				// every later level uses the bare fractions.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f + 7.0f;
				// Every track timer starts at its spawner's full track period, 5.0 here, in every
				// level.
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f + 7.0f;
				// Mid's starting track timer reads the Top spawner's spawnTrackPeriod, not its
				// own. Every case sets both to 5.0, so changing only Top's period would also
				// change Mid's starting track timer.
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod + 7.0f;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				// The bottom row repeats the same staggering, Left first, then Center, then Right,
				// so each side of the arena releases its three pieces at the same moments as the
				// other side.
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f + 7.0f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f + 7.0f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod + 7.0f;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
			}
			
			break;
			
		case 2:
			// Level 2 and every later level allow 45.0 s. Level 2 keeps level 1's spawner settings
			// but drops the 7.0 delay and adds the wormhole loop and the four bars.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 1);
			SetSoundTriggerScript(platformWallRight, 1);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 8.0f;
			platformLeftSpawnScriptTop.minHeight = 0.5f;
			platformLeftSpawnScriptTop.maxHeight = 0.5f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 0.5f;
			platformLeftSpawnScriptMid.maxWidth = 0.5f;
			platformLeftSpawnScriptMid.spawnPeriod = 8.0f;
			platformLeftSpawnScriptMid.minHeight = 0.5f;
			platformLeftSpawnScriptMid.maxHeight = 0.5f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 8.0f;
			platformLeftSpawnScriptBottom.minHeight = 0.5f;
			platformLeftSpawnScriptBottom.maxHeight = 0.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 0.5f;
			platformBottomSpawnScriptLeft.maxWidth = 0.5f;
			platformBottomSpawnScriptLeft.spawnPeriod = 8.0f;
			platformBottomSpawnScriptLeft.minHeight = 0.5f;
			platformBottomSpawnScriptLeft.maxHeight = 0.5f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 0.5f;
			platformBottomSpawnScriptCenter.maxWidth = 0.5f;
			platformBottomSpawnScriptCenter.spawnPeriod = 8.0f;
			platformBottomSpawnScriptCenter.minHeight = 0.5f;
			platformBottomSpawnScriptCenter.maxHeight = 0.5f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 0.5f;
			platformBottomSpawnScriptRight.maxWidth = 0.5f;
			platformBottomSpawnScriptRight.spawnPeriod = 8.0f;
			platformBottomSpawnScriptRight.minHeight = 0.5f;
			platformBottomSpawnScriptRight.maxHeight = 0.5f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// Without the 7.0 offset the three spawners on each side start at 8.0 × 0.3333 =
				// 2.6664, 8.0 × 0.666 = 5.328 and 8.0, about a third of a period apart.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// The bars placed below at x = ±3 and y = ±3 divide the field into a 3-by-3 grid.
				// Each call's second position lies in the same cell as the next call's first
				// position. The last call's second position (0, 2) shares the centre cell with
				// the first call's first position (0, -2). So the nine wormholes form one loop
				// through every cell: centre, bottom middle, top right, middle right, bottom
				// right, top left, middle left, bottom left, top middle and back to centre.
				// Moving one position across a bar breaks that loop.
				SpawnWormhole(new Vector3(0, -2, 0), new Vector3(0, -4, 0), true);
				SpawnWormhole(new Vector3(0, -6, 0), new Vector3(4, 4, 0), true);
				SpawnWormhole(new Vector3(6, 6, 0), new Vector3(4, 0, 0), true);
				SpawnWormhole(new Vector3(6, 0, 0), new Vector3(4, -4, 0), true);
				SpawnWormhole(new Vector3(6, -6, 0), new Vector3(-6, 6, 0), true);
				SpawnWormhole(new Vector3(-4, 4, 0), new Vector3(-6, 0, 0), true);
				SpawnWormhole(new Vector3(-4, 0, 0), new Vector3(-6, -6, 0), true);
				SpawnWormhole(new Vector3(-4, -4, 0), new Vector3(0, 6, 0), true);
				SpawnWormhole(new Vector3(0, 4, 0), new Vector3(0, 2, 0), true);
				
				// The vertical bars at x = ±3 are 1 wide and 15 tall, spanning y from -7.5 to 7.5,
				// and the horizontal bars at y = ±3 are 15 wide. These four bars form the grid the
				// wormhole loop above is laid out in. The vertical pair sits at z 0.6 and the
				// horizontal pair at z 0.5.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3, 0, 0.6f), new Vector3(1, 15, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3, 0, 0.6f), new Vector3(1, 15, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 3, 0.5f), new Vector3(15, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -3, 0.5f), new Vector3(15, 1, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 3:
			// Level 3 treats the side walls differently from top and bottom. Left and right get
			// sound trigger 3, a 200.0 repel script and a colour pair, while top and bottom keep
			// trigger 1 with no repel.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			SetRepelScript(platformWallLeft, 200.0f);
			// SetColorScript takes a dim colour (0, 0, 0.25, 0.5), a full colour (0, 0, 1, 1) and
			// a flag. Levels 3 and 6 pass true for the side walls; levels 4, 5, 7 and 8 pass false
			// for every wall they colour.
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
			
			// Level 3 is the only level that uses the single platformLeftSpawner instead of the
			// Top, Mid and Bottom trio. Nothing else is enabled, so one stream of pieces enters
			// from the left.
			platformLeftSpawner.active = true;
			platformLeftSpawnScript.movementSpeedModifier = 1.5f;
			platformLeftSpawnScript.minWidth = 0.5f;
			platformLeftSpawnScript.maxWidth = 0.5f;
			platformLeftSpawnScript.spawnPeriod = 6.0f;
			// Each piece is a 0.5-wide, 6.0-tall column sent every 6.0 s, and its 10.0 s track
			// period is the longest in this method.
			platformLeftSpawnScript.minHeight = 6.0f;
			platformLeftSpawnScript.maxHeight = 6.0f;
			platformLeftSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			platformLeftSpawnScript.spawnOnTrack = true;
			platformLeftSpawnScript.spawnTrackPeriod = 10.0f;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				platformLeftSpawnScript.spawnTrackTimer = platformLeftSpawnScript.spawnTrackPeriod;
				// With only one spawner to prime, the timers start at 6.0 × 0.666 = 3.996 s and
				// 10.0 s.
				platformLeftSpawnScript.spawnTimer = platformLeftSpawnScript.spawnPeriod * 0.666f;
				
				// Left-side positions at y = 5, 0 and -5 pair with right-side positions one row
				// lower, and the bottom row wraps to the top: (-5, 5) with (5, 0), (-5, 0) with
				// (5, -5), and (-5, -5) with (5, 5). The bars at y = ±3 keep the three rows apart.
				// These are the only SpawnWormhole calls in this method that pass false as the
				// last argument.
				SpawnWormhole(new Vector3(-5, 5, 0), new Vector3(5, 0, 0), false);
				SpawnWormhole(new Vector3(-5, 0, 0), new Vector3(5, -5, 0), false);
				SpawnWormhole(new Vector3(-5, -5, 0), new Vector3(5, 5, 0), false);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 3, 0.5f), new Vector3(15, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -3, 0.5f), new Vector3(15, 1, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 4:
			// Level 4 keeps level 3's side-wall sound, repel and colours but passes false as the
			// colour flag. It goes back to the three left spawners, now sending 0.5-wide, 4.0-tall
			// columns every 8.0 s, and leaves the bottom spawners off.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			SetRepelScript(platformWallLeft, 200.0f);
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 8.0f;
			platformLeftSpawnScriptTop.minHeight = 4.0f;
			platformLeftSpawnScriptTop.maxHeight = 4.0f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 0.5f;
			platformLeftSpawnScriptMid.maxWidth = 0.5f;
			platformLeftSpawnScriptMid.spawnPeriod = 8.0f;
			platformLeftSpawnScriptMid.minHeight = 4.0f;
			platformLeftSpawnScriptMid.maxHeight = 4.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 8.0f;
			platformLeftSpawnScriptBottom.minHeight = 4.0f;
			platformLeftSpawnScriptBottom.maxHeight = 4.0f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// The timers start at 2.6664, 5.328 and 8.0 s, the same staggering as level 2,
				// because the period is again 8.0.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				SpawnWormhole(new Vector3(-5, 5, 0), new Vector3(5, 5, 0), true);
				// Each wormhole joins a left position to the right position at the same height.
				SpawnWormhole(new Vector3(-3, 0, 0), new Vector3(3, 0, 0), true);
				SpawnWormhole(new Vector3(-5, -5, 0), new Vector3(5, -5, 0), true);
				
				// Each 4-wide ledge at (±5, ±4) sits one unit nearer the centre than the wormhole
				// at (±5, ±5) beside it. The two 8-wide bars at y = ±2 span x from -4 to 4,
				// enclosing the middle wormhole pair at (±3, 0) above and below.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, 4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, 4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, -4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, -4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 2, 0.5f), new Vector3(8, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -2, 0.5f), new Vector3(8, 0.5f, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 5:
			// Level 5 keeps level 4's walls and turns all six spawners back on, each sending fixed
			// 1.0 by 1.0 pieces every 12.0 s.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			SetRepelScript(platformWallLeft, 200.0f);
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 1.0f;
			platformLeftSpawnScriptTop.maxWidth = 1.0f;
			platformLeftSpawnScriptTop.spawnPeriod = 12.0f;
			platformLeftSpawnScriptTop.minHeight = 1.0f;
			platformLeftSpawnScriptTop.maxHeight = 1.0f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 1.0f;
			platformLeftSpawnScriptMid.spawnPeriod = 12.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 1.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 1.0f;
			platformLeftSpawnScriptBottom.maxWidth = 1.0f;
			platformLeftSpawnScriptBottom.spawnPeriod = 12.0f;
			platformLeftSpawnScriptBottom.minHeight = 1.0f;
			platformLeftSpawnScriptBottom.maxHeight = 1.0f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 1.0f;
			platformBottomSpawnScriptLeft.maxWidth = 1.0f;
			platformBottomSpawnScriptLeft.spawnPeriod = 12.0f;
			platformBottomSpawnScriptLeft.minHeight = 1.0f;
			platformBottomSpawnScriptLeft.maxHeight = 1.0f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 1.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 12.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 1.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 1.0f;
			platformBottomSpawnScriptRight.maxWidth = 1.0f;
			platformBottomSpawnScriptRight.spawnPeriod = 12.0f;
			platformBottomSpawnScriptRight.minHeight = 1.0f;
			platformBottomSpawnScriptRight.maxHeight = 1.0f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// A 12.0 s period gives starting timers of 3.9996, 7.992 and 12.0 s on each side.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// Only the first wormhole crosses the arena, joining (-5, 5) to (5, 0). The other
				// two stay on one side each: (-5, 0) with (-5, -5) on the left, and (5, 5) with
				// (5, -5) on the right.
				SpawnWormhole(new Vector3(-5, 5, 0), new Vector3(5, 0, 0), true);
				SpawnWormhole(new Vector3(-5, 0, 0), new Vector3(-5, -5, 0), true);
				SpawnWormhole(new Vector3(5, 5, 0), new Vector3(5, -5, 0), true);
				
				// Two InwardGravityPlatform objects at unit scale sit at (0, ±4). The corner
				// ledges repeat level 4's, and the inner bars, 4 wide at y = ±1, span x from -2 to
				// 2, so they are shorter and closer to the centre than level 4's.
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0, 4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0, -4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, 4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, 4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, -4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, -4, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 1, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -1, 0.5f), new Vector3(4, 0.5f, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 6:
			// Level 6 is the first level to give all four walls sound trigger 3 and a 200.0 repel
			// script. Top and bottom get colour flag false; left and right get true.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 3);
			SetSoundTriggerScript(platformWallBottom, 3);
			
			SetRepelScript(platformWallTop, 200.0f);
			SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallBottom, 200.0f);
			SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallLeft, 200.0f);
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 1.0f;
			platformLeftSpawnScriptTop.maxWidth = 1.0f;
			// All six spawners send fixed 1.0 by 1.0 pieces, now every 16.0 s.
			platformLeftSpawnScriptTop.spawnPeriod = 16.0f;
			platformLeftSpawnScriptTop.minHeight = 1.0f;
			platformLeftSpawnScriptTop.maxHeight = 1.0f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 1.0f;
			platformLeftSpawnScriptMid.spawnPeriod = 16.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 1.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 1.0f;
			platformLeftSpawnScriptBottom.maxWidth = 1.0f;
			platformLeftSpawnScriptBottom.spawnPeriod = 16.0f;
			platformLeftSpawnScriptBottom.minHeight = 1.0f;
			platformLeftSpawnScriptBottom.maxHeight = 1.0f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 1.0f;
			platformBottomSpawnScriptLeft.maxWidth = 1.0f;
			platformBottomSpawnScriptLeft.spawnPeriod = 16.0f;
			platformBottomSpawnScriptLeft.minHeight = 1.0f;
			platformBottomSpawnScriptLeft.maxHeight = 1.0f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 1.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 16.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 1.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 1.0f;
			platformBottomSpawnScriptRight.maxWidth = 1.0f;
			platformBottomSpawnScriptRight.spawnPeriod = 16.0f;
			platformBottomSpawnScriptRight.minHeight = 1.0f;
			platformBottomSpawnScriptRight.maxHeight = 1.0f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// A 16.0 s period gives starting timers of 5.3328, 10.656 and 16.0 s.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// Each wormhole pair straddles one of the 1-wide, 8-tall walls placed below at x =
				// ±4. That wall covers x from -4.5 to -3.5 (or 3.5 to 4.5) and y from -4 to 4, so
				// the two ends at x = -5 and -3 (or 3 and 5) lie on opposite sides of it.
				SpawnWormhole(new Vector3(-5, 0, 0), new Vector3(-3, 0, 0), true);
				SpawnWormhole(new Vector3(3, 0, 0), new Vector3(5, 0, 0), true);
				
				// Four OutwardGravityPlatform objects sit at the corners (±5, ±5). The 2 by 2
				// blocks at (0, ±4) span y from 3 to 5 and x from -1 to 1, closing the gap between
				// the side walls at top and bottom.
				SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5, 5, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5, 5, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5, -5, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5, -5, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4, 0, 0.5f), new Vector3(1, 8, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4, 0, 0.5f), new Vector3(1, 8, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 4, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -4, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 7:
			// Level 7 gives all four walls repel and colour flag false. Its spawners use size
			// ranges instead of fixed sizes: 1.0 to 1.5 for the outer spawners on each side and
			// 1.0 to 2.0 for the middle ones.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 3);
			SetSoundTriggerScript(platformWallBottom, 3);
			
			SetRepelScript(platformWallTop, 200.0f);
			SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallBottom, 200.0f);
			SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallLeft, 200.0f);
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 1.0f;
			platformLeftSpawnScriptTop.maxWidth = 1.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 20.0f;
			platformLeftSpawnScriptTop.minHeight = 1.0f;
			platformLeftSpawnScriptTop.maxHeight = 1.5f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 2.0f;
			// The middle spawners also fire more often than the outer ones: Mid every 14.0 s and
			// bottom Center every 12.0 s, against 20.0 s for the rest.
			platformLeftSpawnScriptMid.spawnPeriod = 14.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 2.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 1.0f;
			platformLeftSpawnScriptBottom.maxWidth = 1.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 20.0f;
			platformLeftSpawnScriptBottom.minHeight = 1.0f;
			platformLeftSpawnScriptBottom.maxHeight = 1.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 1.0f;
			platformBottomSpawnScriptLeft.maxWidth = 1.5f;
			platformBottomSpawnScriptLeft.spawnPeriod = 20.0f;
			platformBottomSpawnScriptLeft.minHeight = 1.0f;
			platformBottomSpawnScriptLeft.maxHeight = 1.5f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 2.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 12.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 2.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 1.0f;
			platformBottomSpawnScriptRight.maxWidth = 1.5f;
			platformBottomSpawnScriptRight.spawnPeriod = 20.0f;
			platformBottomSpawnScriptRight.minHeight = 1.0f;
			platformBottomSpawnScriptRight.maxHeight = 1.5f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// Because the periods differ, the start times do too: Top 20.0 × 0.3333 = 6.666,
				// Mid 14.0 × 0.666 = 9.324, Bottom 20.0; bottom Left 6.666, Center 12.0 × 0.666 =
				// 7.992, Right 20.0.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// One pair joins (0, 3) and (0, -3) across the centre. The other two join opposite
				// corners diagonally: (5, 5) with (-5, -5), and (5, -5) with (-5, 5).
				SpawnWormhole(new Vector3(0, 3, 0), new Vector3(0, -3, 0), true);
				SpawnWormhole(new Vector3(5, 5, 0), new Vector3(-5, -5, 0), true);
				SpawnWormhole(new Vector3(5, -5, 0), new Vector3(-5, 5, 0), true);
				
				// A single InwardGravityPlatform sits at the origin, between the bars at y = ±2
				// placed below.
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0, 0, 0), Vector3.one, Quaternion.identity, true);
				
				// Rotating a bar that lies along x by 135° about z turns it along (-0.707, 0.707),
				// which is perpendicular to the diagonal toward (5, 5). The bars at (3, 5) and (5,
				// 3) both lie on the line x + y = 8. Each is 1.5 long, so their ends at about
				// (3.53, 4.47) and (4.47, 3.53) leave a gap of about 1.33 around (4, 4), between
				// the centre and the corner wormhole.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3, 5, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, 3, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3, -5, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, -3, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				
				// A 45° turn lays a bar along (0.707, 0.707), which fences the other two corners
				// in the same way: the bars at (-3, 5) and (-5, 3) both lie on the line y - x = 8,
				// with the matching gap near (-4, 4).
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3, 5, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, 3, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3, -5, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, -3, 0.5f), new Vector3(1.5f, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				
				// These two 3-wide bars at y = ±2 sit between the central gravity platform and the
				// wormhole ends at (0, ±3).
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 2, 0.5f), new Vector3(3, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -2, 0.5f), new Vector3(3, 0.5f, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 8:
			// Level 8 keeps level 7's walls and gives all six spawners a 20.0 s period. The outer
			// spawners vary from 1.0 to 2.0 on both axes; Mid is fixed at 1.0 wide and varies 1.0
			// to 3.0 tall, and bottom Center varies 1.0 to 3.0 wide and is fixed at 1.0 tall.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 3);
			SetSoundTriggerScript(platformWallRight, 3);
			SetSoundTriggerScript(platformWallTop, 3);
			SetSoundTriggerScript(platformWallBottom, 3);
			
			SetRepelScript(platformWallTop, 200.0f);
			SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallBottom, 200.0f);
			SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallLeft, 200.0f);
			SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			SetRepelScript(platformWallRight, 200.0f);
			SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 1.0f;
			platformLeftSpawnScriptTop.maxWidth = 2.0f;
			platformLeftSpawnScriptTop.spawnPeriod = 20.0f;
			platformLeftSpawnScriptTop.minHeight = 1.0f;
			platformLeftSpawnScriptTop.maxHeight = 2.0f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 1.0f;
			platformLeftSpawnScriptMid.spawnPeriod = 20.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 3.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 1.0f;
			platformLeftSpawnScriptBottom.maxWidth = 2.0f;
			platformLeftSpawnScriptBottom.spawnPeriod = 20.0f;
			platformLeftSpawnScriptBottom.minHeight = 1.0f;
			platformLeftSpawnScriptBottom.maxHeight = 2.0f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 1.0f;
			platformBottomSpawnScriptLeft.maxWidth = 2.0f;
			platformBottomSpawnScriptLeft.spawnPeriod = 20.0f;
			platformBottomSpawnScriptLeft.minHeight = 1.0f;
			platformBottomSpawnScriptLeft.maxHeight = 2.0f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 3.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 20.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 1.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 1.0f;
			platformBottomSpawnScriptRight.maxWidth = 2.0f;
			platformBottomSpawnScriptRight.spawnPeriod = 20.0f;
			platformBottomSpawnScriptRight.minHeight = 1.0f;
			platformBottomSpawnScriptRight.maxHeight = 2.0f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// A shared 20.0 s period gives starting timers of 6.666, 13.32 and 20.0 s on both
				// sides.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// Opposite edge midpoints are paired: top (0, 5) with bottom (0, -5), and right
				// (5, 0) with left (-5, 0). Each end lies one unit outside the outer ring of bars
				// built below.
				SpawnWormhole(new Vector3(0, 5, 0), new Vector3(0, -5, 0), true);
				SpawnWormhole(new Vector3(5, 0, 0), new Vector3(-5, 0, 0), true);
				
				// An OutwardGravityPlatform at the origin is ringed twice. The outer ring consists
				// of 5-long bars at distance 4, each spanning -2.5 to 2.5, which leaves the four
				// corners of the ring open. The inner ring consists of 1-long bars at distance 2.
				SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(0, 0, 0), Vector3.one, Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 4, 0.5f), new Vector3(5, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -4, 0.5f), new Vector3(5, 0.5f, 0.75f), Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4, 0, 0.5f), new Vector3(0.5f, 5, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4, 0, 0.5f), new Vector3(0.5f, 5, 0.75f), Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 2, 0.5f), new Vector3(1, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -2, 0.5f), new Vector3(1, 0.5f, 0.75f), Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(2, 0, 0.5f), new Vector3(0.5f, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-2, 0, 0.5f), new Vector3(0.5f, 1, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 9:
			// From level 9 on, walls are coloured dark red to bright red and given the Unity tag
			// "DeathObject". Levels 9 to 11 make no sound-trigger or repel call for any wall.
			// Level 9 passes colour flag true and levels 10 and 11 pass false.
			levelTimeRemaining = 45.0f;
			
			SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
			platformWallBottom.tag = "DeathObject";
			SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
			platformWallTop.tag = "DeathObject";
			SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
			platformWallLeft.tag = "DeathObject";
			SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
			platformWallRight.tag = "DeathObject";
			
			// The outer spawners send fixed 0.5 by 0.5 pieces every 16.0 s. Mid sends 1.0-wide
			// pieces 1.0 to 3.0 tall, and bottom Center sends pieces 1.0 to 3.0 wide and 1.0 tall,
			// both every 20.0 s.
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 16.0f;
			platformLeftSpawnScriptTop.minHeight = 0.5f;
			platformLeftSpawnScriptTop.maxHeight = 0.5f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 1.0f;
			platformLeftSpawnScriptMid.spawnPeriod = 20.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 3.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 16.0f;
			platformLeftSpawnScriptBottom.minHeight = 0.5f;
			platformLeftSpawnScriptBottom.maxHeight = 0.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 0.5f;
			platformBottomSpawnScriptLeft.maxWidth = 0.5f;
			platformBottomSpawnScriptLeft.spawnPeriod = 16.0f;
			platformBottomSpawnScriptLeft.minHeight = 0.5f;
			platformBottomSpawnScriptLeft.maxHeight = 0.5f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 3.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 20.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 1.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 0.5f;
			platformBottomSpawnScriptRight.maxWidth = 0.5f;
			platformBottomSpawnScriptRight.spawnPeriod = 16.0f;
			platformBottomSpawnScriptRight.minHeight = 0.5f;
			platformBottomSpawnScriptRight.maxHeight = 0.5f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				// Mid starts at half its period, 20.0 / 2.0 = 10.0, not at two thirds. Bottom
				// Center starts at its full 20.0. Together with Top and bottom Left at 5.3328 and
				// Bottom and bottom Right at 16.0, the usual one-third, two-thirds, full pattern
				// is not kept in this level.
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod / 2.0f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// Each wormhole joins two points along one edge: left (-5, ±3), right (5, ±3),
				// bottom (±3, -5) and top (±3, 5). A 2 by 2 block placed below at the middle of
				// that side lies between the two ends; for example, the block at (-4, 0) covers x
				// from -5 to -3 and y from -1 to 1.
				SpawnWormhole(new Vector3(-5, 3, 0), new Vector3(-5, -3, 0), true);
				SpawnWormhole(new Vector3(-3, -5, 0), new Vector3(3, -5, 0), true);
				SpawnWormhole(new Vector3(5, 3, 0), new Vector3(5, -3, 0), true);
				SpawnWormhole(new Vector3(-3, 5, 0), new Vector3(3, 5, 0), true);
				
				// InwardGravityPlatform objects at (±4, ±4) sit on the centre side of the long
				// diagonal corner bars placed next.
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4, 4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-4, 4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4, -4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-4, -4, 0), Vector3.one, Quaternion.identity, true);
				
				// Each 6-long bar turned 135° or 45° crosses a corner. The bar at (5, 5) runs from
				// about (2.88, 7.12) to (7.12, 2.88) along the line x + y = 10, so the gravity
				// platform at (4, 4), on x + y = 8, lies on the centre side of it.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, 5, 0.5f), new Vector3(6, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, -5, 0.5f), new Vector3(6, 0.5f, 0.75f), Quaternion.AngleAxis(135, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, 5, 0.5f), new Vector3(6, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, -5, 0.5f), new Vector3(6, 0.5f, 0.75f), Quaternion.AngleAxis(45, Vector3.forward), true);
				
				// These 2 by 2 blocks at the middle of each side split each edge's wormhole pair
				// as described above.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 4, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -4, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4, 0, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4, 0, 0.5f), new Vector3(2, 2, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 10:
			// Level 10 keeps red "DeathObject" walls with colour flag false. Its outer spawners
			// send 0.5 by 0.5 pieces every 12.0 s, and bottom Center sends 1.0 by 0.5 pieces every
			// 16.0 s.
			levelTimeRemaining = 45.0f;
			
			SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallBottom.tag = "DeathObject";
			SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallTop.tag = "DeathObject";
			SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallLeft.tag = "DeathObject";
			SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallRight.tag = "DeathObject";
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 12.0f;
			platformLeftSpawnScriptTop.minHeight = 0.5f;
			platformLeftSpawnScriptTop.maxHeight = 0.5f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 0.5f;
			platformLeftSpawnScriptMid.maxWidth = 0.5f;
			platformLeftSpawnScriptMid.spawnPeriod = 8.0f;
			platformLeftSpawnScriptMid.minHeight = 2.0f;
			platformLeftSpawnScriptMid.maxHeight = 2.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			// Mid is the only spawner in this level that sends ImpulsePlatform pieces: 0.5 wide,
			// 2.0 tall, every 8.0 s.
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
			// This is the only place in this method that writes spawnAtOriginOnly; no other case
			// sets it to either value.
			platformLeftSpawnScriptMid.spawnAtOriginOnly = true;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 12.0f;
			platformLeftSpawnScriptBottom.minHeight = 0.5f;
			platformLeftSpawnScriptBottom.maxHeight = 0.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerLeft.active = true;
			platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptLeft.minWidth = 0.5f;
			platformBottomSpawnScriptLeft.maxWidth = 0.5f;
			platformBottomSpawnScriptLeft.spawnPeriod = 12.0f;
			platformBottomSpawnScriptLeft.minHeight = 0.5f;
			platformBottomSpawnScriptLeft.maxHeight = 0.5f;
			platformBottomSpawnScriptLeft.spawnOnTrack = true;
			platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 1.0f;
			platformBottomSpawnScriptCenter.spawnPeriod = 16.0f;
			platformBottomSpawnScriptCenter.minHeight = 0.5f;
			platformBottomSpawnScriptCenter.maxHeight = 0.5f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerRight.active = true;
			platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptRight.minWidth = 0.5f;
			platformBottomSpawnScriptRight.maxWidth = 0.5f;
			platformBottomSpawnScriptRight.spawnPeriod = 12.0f;
			platformBottomSpawnScriptRight.minHeight = 0.5f;
			platformBottomSpawnScriptRight.maxHeight = 0.5f;
			platformBottomSpawnScriptRight.spawnOnTrack = true;
			platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// Starting timers: Top 3.9996, Mid 8.0 × 0.666 = 5.328, Bottom 12.0. The bottom
				// row is reversed compared with other levels: Left starts at the full 12.0, Center
				// at 16.0 × 0.666 = 10.656 and Right earliest at 3.9996.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				
				platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
				platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod * 0.3333f;
				platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
				
				// Both wormholes join the top edge to the bottom edge, and each bottom end lies
				// three units to the right of its top end: (0, 5) with (3, -5), and (-3, 5) with
				// (0, -5).
				SpawnWormhole(new Vector3(0, 5, 0), new Vector3(3, -5, 0), true);
				SpawnWormhole(new Vector3(-3, 5, 0), new Vector3(0, -5, 0), true);
				
				// The 3-wide bars at y = ±2 frame the centre. Unit blocks sit at (±4, 0) and at
				// only two of the four corners, (-4, -4) and (4, 4).
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, 2, 0.5f), new Vector3(3, 0.5f, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0, -2, 0.5f), new Vector3(3, 0.5f, 0.75f), Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4, 0, 0.5f), new Vector3(1, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4, 0, 0.5f), new Vector3(1, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4, -4, 0.5f), new Vector3(1, 1, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4, 4, 0.5f), new Vector3(1, 1, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 11:
			// Level 11 keeps red "DeathObject" walls with flag false and turns on only four
			// spawners: bottom Left and bottom Right stay off.
			levelTimeRemaining = 45.0f;
			
			SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallBottom.tag = "DeathObject";
			SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallTop.tag = "DeathObject";
			SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallLeft.tag = "DeathObject";
			SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallRight.tag = "DeathObject";
			
			platformLeftSpawnerTop.active = true;
			platformLeftSpawnScriptTop.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptTop.minWidth = 0.5f;
			platformLeftSpawnScriptTop.maxWidth = 0.5f;
			platformLeftSpawnScriptTop.spawnPeriod = 12.0f;
			platformLeftSpawnScriptTop.minHeight = 0.5f;
			platformLeftSpawnScriptTop.maxHeight = 0.5f;
			platformLeftSpawnScriptTop.spawnOnTrack = true;
			platformLeftSpawnScriptTop.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerMid.active = true;
			platformLeftSpawnScriptMid.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptMid.minWidth = 1.0f;
			platformLeftSpawnScriptMid.maxWidth = 1.0f;
			platformLeftSpawnScriptMid.spawnPeriod = 16.0f;
			platformLeftSpawnScriptMid.minHeight = 1.0f;
			platformLeftSpawnScriptMid.maxHeight = 3.0f;
			platformLeftSpawnScriptMid.spawnOnTrack = true;
			platformLeftSpawnScriptMid.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformLeftSpawnerBottom.active = true;
			platformLeftSpawnScriptBottom.movementSpeedModifier = 1.5f;
			platformLeftSpawnScriptBottom.minWidth = 0.5f;
			platformLeftSpawnScriptBottom.maxWidth = 0.5f;
			platformLeftSpawnScriptBottom.spawnPeriod = 12.0f;
			platformLeftSpawnScriptBottom.minHeight = 0.5f;
			platformLeftSpawnScriptBottom.maxHeight = 0.5f;
			platformLeftSpawnScriptBottom.spawnOnTrack = true;
			platformLeftSpawnScriptBottom.spawnTrackPeriod = 5.0f;
			platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
			
			platformBottomSpawnerCenter.active = true;
			platformBottomSpawnScriptCenter.movementSpeedModifier = 1.5f;
			platformBottomSpawnScriptCenter.minWidth = 1.0f;
			platformBottomSpawnScriptCenter.maxWidth = 3.0f;
			// Bottom Center sends ImpulsePlatform pieces 1.0 to 3.0 wide and 1.0 tall every 8.0 s;
			// this level does not write spawnAtOriginOnly.
			platformBottomSpawnScriptCenter.spawnPeriod = 8.0f;
			platformBottomSpawnScriptCenter.minHeight = 1.0f;
			platformBottomSpawnScriptCenter.maxHeight = 1.0f;
			platformBottomSpawnScriptCenter.spawnOnTrack = true;
			platformBottomSpawnScriptCenter.spawnTrackPeriod = 5.0f;
			platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
			
			if (GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
				// Starting timers: Top 12.0 × 0.3333 = 3.9996, Mid 16.0 × 0.666 = 10.656, Bottom
				// 12.0 and bottom Center 8.0 × 0.666 = 5.328.
				platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod * 0.3333f;
				platformLeftSpawnScriptTop.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod * 0.666f;
				platformLeftSpawnScriptMid.spawnTrackTimer = platformLeftSpawnScriptTop.spawnTrackPeriod;
				
				platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
				platformLeftSpawnScriptBottom.spawnTrackTimer = platformLeftSpawnScriptBottom.spawnTrackPeriod;
				
				platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
				platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
				
				// Each corner (±4, ±4) is paired with a point on the same vertical line one unit
				// past the centre line: (-4, -4) with (-4, 1), (4, 4) with (4, -1), (-4, 4) with
				// (-4, -1) and (4, -4) with (4, 1).
				SpawnWormhole(new Vector3(-4, -4, 0), new Vector3(-4, 1, 0), true);
				SpawnWormhole(new Vector3(4, 4, 0), new Vector3(4, -1, 0), true);
				SpawnWormhole(new Vector3(-4, 4, 0), new Vector3(-4, -1, 0), true);
				SpawnWormhole(new Vector3(4, -4, 0), new Vector3(4, 1, 0), true);
				
				// The four InwardGravityPlatform objects sit at exactly the same corner positions
				// as the wormhole ends above.
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4, 4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-4, 4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4, -4, 0), Vector3.one, Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-4, -4, 0), Vector3.one, Quaternion.identity, true);
				
				// AngleAxis(0, forward) is the identity rotation, so these 2-wide ledges at (±5,
				// ±2) lie flat like the others and span x from 4 to 6 or from -6 to -4.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, 2, 0.5f), new Vector3(2, 0.5f, 0.75f), Quaternion.AngleAxis(0, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, -2, 0.5f), new Vector3(2, 0.5f, 0.75f), Quaternion.AngleAxis(0, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5, 2, 0.5f), new Vector3(2, 0.5f, 0.75f), Quaternion.AngleAxis(0, Vector3.forward), true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5, -2, 0.5f), new Vector3(2, 0.5f, 0.75f), Quaternion.AngleAxis(0, Vector3.forward), true);
				
				// The three 2-tall bars on each of x = ±2, centred at y = 4, 0 and -4, cover y
				// from 3 to 5, from -1 to 1 and from -5 to -3. Each column therefore has openings
				// from 1 to 3 and from -3 to -1.
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(2, 4, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(2, 0, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(2, -4, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
				
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-2, 4, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-2, 0, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
				SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-2, -4, 0.5f), new Vector3(0.5f, 2, 0.75f), Quaternion.identity, true);
			}
			
			break;
			
		case 12:
			// Level 12 turns on no spawners, places no wormholes or platforms and has no Endurance
			// block. It only restyles the walls, making left and bottom non-lethal and right and
			// top lethal.
			levelTimeRemaining = 45.0f;
			
			SetSoundTriggerScript(platformWallLeft, 1);
			SetSoundTriggerScript(platformWallBottom, 1);
			
			// Left and bottom get a grey (0.25, 0.25, 0.25, 0.5) to white (1, 1, 1, 1) colour pair
			// with flag true; this is the only place in this method that uses these colours.
			SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
			
			// Right and top get the red "DeathObject" treatment used by levels 9 to 11, with flag
			// false.
			SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallRight.tag = "DeathObject";
			SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
			platformWallTop.tag = "DeathObject";
			
			SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
			
			break;
		}
		
		// Scales whatever time the case set. Low gives 45.0 × 0.75 = 33.75 s and High gives 45.0 ×
		// 1.5 = 67.5 s; any other TimerModifier value leaves the time unchanged.
		switch (GameStateScript.timerModifier) {
		case GameStateScript.TimerModifier.Low:
			levelTimeRemaining *= 0.75f;
			break;
			
		case GameStateScript.TimerModifier.High:
			levelTimeRemaining *= 1.5f;
			break;
		}
		
		// Runs after every spawner period is final and after the time scaling, but before
		// totalLevelTime is recorded, so anything it does to levelTimeRemaining is included in the
		// total.
		ApplyVelocitySpawnTimeModifier();
		// The total is captured before the first-pattern bonus below, so those 14 s count toward
		// the remaining time but not toward totalLevelTime.
		totalLevelTime = levelTimeRemaining;
		
		// While the flag is true, 14.0 s are added to the remaining time only. For example, level
		// 2 with Low gives a total of 33.75 s and a remaining time of 47.75 s. Clearing the flag
		// also closes every case's Endurance block for later calls in Endurance mode.
		if (isFirstPatternInitialization) {
			isFirstPatternInitialization = false;
			levelTimeRemaining += 14.0f;
		}
	}
}
