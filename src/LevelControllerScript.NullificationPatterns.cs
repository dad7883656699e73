/*
 * Sets up the arena for one numbered nullification pattern, chosen by a difficulty index from 0 to
 * 14. It first resets the spawners, then sets up the sound bank the same way for every index. A
 * switch then applies the index's settings: level time, how each of the four walls looks and
 * behaves, which spawners are active and their parameters, starting timers, and in some cases a
 * fixed layout of platforms. After the switch, the level time is scaled by the global timer
 * modifier and passed through the velocity spawn-time adjustment, and the total is recorded. The
 * isFirstPatternInitialization flag is read throughout the switch and cleared only at the very
 * end, so the first call gets fresh timers and a 14-second bonus.
 */
using UnityEngine;

public partial class LevelControllerScript : MonoBehaviour {
    /// <summary>
    /// _difficultyLevel selects a case from 0 (Tutorial) to 14 (Flip The Table); the case labels
    /// name each one. Cases only assign fields and call helpers. Any spawner field a case leaves
    /// unassigned keeps whatever value it held after ClearSpawners. This matters when editing one
    /// case: a value set by another case, or a default, can leak in if it is not set here.
    /// </summary>
    private void SetNullificationCampaignPattern(int _difficultyLevel) {
        // Runs before every assignment below, so the case settings override whatever ClearSpawners
        // leaves behind, not the other way round. Moving this call lower would undo the case's
        // configuration.
        ClearSpawners();

        // These three sound-bank settings are identical for every difficulty, so they are set once
        // before the switch rather than in each case. The chord progression is taken from
        // campaignState, and its period is fixed at 10 seconds.
        soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
        soundBankScript.chordProgression = campaignState;
        soundBankScript.chordProgressionPeriod = 10.0f;

        // There is no default branch. An index outside 0 to 14 changes nothing in the switch, so
        // levelTimeRemaining keeps its previous value. That value is still scaled by the timer
        // modifier afterwards; with High, for example, a leftover 45 becomes 67.5.
        switch(_difficultyLevel) {
            case 0: // Tutorial

                // A one-second base time with no spawners. On the first initialization the
                // 14-second bonus at the end makes it 15 seconds, and a Low timer modifier brings
                // the base down to 0.75 first.
                levelTimeRemaining = 1.0f;
                // All four walls get sound trigger value 1 in Tutorial, Easy and, partly, Practice
                // and Flip The Table. The Slingshot cases use value 3 instead.
                SetSoundTriggerScript(platformWallLeft, 1);
                SetSoundTriggerScript(platformWallRight, 1);
                SetSoundTriggerScript(platformWallTop, 1);
                SetSoundTriggerScript(platformWallBottom, 1);
                break;
            case 1: // Easy
                
                // Easy runs for 14 seconds and uses a single bottom spawner. Its walls keep only
                // the sound trigger, with no color or DeathObject tag.
                levelTimeRemaining = 14.0f;
                SetSoundTriggerScript(platformWallLeft, 1);
                SetSoundTriggerScript(platformWallRight, 1);
                SetSoundTriggerScript(platformWallTop, 1);
                SetSoundTriggerScript(platformWallBottom, 1);

                // The single bottom spawner produces blocks 2 to 3 wide and 0.5 high, tilted
                // anywhere between -15 and 15 degrees. Its spawn period of 1.0 has a modifier
                // range of 0 to 0.5, and it also spawns on a 5-second track period.
                platformBottomSpawner.active = true;
                platformBottomSpawnScript.movementSpeedModifier = 1.5f;
                platformBottomSpawnScript.minWidth = 2.0f;
                platformBottomSpawnScript.maxWidth = 3.0f;
                platformBottomSpawnScript.spawnPeriod = 1.0f;
                platformBottomSpawnScript.minHeight = 0.5f;
                platformBottomSpawnScript.maxHeight = 0.5f;
                platformBottomSpawnScript.minSpawnPeriodModifier = 0.0f;
                platformBottomSpawnScript.maxSpawnPeriodModifier = 0.5f;
                platformBottomSpawnScript.minRotation = -15.0f;
                platformBottomSpawnScript.maxRotation = 15.0f;

                platformBottomSpawnScript.spawnOnTrack = true;
                platformBottomSpawnScript.spawnTrackPeriod = 5.0f;

                // This guard recurs in almost every spawner case. Outside Endurance mode, and on
                // the very first pattern in any mode, the starting timers are set to one full
                // period. In Endurance after the first pattern, the timer fields are left at
                // whatever values they already had. In every non-empty guard that is the only
                // place fixed platforms are placed, so a switch to a new Endurance pattern does
                // not re-place them.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
                    platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
                    platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
                }
                break;
            case 2: // Medium

                // Medium is the first case to make all four walls deadly. Each wall gets the red
                // pair, where the first color is the second at quarter intensity with alpha 0.5,
                // plus the DeathObject tag. Every red pair in this method comes with that tag.
                levelTimeRemaining = 45.0f;
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallRight.tag = "DeathObject";
                SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallLeft.tag = "DeathObject";
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallBottom.tag = "DeathObject";

                // The bottom spawner settings match Easy exactly. The only additions are the
                // nullification blocks below and the deadly walls above.
                platformBottomSpawner.active = true;
                platformBottomSpawnScript.movementSpeedModifier = 1.5f;
                platformBottomSpawnScript.minWidth = 2.0f;
                platformBottomSpawnScript.maxWidth = 3.0f;
                platformBottomSpawnScript.spawnPeriod = 1.0f;
                platformBottomSpawnScript.minHeight = 0.5f;
                platformBottomSpawnScript.maxHeight = 0.5f;
                platformBottomSpawnScript.minSpawnPeriodModifier = 0.0f;
                platformBottomSpawnScript.maxSpawnPeriodModifier = 0.5f;
                platformBottomSpawnScript.minRotation = -15.0f;
                platformBottomSpawnScript.maxRotation = 15.0f;

                platformBottomSpawnScript.spawnOnTrack = true;
                platformBottomSpawnScript.spawnTrackPeriod = 5.0f;

                // Each spawn has a 0.25 probability setting for a nullification block. The field
                // name says so; how it is rolled lives in the spawn script.
                platformBottomSpawnScript.isSpawningNullificationBlocks = true;
                platformBottomSpawnScript.spawnNullificationBlockProbability = 0.25f;

                // Assigns the same two timers as Easy, just in reverse order. The fields are
                // independent, so the order has no effect.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
                    platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;
                    platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
                }
                break;
            case 3: // Hard
                
                levelTimeRemaining = 45.0f;
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallRight.tag = "DeathObject";
                SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallLeft.tag = "DeathObject";
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallBottom.tag = "DeathObject";
                
                // Hard swaps the single bottom spawner for three: left, center and right. All
                // three spawn 1 by 1 blocks of the plain Platform type every 2.5 seconds, with a
                // 2.5-second track period.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptLeft.minWidth = 1.0f;
                platformBottomSpawnScriptLeft.maxWidth = 1.0f;
                platformBottomSpawnScriptLeft.spawnPeriod = 2.5f;
                platformBottomSpawnScriptLeft.minHeight = 1.0f;
                platformBottomSpawnScriptLeft.maxHeight = 1.0f;
                platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.Platform;
                
                platformBottomSpawnScriptLeft.spawnOnTrack = true;
                platformBottomSpawnScriptLeft.spawnTrackPeriod = 2.5f;
                
                // The outer spawners have a 0.2 nullification probability and the center only
                // 0.05. The center also moves at speed modifier 1.0 against 1.5 for the sides.
                platformBottomSpawnScriptLeft.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptLeft.spawnNullificationBlockProbability = 0.2f;
                
                platformBottomSpawnerCenter.active = true;
                platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
                platformBottomSpawnScriptCenter.minWidth = 1.0f;
                platformBottomSpawnScriptCenter.maxWidth = 1.0f;
                platformBottomSpawnScriptCenter.spawnPeriod = 2.5f;
                platformBottomSpawnScriptCenter.minHeight = 1.0f;
                platformBottomSpawnScriptCenter.maxHeight = 1.0f;
                platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.Platform;
                
                platformBottomSpawnScriptCenter.spawnOnTrack = true;
                platformBottomSpawnScriptCenter.spawnTrackPeriod = 2.5f;
                
                platformBottomSpawnScriptCenter.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptCenter.spawnNullificationBlockProbability = 0.05f;
                
                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptRight.minWidth = 1.0f;
                platformBottomSpawnScriptRight.maxWidth = 1.0f;
                platformBottomSpawnScriptRight.spawnPeriod = 2.5f;
                platformBottomSpawnScriptRight.minHeight = 1.0f;
                platformBottomSpawnScriptRight.maxHeight = 1.0f;
                platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.Platform;
                
                platformBottomSpawnScriptRight.spawnOnTrack = true;
                platformBottomSpawnScriptRight.spawnTrackPeriod = 2.5f;
                
                platformBottomSpawnScriptRight.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptRight.spawnNullificationBlockProbability = 0.2f;
                
                // The left and right spawners start with a full period (2.5). The center starts
                // with half a period on both timers (1.25). The periods are the same, but the
                // differing starting values keep the center out of phase with the outer pair.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
                    platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
                    
                    platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod / 2.0f;
                    platformBottomSpawnScriptCenter.spawnTrackTimer = platformBottomSpawnScriptCenter.spawnTrackPeriod / 2.0f;

                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
                    platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
                }
                break;
            case 4: // Insane

                levelTimeRemaining = 45.0f;
                // Insane onward passes false as the third SetColorScript argument where Medium and
                // Hard pass true. The colors and DeathObject tags are otherwise the same.
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallRight.tag = "DeathObject";
                SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallLeft.tag = "DeathObject";
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallBottom.tag = "DeathObject";
                
                // The left and right spawners mirror each other. Both spawn blocks 2 to 3 wide and
                // 0.5 high every 2 seconds with a 5-second track, but the left tilts between -60
                // and 0 degrees and the right between 0 and 60.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptLeft.minWidth = 2.0f;
                platformBottomSpawnScriptLeft.maxWidth = 3.0f;
                platformBottomSpawnScriptLeft.spawnPeriod = 2.0f;
                platformBottomSpawnScriptLeft.minHeight = 0.5f;
                platformBottomSpawnScriptLeft.maxHeight = 0.5f;
                platformBottomSpawnScriptLeft.minRotation = -60.0f;
                platformBottomSpawnScriptLeft.maxRotation = 0.0f;
                
                platformBottomSpawnScriptLeft.spawnOnTrack = true;
                platformBottomSpawnScriptLeft.spawnTrackPeriod = 5.0f;
                
                platformBottomSpawnScriptLeft.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptLeft.spawnNullificationBlockProbability = 0.1f;
                
                // In this case the center spawner gets no track settings and no nullification
                // flag. Instead it spawns 1 by 1 blocks every 4 seconds, only at its origin, with
                // a 0.25 impulse-block probability.
                platformBottomSpawnerCenter.active = true;
                platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
                platformBottomSpawnScriptCenter.minWidth = 1.0f;
                platformBottomSpawnScriptCenter.maxWidth = 1.0f;
                platformBottomSpawnScriptCenter.spawnPeriod = 4.0f;
                platformBottomSpawnScriptCenter.minHeight = 1.0f;
                platformBottomSpawnScriptCenter.maxHeight = 1.0f;
                
                platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
                
                platformBottomSpawnScriptCenter.isSpawningImpulseBlocks = true;
                platformBottomSpawnScriptCenter.spawnImpulseBlockProbability = 0.25f;
                
                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptRight.minWidth = 2.0f;
                platformBottomSpawnScriptRight.maxWidth = 3.0f;
                platformBottomSpawnScriptRight.spawnPeriod = 2.0f;
                platformBottomSpawnScriptRight.minHeight = 0.5f;
                platformBottomSpawnScriptRight.maxHeight = 0.5f;
                platformBottomSpawnScriptRight.minRotation = 0.0f;
                platformBottomSpawnScriptRight.maxRotation = 60.0f;
                
                platformBottomSpawnScriptRight.spawnOnTrack = true;
                platformBottomSpawnScriptRight.spawnTrackPeriod = 5.0f;
                
                platformBottomSpawnScriptRight.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptRight.spawnNullificationBlockProbability = 0.1f;
                
                // The three spawn timers start at three different points. Left starts at 2.0 ×
                // 0.3333 = 0.6666, center at 4.0 × 0.666 = 2.664, and right at the full 2.0. The
                // center has no track timer because its track fields were not set here.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                                        
                    platformBottomSpawnScriptLeft.spawnTrackTimer = platformBottomSpawnScriptLeft.spawnTrackPeriod;
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod * 0.3333f;
                    
                    platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.666f;
                    
                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
                    platformBottomSpawnScriptRight.spawnTrackTimer = platformBottomSpawnScriptRight.spawnTrackPeriod;
                }
                break;
            case 5: // Impossible

                levelTimeRemaining = 45.0f;
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallRight.tag = "DeathObject";
                SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallLeft.tag = "DeathObject";
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallBottom.tag = "DeathObject";
                
                // Impossible uses only the left and right spawners. Each makes tall, thin blocks
                // (0.5 wide, 3 high) every 3 seconds from its origin only. Each has both impulse
                // and nullification probabilities set to 0.25.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptLeft.minWidth = 0.5f;
                platformBottomSpawnScriptLeft.maxWidth = 0.5f;
                platformBottomSpawnScriptLeft.spawnPeriod = 3.0f;
                platformBottomSpawnScriptLeft.minHeight = 3.0f;
                platformBottomSpawnScriptLeft.maxHeight = 3.0f;
                
                platformBottomSpawnScriptLeft.spawnAtOriginOnly = true;
                
                platformBottomSpawnScriptLeft.spawnImpulseBlockProbability = 0.25f;
                platformBottomSpawnScriptLeft.isSpawningImpulseBlocks = true;
                
                platformBottomSpawnScriptLeft.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptLeft.spawnNullificationBlockProbability = 0.25f;
                
                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptRight.minWidth = 0.5f;
                platformBottomSpawnScriptRight.maxWidth = 0.5f;
                platformBottomSpawnScriptRight.spawnPeriod = 3.0f;
                platformBottomSpawnScriptRight.minHeight = 3.0f;
                platformBottomSpawnScriptRight.maxHeight = 3.0f;
                
                platformBottomSpawnScriptRight.spawnAtOriginOnly = true;
                
                platformBottomSpawnScriptRight.spawnImpulseBlockProbability = 0.25f;
                platformBottomSpawnScriptRight.isSpawningImpulseBlocks = true;
                
                platformBottomSpawnScriptRight.isSpawningNullificationBlocks = true;
                platformBottomSpawnScriptRight.spawnNullificationBlockProbability = 0.25f;
                
                // Neither spawner in Impossible sets spawnOnTrack, so only spawnTimer is reset
                // here. Both start at the full 3-second period.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
                }
                break;
            case 6: // Debug

                levelTimeRemaining = 45.0f;
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallRight.tag = "DeathObject";
                SetColorScript(platformWallLeft, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallLeft.tag = "DeathObject";
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallBottom.tag = "DeathObject";

                // Debug reuses the Impossible wall and outer spawner shapes. It drops
                // spawnAtOriginOnly and nullification on the outer pair, keeping only the 0.25
                // impulse probability.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptLeft.minWidth = 0.5f;
                platformBottomSpawnScriptLeft.maxWidth = 0.5f;
                platformBottomSpawnScriptLeft.spawnPeriod = 3.0f;
                platformBottomSpawnScriptLeft.minHeight = 3.0f;
                platformBottomSpawnScriptLeft.maxHeight = 3.0f;
                
                platformBottomSpawnScriptLeft.spawnImpulseBlockProbability = 0.25f;
                platformBottomSpawnScriptLeft.isSpawningImpulseBlocks = true;

                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 1.5f;
                platformBottomSpawnScriptRight.minWidth = 0.5f;
                platformBottomSpawnScriptRight.maxWidth = 0.5f;
                platformBottomSpawnScriptRight.spawnPeriod = 3.0f;
                platformBottomSpawnScriptRight.minHeight = 3.0f;
                platformBottomSpawnScriptRight.maxHeight = 3.0f;
                
                platformBottomSpawnScriptRight.spawnImpulseBlockProbability = 0.25f;
                platformBottomSpawnScriptRight.isSpawningImpulseBlocks = true;
                
                // The center spawner's objectToSpawn is NullificationPlatform. It fires every 8
                // seconds at its origin, where other cases use a per-block probability instead.
                platformBottomSpawnerCenter.active = true;
                platformBottomSpawnScriptCenter.movementSpeedModifier = 1.0f;
                platformBottomSpawnScriptCenter.minWidth = 1.0f;
                platformBottomSpawnScriptCenter.maxWidth = 1.0f;
                platformBottomSpawnScriptCenter.spawnPeriod = 8.0f;
                platformBottomSpawnScriptCenter.minHeight = 1.0f;
                platformBottomSpawnScriptCenter.maxHeight = 1.0f;

                platformBottomSpawnScriptCenter.spawnAtOriginOnly = true;
                
                platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;

                // All three Debug spawners start at a full period: 3, 3 and 8 seconds.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod;
                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;
                    platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod;
                }
                break;
            case 7: // Practice
                
                // Practice runs for 30 seconds with no spawners activated. Only the wall setup
                // happens.
                levelTimeRemaining = 30.0f;
                SetSoundTriggerScript(platformWallLeft, 1);
                SetSoundTriggerScript(platformWallRight, 1);
                SetSoundTriggerScript(platformWallBottom, 1);
                // Only the top wall is deadly in this case. The other three get the grey pair, a
                // quarter-intensity grey at alpha 0.5 with white, plus sound trigger value 1.
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
                SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);
                SetColorScript(platformWallRight, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1.0f, 1.0f, 1.0f, 1.0f), true);

                break;
            case 8: // Slingshot I
                
                levelTimeRemaining = 45.0f;
                SetRepelScript(platformWallRight, 200.0f);
                SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallBottom, 200.0f);
                SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallTop, 200.0f);
                SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                
                // The Slingshot cases use sound trigger value 3 on their non-deadly walls, where
                // the earlier cases use 1.
                SetSoundTriggerScript(platformWallLeft, 3);
                SetSoundTriggerScript(platformWallRight, 3);
                SetSoundTriggerScript(platformWallTop, 3);
                SetSoundTriggerScript(platformWallBottom, 3);
                
                // A single left spawner sends 2 by 2 NullificationPlatform objects every 4 seconds
                // at speed modifier 2.0, with a 10-second track period.
                platformLeftSpawner.active = true;
                platformLeftSpawnScript.movementSpeedModifier = 2.0f;
                platformLeftSpawnScript.minWidth = 2.0f;
                platformLeftSpawnScript.maxWidth = 2.0f;
                platformLeftSpawnScript.spawnPeriod = 4.0f;
                platformLeftSpawnScript.minHeight = 2.0f;
                platformLeftSpawnScript.maxHeight = 2.0f;
                
                platformLeftSpawnScript.spawnOnTrack = true;
                platformLeftSpawnScript.spawnTrackPeriod = 10.0f;
   
                platformLeftSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                // Besides resetting the timers, this branch places the fixed platforms. In
                // Endurance, after the first pattern, neither happens.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    platformLeftSpawnScript.spawnTrackTimer = platformLeftSpawnScript.spawnTrackPeriod;
                    platformLeftSpawnScript.spawnTimer = platformLeftSpawnScript.spawnPeriod;
                    
                    // Places twelve fixed 1 by 1 platforms at depth 0.5. They sit on a grid
                    // mirrored across x = 0: columns at ±6 hold y = 6, 0 and -6; columns at ±3
                    // hold y = 3 and -3; and x = 0 holds y = 6 and -6.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(6.0f, 6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, 3.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(6.0f, 0.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, -3.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(6.0f, -6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0.0f, 6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(0.0f, -6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-6.0f, 6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, 3.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-6.0f, 0.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, -3.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-6.0f, -6.0f, 0.5f), new Vector3(1.0f, 1.0f, 0.75f), Quaternion.identity, true);
                }
                break;
            case 9: // Slingshot II
                                
                levelTimeRemaining = 45.0f;
                SetRepelScript(platformWallRight, 200.0f);
                SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallBottom, 200.0f);
                SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                SetRepelScript(platformWallTop, 200.0f);
                SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), true);
                
                SetSoundTriggerScript(platformWallLeft, 3);
                SetSoundTriggerScript(platformWallRight, 3);
                SetSoundTriggerScript(platformWallTop, 3);
                SetSoundTriggerScript(platformWallBottom, 3);
                
                // Compared with Slingshot I, this left spawner halves both periods to 2 and 5
                // seconds. Its blocks are also narrower, 1 wide by 2 high.
                platformLeftSpawner.active = true;
                platformLeftSpawnScript.movementSpeedModifier = 2.0f;
                platformLeftSpawnScript.minWidth = 1.0f;
                platformLeftSpawnScript.maxWidth = 1.0f;
                platformLeftSpawnScript.spawnPeriod = 2.0f;
                platformLeftSpawnScript.minHeight = 2.0f;
                platformLeftSpawnScript.maxHeight = 2.0f;
                
                platformLeftSpawnScript.spawnOnTrack = true;
                platformLeftSpawnScript.spawnTrackPeriod = 5.0f;
   
                platformLeftSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    platformLeftSpawnScript.spawnTrackTimer = platformLeftSpawnScript.spawnTrackPeriod;
                    platformLeftSpawnScript.spawnTimer = platformLeftSpawnScript.spawnPeriod;
                    
                    // Four platforms sit at (±3, ±4), as 1 by 3 and 3 by 1 shapes arranged
                    // diagonally. The bottom-right and top-left are tall; the bottom-left and
                    // top-right are wide.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, -4.0f, 0.5f), new Vector3(1.0f, 3.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, -4.0f, 0.5f), new Vector3(3.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, 4.0f, 0.5f), new Vector3(3.0f, 1.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, 4.0f, 0.5f), new Vector3(1.0f, 3.0f, 0.75f), Quaternion.identity, true);
                    
                    // Two 0.5 by 2 ice platforms sit at (±3, 0), between the upper and lower pairs
                    // placed above.
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(3.0f, 0.0f, 0.5f), new Vector3(0.5f, 2.0f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(-3.0f, 0.0f, 0.5f), new Vector3(0.5f, 2.0f, 0.75f), Quaternion.identity, true);
                }
                break;
            case 10: // Slingshot III
                                
                levelTimeRemaining = 45.0f;
                SetRepelScript(platformWallRight, 200.0f);
                SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallBottom, 200.0f);
                SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallTop, 200.0f);
                SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                
                SetSoundTriggerScript(platformWallLeft, 3);
                SetSoundTriggerScript(platformWallRight, 3);
                SetSoundTriggerScript(platformWallTop, 3);
                SetSoundTriggerScript(platformWallBottom, 3);
                
                // Slingshot III passes false to SetColorScript like Insane. It runs two
                // NullificationPlatform spawners. The bottom one spawns 1 by 1 blocks every 4
                // seconds on a 10-second track.
                platformBottomSpawner.active = true;
                platformBottomSpawnScript.movementSpeedModifier = 2.0f;
                platformBottomSpawnScript.minWidth = 1.0f;
                platformBottomSpawnScript.maxWidth = 1.0f;
                platformBottomSpawnScript.spawnPeriod = 4.0f;
                platformBottomSpawnScript.minHeight = 1.0f;
                platformBottomSpawnScript.maxHeight = 1.0f;
                
                platformBottomSpawnScript.spawnOnTrack = true;
                platformBottomSpawnScript.spawnTrackPeriod = 10.0f;
                
                platformBottomSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;

                // The left spawner here has no track settings, so in the guard below only its
                // spawnTimer is reset, to 5.
                platformLeftSpawner.active = true;
                platformLeftSpawnScript.movementSpeedModifier = 2.0f;
                platformLeftSpawnScript.minWidth = 1.0f;
                platformLeftSpawnScript.maxWidth = 1.0f;
                platformLeftSpawnScript.spawnPeriod = 5.0f;
                platformLeftSpawnScript.minHeight = 1.0f;
                platformLeftSpawnScript.maxHeight = 1.0f;
   
                platformLeftSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    platformBottomSpawnScript.spawnTimer = platformBottomSpawnScript.spawnPeriod;
                    platformBottomSpawnScript.spawnTrackTimer = platformBottomSpawnScript.spawnTrackPeriod;

                    platformLeftSpawnScript.spawnTimer = platformLeftSpawnScript.spawnPeriod;
          
                    // Six platforms at x = ±3 form two columns at y = 4, 0 and -4. The top and
                    // bottom rows are 2.5 square and the middle row 1.5 square.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, 4.0f, 0.5f), new Vector3(2.5f, 2.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, 4.0f, 0.5f), new Vector3(2.5f, 2.5f, 0.75f), Quaternion.identity, true);                    
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, 0.0f, 0.5f), new Vector3(1.5f, 1.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, 0.0f, 0.5f), new Vector3(1.5f, 1.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, -4.0f, 0.5f), new Vector3(2.5f, 2.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, -4.0f, 0.5f), new Vector3(2.5f, 2.5f, 0.75f), Quaternion.identity, true);
                }
                break;
            case 11: // Slingshot IV
                                
                levelTimeRemaining = 45.0f;
                SetRepelScript(platformWallRight, 200.0f);
                SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallBottom, 200.0f);
                SetColorScript(platformWallBottom, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallTop, 200.0f);
                SetColorScript(platformWallTop, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                
                SetSoundTriggerScript(platformWallLeft, 3);
                SetSoundTriggerScript(platformWallRight, 3);
                SetSoundTriggerScript(platformWallTop, 3);
                SetSoundTriggerScript(platformWallBottom, 3);
                
                platformLeftSpawner.active = true;
                platformLeftSpawnScript.movementSpeedModifier = 2.0f;
                platformLeftSpawnScript.minWidth = 2.0f;
                platformLeftSpawnScript.maxWidth = 3.0f;
                // The left spawner's blocks are 2 to 3 wide and 0.5 high, rotated at random
                // between -45 and 45 degrees. They are NullificationPlatform objects every 3
                // seconds on a 5-second track.
                platformLeftSpawnScript.minRotation = -45.0f;
                platformLeftSpawnScript.maxRotation = 45.0f;
                platformLeftSpawnScript.spawnPeriod = 3.0f;
                platformLeftSpawnScript.minHeight = 0.5f;
                platformLeftSpawnScript.maxHeight = 0.5f;
                
                platformLeftSpawnScript.spawnOnTrack = true;
                platformLeftSpawnScript.spawnTrackPeriod = 5.0f;
   
                platformLeftSpawnScript.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    platformLeftSpawnScript.spawnTimer = platformLeftSpawnScript.spawnPeriod;
                    platformLeftSpawnScript.spawnTrackTimer = platformLeftSpawnScript.spawnTrackPeriod;
                    
                    // Places six 4 by 0.5 bars. Each side has three bars at y = 4.5, 0 and -4.5,
                    // rotated about the z axis. The right side runs 60, 0, -60 degrees top to
                    // bottom; the left side mirrors it as -60, 0, 60. An angle of 0.0 gives the
                    // identity rotation.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, 4.5f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(60.0f, Vector3.forward), true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(4.0f, 0.0f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(0.0f, Vector3.forward), true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(3.0f, -4.5f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(-60.0f, Vector3.forward), true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, 4.5f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(-60.0f, Vector3.forward), true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-4.0f, 0.0f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(0.0f, Vector3.forward), true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-3.0f, -4.5f, 0.5f),    new Vector3(4.0f, 0.5f, 0.75f), Quaternion.AngleAxis(60.0f, Vector3.forward), true);
                }
                break;
            case 12: // Slingshot V
                                
                // Slingshot V mixes wall types. Left and right repel with the blue pair and get
                // sound trigger 3, while top and bottom are deadly red with the true flag.
                levelTimeRemaining = 45.0f;
                SetRepelScript(platformWallRight, 200.0f);
                SetColorScript(platformWallRight, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallBottom.tag = "DeathObject";
                
                SetSoundTriggerScript(platformWallLeft, 3);
                SetSoundTriggerScript(platformWallRight, 3);
                
                // The left and right bottom spawners both emit 2 by 0.5 ImpulsePlatform objects
                // every 6 seconds. Their starting timers are set apart in the guard below.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
                platformBottomSpawnScriptLeft.minWidth = 2.0f;
                platformBottomSpawnScriptLeft.maxWidth = 2.0f;
                platformBottomSpawnScriptLeft.spawnPeriod = 6.0f;
                platformBottomSpawnScriptLeft.minHeight = 0.5f;
                platformBottomSpawnScriptLeft.maxHeight = 0.5f;
   
                platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
                
                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
                platformBottomSpawnScriptRight.minWidth = 2.0f;
                platformBottomSpawnScriptRight.maxWidth = 2.0f;
                platformBottomSpawnScriptRight.spawnPeriod = 6.0f;
                platformBottomSpawnScriptRight.minHeight = 0.5f;
                platformBottomSpawnScriptRight.maxHeight = 0.5f;
   
                platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.ImpulsePlatform;
                
                // Three spawners on the left side are active here: Mid, Bottom and Top. All emit
                // NullificationPlatform objects at speed modifier 2.0. Mid makes 1 by 1 blocks
                // every 12 seconds; Bottom and Top make 0.5 blocks every 8 seconds.
                platformLeftSpawnerMid.active = true;
                platformLeftSpawnScriptMid.movementSpeedModifier = 2.0f;
                platformLeftSpawnScriptMid.minWidth = 1.0f;
                platformLeftSpawnScriptMid.maxWidth = 1.0f;
                platformLeftSpawnScriptMid.spawnPeriod = 12.0f;
                platformLeftSpawnScriptMid.minHeight = 1.0f;
                platformLeftSpawnScriptMid.maxHeight = 1.0f;
   
                platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                platformLeftSpawnerBottom.active = true;
                platformLeftSpawnScriptBottom.movementSpeedModifier = 2.0f;
                platformLeftSpawnScriptBottom.minWidth = 0.5f;
                platformLeftSpawnScriptBottom.maxWidth = 0.5f;
                platformLeftSpawnScriptBottom.spawnPeriod = 8.0f;
                platformLeftSpawnScriptBottom.minHeight = 0.5f;
                platformLeftSpawnScriptBottom.maxHeight = 0.5f;
                
                platformLeftSpawnScriptBottom.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                platformLeftSpawnerTop.active = true;
                platformLeftSpawnScriptTop.movementSpeedModifier = 2.0f;
                platformLeftSpawnScriptTop.minWidth = 0.5f;
                platformLeftSpawnScriptTop.maxWidth = 0.5f;
                platformLeftSpawnScriptTop.spawnPeriod = 8.0f;
                platformLeftSpawnScriptTop.minHeight = 0.5f;
                platformLeftSpawnScriptTop.maxHeight = 0.5f;

                platformLeftSpawnScriptTop.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                // Each pair starts half a period apart. The bottom spawners start at 3 (left) and
                // 6 (right). The left-side spawners start at 12 (Mid), 8 (Bottom) and 4 (Top).
                // None of these spawners sets a track, so only spawnTimer is assigned.
                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 2.0f;
                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;

                    platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod;
                    platformLeftSpawnScriptBottom.spawnTimer = platformLeftSpawnScriptBottom.spawnPeriod;
                    platformLeftSpawnScriptTop.spawnTimer = platformLeftSpawnScriptTop.spawnPeriod / 2.0f;
          
                    // Four tall 0.5 by 2.5 platforms sit at the corners (±5, ±4), mirrored across
                    // both axes.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5.0f, -4.0f, 0.5f), new Vector3(0.5f, 2.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(-5.0f, 4.0f, 0.5f), new Vector3(0.5f, 2.5f, 0.75f), Quaternion.identity, true);                    
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5.0f, -4.0f, 0.5f), new Vector3(0.5f, 2.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5.0f, 4.0f, 0.5f), new Vector3(0.5f, 2.5f, 0.75f), Quaternion.identity, true);
                }
                break;
            case 13: // Slingshot VI
                                
                // Slingshot VI keeps a single repelling wall, the left one, which is also the only
                // one with a sound trigger. Right, top and bottom are deadly; the right wall alone
                // passes true to SetColorScript.
                levelTimeRemaining = 45.0f;
                SetColorScript(platformWallRight, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), true);
                platformWallRight.tag = "DeathObject";
                SetRepelScript(platformWallLeft, 200.0f);
                SetColorScript(platformWallLeft, new Color(0.0f, 0.0f, 0.25f, 0.5f), new Color(0.0f, 0.0f, 1.0f, 1.0f), false);
                SetColorScript(platformWallTop, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallTop.tag = "DeathObject";
                SetColorScript(platformWallBottom, new Color(0.25f, 0.0f, 0.0f, 0.5f), new Color(1.0f, 0.0f, 0.0f, 1.0f), false);
                platformWallBottom.tag = "DeathObject";
                
                SetSoundTriggerScript(platformWallLeft, 3);
                
                // Three bottom spawners emit 2 by 0.5 NullificationPlatform objects: left and
                // center every 12 seconds, right every 8. A left-side Mid spawner adds 1 by 1 ones
                // every 16 seconds.
                platformBottomSpawnerLeft.active = true;
                platformBottomSpawnScriptLeft.movementSpeedModifier = 2.0f;
                platformBottomSpawnScriptLeft.minWidth = 2.0f;
                platformBottomSpawnScriptLeft.maxWidth = 2.0f;
                platformBottomSpawnScriptLeft.spawnPeriod = 12.0f;
                platformBottomSpawnScriptLeft.minHeight = 0.5f;
                platformBottomSpawnScriptLeft.maxHeight = 0.5f;
   
                platformBottomSpawnScriptLeft.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                platformBottomSpawnerCenter.active = true;
                platformBottomSpawnScriptCenter.movementSpeedModifier = 2.0f;
                platformBottomSpawnScriptCenter.minWidth = 2.0f;
                platformBottomSpawnScriptCenter.maxWidth = 2.0f;
                platformBottomSpawnScriptCenter.spawnPeriod = 12.0f;
                platformBottomSpawnScriptCenter.minHeight = 0.5f;
                platformBottomSpawnScriptCenter.maxHeight = 0.5f;
   
                platformBottomSpawnScriptCenter.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                platformBottomSpawnerRight.active = true;
                platformBottomSpawnScriptRight.movementSpeedModifier = 2.0f;
                platformBottomSpawnScriptRight.minWidth = 2.0f;
                platformBottomSpawnScriptRight.maxWidth = 2.0f;
                platformBottomSpawnScriptRight.spawnPeriod = 8.0f;
                platformBottomSpawnScriptRight.minHeight = 0.5f;
                platformBottomSpawnScriptRight.maxHeight = 0.5f;
   
                platformBottomSpawnScriptRight.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;
                
                platformLeftSpawnerMid.active = true;
                platformLeftSpawnScriptMid.movementSpeedModifier = 2.0f;
                platformLeftSpawnScriptMid.minWidth = 1.0f;
                platformLeftSpawnScriptMid.maxWidth = 1.0f;
                platformLeftSpawnScriptMid.spawnPeriod = 16.0f;
                platformLeftSpawnScriptMid.minHeight = 1.0f;
                platformLeftSpawnScriptMid.maxHeight = 1.0f;
   
                platformLeftSpawnScriptMid.objectToSpawn = PlatformObjects.PlatformObject.NullificationPlatform;

                if(GameStateScript.gameMode != GameStateScript.GameMode.Endurance || isFirstPatternInitialization) {                    
                    // Starting timers are spread across the period: left at 12 / 4 = 3, center at
                    // 12 × 0.75 = 9, and right and Mid at their full 8 and 16.
                    platformBottomSpawnScriptLeft.spawnTimer = platformBottomSpawnScriptLeft.spawnPeriod / 4.0f;
                    platformBottomSpawnScriptCenter.spawnTimer = platformBottomSpawnScriptCenter.spawnPeriod * 0.75f;
                    platformBottomSpawnScriptRight.spawnTimer = platformBottomSpawnScriptRight.spawnPeriod;

                    platformLeftSpawnScriptMid.spawnTimer = platformLeftSpawnScriptMid.spawnPeriod;
          
                    // Ice platforms on the left (x = -5): wide bars at y = ±4 with an upright
                    // piece between them. Two more upright pieces at x = 0, y = ±3.5 are tilted
                    // -60 and 60 degrees about z by Quaternion.Euler.
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(-5.0f, -4.0f, 0.5f), new Vector3(4.0f, 0.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(-5.0f, 0.0f, 0.5f), new Vector3(0.5f, 2.0f, 0.75f), Quaternion.identity, true); 
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(-5.0f, 4.0f, 0.5f), new Vector3(4.0f, 0.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(0.0f, -3.5f, 0.5f), new Vector3(0.5f, 2.0f, 0.75f), Quaternion.Euler(0.0f, 0.0f, -60.0f), true);               
                    SpawnPlatform(PlatformObjects.PlatformObject.IcePlatform, new Vector3(0.0f, 3.5f, 0.5f), new Vector3(0.5f, 2.0f, 0.75f), Quaternion.Euler(0.0f, 0.0f, 60.0f), true);
                    
                    // Three plain platforms on the right (x = 5): 1 by 2.5 at y = ±4 and a smaller
                    // 0.5 by 1.5 in the middle.
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5.0f, -4.0f, 0.5f), new Vector3(1.0f, 2.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5.0f, 0.0f, 0.5f), new Vector3(0.5f, 1.5f, 0.75f), Quaternion.identity, true);
                    SpawnPlatform(PlatformObjects.PlatformObject.Platform, new Vector3(5.0f, 4.0f, 0.5f), new Vector3(1.0f, 2.5f, 0.75f), Quaternion.identity, true);
                }
                break;
            case 14: // Flip The Table
                // Flip The Table runs 45 seconds with no spawners. Left and bottom are grey with
                // sound trigger 1; right and top are deadly red.
                levelTimeRemaining = 45.0f;
                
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

        // Scales whatever time the case set. Low gives 75 percent (45 becomes 33.75) and High
        // gives 150 percent (45 becomes 67.5). Any other modifier matches neither case and leaves
        // the time unchanged.
        switch(GameStateScript.timerModifier) {
            case GameStateScript.TimerModifier.Low:

                levelTimeRemaining *= 0.75f;
                break;
            case GameStateScript.TimerModifier.High:
                
                levelTimeRemaining *= 1.5f;
                break;
        }

        // Called after the timer scaling and before totalLevelTime is recorded. Any change it
        // makes to levelTimeRemaining is therefore included in the recorded total.
        ApplyVelocitySpawnTimeModifier();
        // Recorded before the first-pattern bonus below, so totalLevelTime never includes the
        // extra 14 seconds. With 45 and High, totalLevelTime is 67.5 while levelTimeRemaining ends
        // at 81.5 on the first call.
        totalLevelTime = levelTimeRemaining;

        // Cleared here and not earlier because every case's guard reads this flag during the
        // switch. Clearing it sooner would skip the first pattern's timer reset and platform
        // layout in Endurance. The 14 seconds are added after the modifier, so Low or High does
        // not scale them.
        if(isFirstPatternInitialization) {
            isFirstPatternInitialization = false;
            levelTimeRemaining += 14.0f;
        }
    }
}
