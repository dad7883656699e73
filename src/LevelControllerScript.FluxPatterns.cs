/*
 * Sets up one step of the flux campaign, picked by a difficulty index from 0 to 13. It first
 * clears spawners and points the sound bank at an arpeggio tied to campaignState. The chosen case
 * then sets levelTimeRemaining, restyles or retags the four border walls, and tunes one or more
 * bottom spawners. When allowed, it also primes their timers and places fixed gravity platforms.
 * The shared tail scales the time by the global timer modifier, records totalLevelTime, and on the
 * first call adds a 14 second start phase.
 */
using UnityEngine;

public partial class LevelControllerScript : MonoBehaviour
{
  /// <summary>
  /// There is no default case. An index outside 0 to 13 activates no spawner and places nothing,
  /// and levelTimeRemaining keeps whatever value it held before. The timer modifier below still
  /// multiplies that leftover value, so repeated out-of-range calls keep scaling it, for example
  /// 45, then 33.75, then 25.3125 under Low.
  /// </summary>
  private void SetFluxCampaignPattern(int _difficultyLevel)
  {
    // Clears objects for level patterns and effects as well
    ClearSpawners();
    // The sound settings are written before the switch, so every index gets them, including an
    // out-of-range one. Only the chord progression source and its period come from outside:
    // campaignState, and a fixed 10 for all levels.
    soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
    soundBankScript.chordProgression = campaignState;
    soundBankScript.chordProgressionPeriod = 10f;
    
    // Most cases follow one order: base time, then walls, then spawner fields, then timer priming
    // and platform placement inside the Endurance guard. Each case breaks into the shared tail, so
    // every branch reaches the modifier, totalLevelTime and start-phase steps.
    switch(_difficultyLevel)
    {
      // Tutorial Level
      case(0):
      {
        // One second is the base before scaling. On a first call with Low it becomes 0.75, which
        // is stored as totalLevelTime, and levelTimeRemaining then becomes 14.75 once the start
        // phase is added.
        levelTimeRemaining = 1; // Tutorial is very short
        
        // Set up all borders and initial projectiles
        SetSoundTriggerScript(platformWallLeft, 1);
        SetSoundTriggerScript(platformWallRight, 1);
        SetSoundTriggerScript(platformWallTop, 1);
        SetSoundTriggerScript(platformWallBottom, 1);
        // The tutorial activates no spawner and places no platform, so only the walls, the sound
        // bank and the timer are set for it.
        break;
      }
      // Level 1 (Magnets are sort of easy, get us used to the attraction style method of movement)
      case(1):
      {
        // After scaling this becomes 10.5 under Low or 21 under High. Apart from the tutorial, it
        // is the only case whose base is not 45.
        levelTimeRemaining = 14; // 14 seconds because shorter base time (0 is tutorial)
        
        // Set up all borders and initial projectiles
        SetSoundTriggerScript(platformWallLeft, 1);
        SetSoundTriggerScript(platformWallRight, 1);
        SetSoundTriggerScript(platformWallTop, 1);
        SetSoundTriggerScript(platformWallBottom, 1);
        
        // Periodically spawn ice blocks and platforms
        platformBottomSpawner.active = true;
        // The width bounds are set equal, and so are the height bounds, giving each piece one size
        // of 3 by 1. spawnTrackPeriod 5 is set alongside the 2 second spawnPeriod.
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        platformBottomSpawnScript.minWidth = 3f;
        platformBottomSpawnScript.maxWidth = 3f;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 1f;
        platformBottomSpawnScript.maxHeight = 1f;
        // Levels 1, 2 and 5 write no rotation bounds on this spawner, so it keeps whatever values
        // ClearSpawners or an earlier setup left in them.
        platformBottomSpawnScript.spawnOnTrack = true;
        platformBottomSpawnScript.spawnTrackPeriod = 5f;
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 20% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.2f;
        
        // Outside Endurance this block runs on every call. In Endurance it runs only while
        // isFirstPatternInitialization is still true, so later pattern setups keep the spawner's
        // current timers and do not place another origin platform.
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          // Each timer starts at its full period, here spawnTimer 2 and spawnTrackTimer 5.
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
          // One InwardGravityPlatform is placed at the origin with unit scale and identity
          // rotation.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0f, 0f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 2 (Same as level 1, but with constant ice block spawning)
      case(2):
      {
        // This is the same 45 second base used by every later level: Low gives 33.75 and High
        // gives 67.5.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        // Each wall gets a dim red first color with alpha 0.5 and a full red second color, then
        // the DeathObject tag. Among the death-wall levels, the last SetColorScript argument is
        // true only here and in level 5.
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallBottom.tag = "DeathObject";
        
        // Level 1 stuff
        platformBottomSpawner.active = true;
        // The spawner fields match level 1 except that the ice block probability rises from 0.2 to
        // 0.3.
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        platformBottomSpawnScript.minWidth = 3f;
        platformBottomSpawnScript.maxWidth = 3f;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 1f;
        platformBottomSpawnScript.maxHeight = 1f;
        platformBottomSpawnScript.spawnOnTrack = true;
        platformBottomSpawnScript.spawnTrackPeriod = 5f;
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 30% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.3f;
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          // This case assigns spawnTrackTimer before spawnTimer, the reverse of level 1. The two
          // writes touch separate fields, so their order has no effect on the result.
          platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          // As in level 1, this platform is placed only when the timers are primed, so later
          // Endurance passes do not add duplicates.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0f, 0f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 3 (We'll add a gravityplatform to brief 
      // players on the introduction of the outward shifter)
      case(3):
      {
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        // Level 3 uses the same colors and tag as level 2, but passes false as the last
        // SetColorScript argument.
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        // Level 1 stuff
        platformBottomSpawner.active = true;
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        platformBottomSpawnScript.minWidth = 3f;
        platformBottomSpawnScript.maxWidth = 3f;
        // Degrees to the left and right
        platformBottomSpawnScript.maxRotation = 30;
        // The rotation range is -30 to 30. Among the single-spawner levels, only levels 3, 4 and 8
        // write these bounds.
        platformBottomSpawnScript.minRotation = -30;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 1f;
        platformBottomSpawnScript.maxHeight = 1f;
        platformBottomSpawnScript.spawnOnTrack = true;
        platformBottomSpawnScript.spawnTrackPeriod = 5f;
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 30% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.3f;
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
          // Introduce the snowflake to the player
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(0f, 6f, 0f), Vector3.one, Quaternion.identity, true);
          // The outward platform sits 6 units above the origin and the inward one 6 units below,
          // both on the vertical axis.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0f, -6f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 4 (Four Magnets, this is where easy flux ends)
      case (4):
      {
        // Level 4 returns to the single platformBottomSpawner, with a 45 second base.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawner.active = true;
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScript.minWidth = 3f;
        // Width now ranges from 3 to 4 and height from 1 to 1.5. This is the first level where the
        // min and max of a pair differ.
        platformBottomSpawnScript.maxWidth = 4f;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 1f;
        platformBottomSpawnScript.maxHeight = 1.5f;
        
        // The rotation range narrows to -15 to 15, from level 3's -30 to 30.
        platformBottomSpawnScript.minRotation = -15f;
        platformBottomSpawnScript.maxRotation = 15f;
        
        // Enable ice blocks, surprise surprise
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 30% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.3f;
        
        // Level 4 writes no spawnOnTrack or spawnTrackPeriod, so only spawnTimer is reset inside
        // the guard. Any track timer keeps its earlier value.
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          // Inward platforms take the two upper corners at (5, 5) and (-5, 5). Outward platforms
          // take the two lower corners at (5, -5) and (-5, -5).
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 5 (Same as four magnets, but with center extra long platforms, making ice blocks
      // Blocks essentially useless in my intentions that even some far out velocities will catch
      case(5):
      {
        // Level 5 uses the single bottom spawner again, with a 45 second base.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), true);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawner.active = true;
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        
        
        // A width of 1 and a height of 4 make each piece four times taller than it is wide, with
        // the track period at 5.
        platformBottomSpawnScript.minWidth = 1f;
        platformBottomSpawnScript.maxWidth = 1f;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 4f;
        platformBottomSpawnScript.maxHeight = 4f;
        platformBottomSpawnScript.spawnOnTrack = true;
        platformBottomSpawnScript.spawnTrackPeriod = 5f;
        
        // Level 5 is the first to enable impulse blocks, at 0.3, set on the same spawner as ice
        // blocks at 0.3.
        platformBottomSpawnScript.spawnImpulseBlockProbability = 0.3f;
        platformBottomSpawnScript.isSpawningImpulseBlocks = true;
        
        // Enable ice blocks, surprise surprise
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 30% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.3f;
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          // Only one InwardGravityPlatform is placed, at the origin, as in levels 1 and 2.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(0f, 0f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 6 (We reintroduce snowflakes, but this time they should shift into
      // platforms so the player can observe the effect)
      case(6):
      {
        // Level 6 switches from platformBottomSpawner to the center spawner.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        // Center snowflakes now
        platformBottomSpawnerCenter.active = true;
        // Only platformBottomSpawnerCenter is activated here, so after ClearSpawners the other
        // spawners stay off for this level.
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        platformBottomSpawnScriptCenter.minWidth = 0.5f;
        platformBottomSpawnScriptCenter.maxWidth = 0.5f;
        // The center spawner uses a 3 second period and an 8 second track period, with pieces
        // fixed at 0.5 wide and 2 high.
        platformBottomSpawnScriptCenter.spawnPeriod = 3f;
        platformBottomSpawnScriptCenter.minHeight = 2f;
        platformBottomSpawnScriptCenter.maxHeight = 2f;
        platformBottomSpawnScriptCenter.spawnOnTrack = true;
        platformBottomSpawnScriptCenter.spawnTrackPeriod = 8f;
        
        // Impulse chance drops to 0.15 while ice stays at 0.3, both on the center spawner.
        platformBottomSpawnScriptCenter.spawnImpulseBlockProbability = 0.15f;
        platformBottomSpawnScriptCenter.isSpawningImpulseBlocks = true;
        
        // Enable ice blocks, surprise surprise
        platformBottomSpawnScriptCenter.spawnIceBlockProbability = 0.3f;
        platformBottomSpawnScriptCenter.isSpawningIceBlocks = true;
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
          platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
          // Two OutwardGravityPlatforms flank the origin at x = 4 and x = -4.
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(4,0,0), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-4,0,0f), Vector3.one, Quaternion.identity, true);
          
        }
        
        break;
      }
      // Level 7 Same as six, but the snowflake platforms should
      // bounce off of each other
      case(7):
      {
        // Level 7 is the first to run three spawners together: left, right and center.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        // The left and right walls get a sound trigger after being styled and tagged as death
        // walls, so they carry both settings. The top and bottom walls are death walls only.
        SetSoundTriggerScript(platformWallLeft, 1);
        SetSoundTriggerScript(platformWallRight, 1);
        
        // Left And Right Snowflake Spawners
        platformBottomSpawnerLeft.active = true;
        platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
        
        platformBottomSpawnScriptLeft.minWidth = 1.5f;
        platformBottomSpawnScriptLeft.maxWidth = 1.5f;
        platformBottomSpawnScriptLeft.spawnPeriod = 2f;
        platformBottomSpawnScriptLeft.minHeight = 0.5f;
        platformBottomSpawnScriptLeft.maxHeight = 0.5f;
        platformBottomSpawnScriptLeft.spawnOnTrack = true;
        platformBottomSpawnScriptLeft.spawnTrackPeriod = 3f;
        // objectToSpawn is set explicitly to Platform on both side spawners, which share a fixed
        // 1.5 by 0.5 size, a 2 second period and a 3 second track period.
        platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.Platform;
        
        platformBottomSpawnerRight.active = true;
        platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
        
        platformBottomSpawnScriptRight.minWidth = 1.5f;
        platformBottomSpawnScriptRight.maxWidth = 1.5f;
        platformBottomSpawnScriptRight.spawnPeriod = 2f;
        platformBottomSpawnScriptRight.minHeight = 0.5f;
        platformBottomSpawnScriptRight.maxHeight = 0.5f;
        platformBottomSpawnScriptRight.spawnOnTrack = true;
        platformBottomSpawnScriptRight.spawnTrackPeriod = 3f;
        platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.Platform;
        
        // Center snowflakes now
        platformBottomSpawnerCenter.active = true;
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        platformBottomSpawnScriptCenter.minWidth = 0.5f;
        platformBottomSpawnScriptCenter.maxWidth = 0.5f;
        platformBottomSpawnScriptCenter.spawnPeriod = 4f;
        platformBottomSpawnScriptCenter.minHeight = 1f;
        platformBottomSpawnScriptCenter.maxHeight = 1f;
        platformBottomSpawnScriptCenter.spawnOnTrack = true;
        platformBottomSpawnScriptCenter.spawnTrackPeriod = 3f;
        // The center spawner produces IcePlatform every 4 seconds with a track period of 3, and
        // adds impulse blocks at 0.1. No ice block probability is written for it.
        platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.IcePlatform;
        
        platformBottomSpawnScriptCenter.spawnImpulseBlockProbability = 0.1f;
        platformBottomSpawnScriptCenter.isSpawningImpulseBlocks = true;
        
        
        
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
          platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
          
          platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
          platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
          
          // The center timers start at half their periods, 1.5 of 3 and 2 of 4, while the sides
          // start at their full 3 and 2. The center therefore begins from a different point in its
          // cycle than the sides.
          platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod / 2;
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2;
          // Two InwardGravityPlatforms are placed at x = 4 and x = -4, the opposite type from
          // level 6's outward pair at the same spots.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4,0,0), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-4,0,0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 8 (CORNERS, this is where it starts to get hard)
      case(8):
      {
        // Level 8 goes back to the single bottom spawner, with death walls on all sides.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawner.active = true;
        platformBottomSpawnScript.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScript.minWidth = 2f;
        platformBottomSpawnScript.maxWidth = 4f;
        platformBottomSpawnScript.spawnPeriod = 2f;
        platformBottomSpawnScript.minHeight = 0.5f;
        platformBottomSpawnScript.maxHeight = 0.5f;
        
        // The min and max rotation are both 45, so every spawned piece has the same tilt, with
        // width 2 to 4 and height 0.5.
        platformBottomSpawnScript.minRotation = 45f;
        platformBottomSpawnScript.maxRotation = 45f;
        
        // Impulse chance is 0.2 and ice is 0.3. As in level 4, no track settings are written and
        // only spawnTimer is primed.
        platformBottomSpawnScript.spawnImpulseBlockProbability = 0.2f;
        platformBottomSpawnScript.isSpawningImpulseBlocks = true;
        
        // Enable ice blocks, surprise surprise
        platformBottomSpawnScript.isSpawningIceBlocks = true; // Spawn ice blocks on the bottom spawner script
        // 30% chance to spawn ice blocks
        platformBottomSpawnScript.spawnIceBlockProbability = 0.3f;
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
          // The corner types match level 4 by row: inward at (5, 5) and (-5, 5), outward at (-5,
          // -5) and (5, -5). Only the call order differs.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 9, same as 8 except they should go to the norm
      case(9):
      {
        // Level 9 runs left, right and center spawners, with outward platforms in all four
        // corners.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawnerLeft.active = true;
        platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
        
        
        // The side spawners share a 2.5 by 0.5 size and a 3.5 second period. Their rotation ranges
        // mirror each other: -45 to 0 on the left and 0 to 45 on the right.
        platformBottomSpawnScriptLeft.minWidth = 2.5f;
        platformBottomSpawnScriptLeft.maxWidth = 2.5f;
        platformBottomSpawnScriptLeft.spawnPeriod = 3.5f;
        platformBottomSpawnScriptLeft.minHeight = 0.5f;
        platformBottomSpawnScriptLeft.maxHeight = 0.5f;
        
        platformBottomSpawnScriptLeft.minRotation = -45f;
        platformBottomSpawnScriptLeft.maxRotation = 0f;
        
        // Pretty frequent track jump to spawn ice blocks periodically
        platformBottomSpawnScriptLeft.spawnOnTrack = true;
        platformBottomSpawnScriptLeft.spawnTrackPeriod = 5f;
        
        platformBottomSpawnerRight.active = true;
        platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptRight.minWidth = 2.5f;
        platformBottomSpawnScriptRight.maxWidth = 2.5f;
        platformBottomSpawnScriptRight.spawnPeriod = 3.5f;
        platformBottomSpawnScriptRight.minHeight = 0.5f;
        platformBottomSpawnScriptRight.maxHeight = 0.5f;
        
        platformBottomSpawnScriptRight.minRotation = 0;
        platformBottomSpawnScriptRight.maxRotation = 45;
        
        // Pretty frequent track jump to spawn ice blocks periodically
        platformBottomSpawnScriptRight.spawnOnTrack = true;
        platformBottomSpawnScriptRight.spawnTrackPeriod = 5f;
        
        platformBottomSpawnerCenter.active = true;
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptCenter.minWidth = 2f;
        platformBottomSpawnScriptCenter.maxWidth = 2f;
        // Spawn less often, but seem to last longer
        platformBottomSpawnScriptCenter.spawnPeriod = 3.5f;
        platformBottomSpawnScriptCenter.minHeight = 1;
        platformBottomSpawnScriptCenter.maxHeight = 1;
        // The center spawner is set to spawnAtOriginOnly and produces IcePlatform. It gets no
        // track settings, so only its spawnTimer is primed below.
        platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
        platformBottomSpawnScriptCenter.objectToSpawn = (PlatformObjects.PlatformObject.IcePlatform);
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
          platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
          platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
          platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
          // The center spawnTimer starts at 3.5 / 2 = 1.75, while both sides start at the full
          // 3.5.
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2f;
          // All four corners at (5, 5), (-5, 5), (5, -5) and (-5, -5) get OutwardGravityPlatforms.
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5f, 5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5f, -5f, 0f), Vector3.one, Quaternion.identity, true);
        }
        
        
        break;
      }
      // Level 10 This is where ice platforms become very relevant (PlayTest)
      case(10):
      {
        // Level 10 keeps three spawners and sets both side spawners to spawnAtOriginOnly.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawnerLeft.active = true;
        platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
        
        
        // The side spawners produce narrow, tall pieces, 0.5 wide and 2.5 high, every 3.5 seconds.
        platformBottomSpawnScriptLeft.minWidth = 0.5f;
        platformBottomSpawnScriptLeft.maxWidth = 0.5f;
        platformBottomSpawnScriptLeft.spawnPeriod = 3.5f;
        platformBottomSpawnScriptLeft.minHeight = 2.5f;
        platformBottomSpawnScriptLeft.maxHeight = 2.5f;
        
        platformBottomSpawnScriptLeft.minRotation = 0;
        platformBottomSpawnScriptLeft.maxRotation = 45;
        
        // Spawn at only the origin
        platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
        
        platformBottomSpawnerRight.active = true;
        platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptRight.minWidth = 0.5f;
        platformBottomSpawnScriptRight.maxWidth = 0.5f;
        platformBottomSpawnScriptRight.spawnPeriod = 3.5f;
        platformBottomSpawnScriptRight.minHeight = 2.5f;
        platformBottomSpawnScriptRight.maxHeight = 2.5f;
        
        // Same principle as left
        platformBottomSpawnScriptRight.minRotation = -30;
        // The right rotation spans -30 to 0, while the left spans 0 to 45.
        platformBottomSpawnScriptRight.maxRotation = 0;
        // spawn at origin only
        platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
        
        platformBottomSpawnerCenter.active = true;
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptCenter.minWidth = 1f;
        // Center pieces vary in both width, 1 to 2, and height, 0.5 to 1.5. They are IcePlatform
        // with a long 16 second track period and a 4 second spawn period.
        platformBottomSpawnScriptCenter.maxWidth = 2f;
        platformBottomSpawnScriptCenter.spawnPeriod = 4;
        platformBottomSpawnScriptCenter.minHeight = 0.5f;
        platformBottomSpawnScriptCenter.maxHeight = 1.5f;
        // Spawn on track to introduce player to ice blocks
        platformBottomSpawnScriptCenter.spawnOnTrack = true;
        platformBottomSpawnScriptCenter.spawnTrackPeriod = 16f;
        platformBottomSpawnScriptCenter.objectToSpawn = (PlatformObjects.PlatformObject.IcePlatform);
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
          platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
          // All three spawn timers start at their full periods: 3.5, 3.5 and 4. Only the center
          // spawner has a track timer primed, at 16.
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
          
          platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
          
          // Inward platforms sit on the horizontal axis at x = 5 and x = -5. Outward ones sit on
          // the vertical axis at y = 5 and y = -5.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(5,0,0), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-5,0,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(0,5,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(0,-5,0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 11, this is an easier corners including all. Platforms only going in, and is the
      // first that has multiple ice platforms
      case(11):
      {
        // Level 11 keeps three spawners and places only inward platforms.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawnerLeft.active = true;
        platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
        
        
        // The side pieces are 3 by 0.5 every 3 seconds. No spawnAtOriginOnly or track fields are
        // written for the side spawners in this level.
        platformBottomSpawnScriptLeft.minWidth = 3f;
        platformBottomSpawnScriptLeft.maxWidth = 3f;
        platformBottomSpawnScriptLeft.spawnPeriod = 3f;
        platformBottomSpawnScriptLeft.minHeight = 0.5f;
        platformBottomSpawnScriptLeft.maxHeight = 0.5f;
        
        platformBottomSpawnScriptLeft.minRotation = -45f;
        // The left rotation spans -45 to 0 and the right spans 0 to 45, the same split as level 9.
        platformBottomSpawnScriptLeft.maxRotation = 0;
        
        
        platformBottomSpawnerRight.active = true;
        platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptRight.minWidth = 3f;
        platformBottomSpawnScriptRight.maxWidth = 3f;
        platformBottomSpawnScriptRight.spawnPeriod = 3f;
        platformBottomSpawnScriptRight.minHeight = 0.5f;
        platformBottomSpawnScriptRight.maxHeight = 0.5f;
        
        platformBottomSpawnScriptRight.minRotation = 0;
        platformBottomSpawnScriptRight.maxRotation = 45;
        
        platformBottomSpawnerCenter.active = true;
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptCenter.minWidth = 0.5f;
        platformBottomSpawnScriptCenter.maxWidth = 0.5f;
        platformBottomSpawnScriptCenter.spawnPeriod = 4;
        // The center pieces are IcePlatform, 0.5 wide and 2 high, every 4 seconds, with a 5 second
        // track period.
        platformBottomSpawnScriptCenter.minHeight = 2f;
        platformBottomSpawnScriptCenter.maxHeight = 2f;
        // Spawn on track to introduce player to ice blocks
        platformBottomSpawnScriptCenter.spawnOnTrack = true;
        platformBottomSpawnScriptCenter.spawnTrackPeriod = 5f;
        platformBottomSpawnScriptCenter.objectToSpawn = (PlatformObjects.PlatformObject.IcePlatform);
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
          platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
          platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod;
          
          // Four InwardGravityPlatforms are placed on a staggered diagonal: (5, 5), (-5, 2.5), (5,
          // -2.5) and (-5, -5).
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(5,5,0), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-5,2.5f,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(5,-2.5f,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(-5,-5,0f), Vector3.one, Quaternion.identity, true);
        }
        
        break;
      }
      // Level 12, Alternating platforms, ice blocks, and reintroduction of snowflakes
      // We have ice blocks because the player should start getting the picture that are important,
      // and they'll have to evaluate whether or not they want to use them or not in the future
      // NOTE: Original Title was Fang (Fang is the codename for snowflakes in the Temporal Level Editor)
      case(12):
      {
        // Level 12 mixes wide left pieces, tall right pieces and a center IcePlatform spawned at
        // the origin.
        levelTimeRemaining = 45;
        
        // All borders are now an impulse block, increase the challenge
        SetColorScript(platformWallLeft, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallLeft.tag = "DeathObject";
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallBottom.tag = "DeathObject";
        
        platformBottomSpawnerLeft.active = true;
        platformBottomSpawnScriptLeft.movementSpeedModifier = 1.25f;
        
        
        // Left pieces vary only in width, from 2 to 5, at a fixed height of 1, every 4 seconds.
        platformBottomSpawnScriptLeft.minWidth = 2f;
        platformBottomSpawnScriptLeft.maxWidth = 5f;
        platformBottomSpawnScriptLeft.spawnPeriod = 4f;
        platformBottomSpawnScriptLeft.minHeight = 1f;
        platformBottomSpawnScriptLeft.maxHeight = 1f;
        
        platformBottomSpawnScriptLeft.minRotation = 0f;
        // Both rotation bounds are 0 on the left spawner and on the right spawner, so side pieces
        // are written to spawn unrotated.
        platformBottomSpawnScriptLeft.maxRotation = 0;
        
        
        platformBottomSpawnerRight.active = true;
        platformBottomSpawnScriptRight.movementSpeedModifier = 1.25f;
        
        
        // Right pieces are narrow and tall, 0.5 by 2, every 3 seconds.
        platformBottomSpawnScriptRight.minWidth = 0.5f;
        platformBottomSpawnScriptRight.maxWidth = 0.5f;
        platformBottomSpawnScriptRight.spawnPeriod = 3f;
        platformBottomSpawnScriptRight.minHeight = 2f;
        platformBottomSpawnScriptRight.maxHeight = 2f;
        
        platformBottomSpawnScriptRight.minRotation = 0;
        platformBottomSpawnScriptRight.maxRotation = 0;
        
        platformBottomSpawnerCenter.active = true;
        platformBottomSpawnScriptCenter.movementSpeedModifier = 1.25f;
        
        
        platformBottomSpawnScriptCenter.minWidth = 1f;
        platformBottomSpawnScriptCenter.maxWidth = 1f;
        platformBottomSpawnScriptCenter.spawnPeriod = 4;
        platformBottomSpawnScriptCenter.minHeight = 1f;
        platformBottomSpawnScriptCenter.maxHeight = 1f;
        // Spawn at only the origin
        platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
        // The center spawns a 1 by 1 IcePlatform every 4 seconds. No track settings are written
        // for any spawner in this level.
        platformBottomSpawnScriptCenter.objectToSpawn = (PlatformObjects.PlatformObject.IcePlatform);
        
        if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization)
        {
          platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
          platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
          // The center spawnTimer starts at 2, half its 4 second period, while the left starts at
          // 4 and the right at 3.
          platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2;
          
          // Types alternate by row, inward at x = 4 and outward at x = -5, descending from y = 5
          // to y = -5.
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4,5,0), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5,2.5f,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.InwardGravityPlatform, new Vector3(4,-2.5f,0f), Vector3.one, Quaternion.identity, true);
          SpawnPlatform(PlatformObjects.PlatformObject.OutwardGravityPlatform, new Vector3(-5,-5,0f), Vector3.one, Quaternion.identity, true);
        }
        break;
      }
      // Level 13, this level is to give new context surrounding useful platform 
      // use. Kind of complicated to set up, but should work out
      case(13):
      {
        // Level 13 splits the walls into two kinds and sets up nothing else.
        levelTimeRemaining = 45;
        
        // Set up all borders and initial projectiles
        // Left and bottom borders are trigger walls
        SetSoundTriggerScript(platformWallLeft, 1);
        // The left and bottom walls get sound triggers and grey colors with true as the last
        // argument. They are not tagged DeathObject here.
        SetSoundTriggerScript(platformWallBottom, 1);
        
        // Right and top walls are deadly for this challenge, to really induce danger
        // into scenarios
        SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), true);
        SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        // The right and top walls use the same red colors, the false argument and the DeathObject
        // tag as the other death-wall levels.
        platformWallRight.tag = "DeathObject";
        SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
        platformWallTop.tag = "DeathObject";
        SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), true);
        
        // Level 13 activates no spawner, primes no timer, places no platform and has no Endurance
        // guard, so it configures only the walls and the time.
        break;
      }
    }
    
    // Apply the most recently determined time modifier
    switch (GameStateScript.timerModifier)
    {
      // Low scales the base time by 0.75, for example 45 to 33.75. Any modifier other than Low or
      // High leaves the time unchanged, because this switch has no default.
      case (GameStateScript.TimerModifier.Low):
      {
        levelTimeRemaining *= 0.75f;
        break;
      }
      // High scales the base time by 1.5, for example 14 to 21 for level 1.
      case (GameStateScript.TimerModifier.High):
      {
        levelTimeRemaining *= 1.5f;
        break;
      }
    }
    
    // Wouldn't hurt to check
    ApplyVelocitySpawnTimeModifier();
    
    // Set initial level clock
    totalLevelTime = levelTimeRemaining;
    
    // Level start phase time is cut for all other levels
    if(isFirstPatternInitialization)
    {
      // The flag is cleared only after every case has read it. The Endurance guards inside the
      // switch therefore see true on the first call and false on every later one.
      isFirstPatternInitialization = false;
      // The 14 seconds are added after totalLevelTime is recorded, so they are not part of it. For
      // example, level 5 under High on the first call gives a totalLevelTime of 67.5 and a
      // levelTimeRemaining of 81.5.
      levelTimeRemaining += 14f;
    }
    
  }
}
