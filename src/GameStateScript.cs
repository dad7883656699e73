/*
 * Holds the game's shared state in static fields: player settings, the running score, the position
 * within campaign patterns, lifetime statistics, and ranked record tables, all stored through
 * Unity's PlayerPrefs. The settings, unlock and high-score loaders each read their data once,
 * guarded by a loaded flag. The pattern and score methods index the arrays those loaders allocate,
 * so the loaders have to run first. CanIncrementPattern decides whether the next pattern can be
 * reached, IncrementPattern and DecrementPattern move currentPattern, and UpdateUnlockedPatterns
 * records progress and saves it. UpdateHighScores inserts a finished run into a ranked top-five
 * table and saves that table straight away.
 */
using UnityEngine;

/// <summary>
/// Has no instance members. Every field is static, so one copy is shared by all callers and keeps
/// its value across scene loads for the life of the process.
/// </summary>
public class GameStateScript {

    public static GameVersion buildType;

	/// <summary>
	/// The Medium defaults match the values LoadSettingsPreferences uses when a key is missing. A
	/// stored code that has no switch case leaves this initializer value in place on the first
	/// load.
	/// </summary>
	public static TimerModifier timerModifier = TimerModifier.Medium;
	public static BallChargeModifier ballChargeModifier = BallChargeModifier.Medium;
    public static PlatformChargeModifier platformChargeModifier = PlatformChargeModifier.Medium;
    public static ParticleIntensityModifier backgroundParticleSystemIntensity = ParticleIntensityModifier.Medium;
    public static ParticleIntensityModifier ballParticleSystemIntensity = ParticleIntensityModifier.Medium;
    public static ParticleIntensityModifier miscellaneousParticleSystemIntensity = ParticleIntensityModifier.Medium;
    public static PlatformSpeedModifier platformSpeedModifier = PlatformSpeedModifier.Medium;
    public static GravityIntensityModifier gravityIntensityModifier = GravityIntensityModifier.Medium;
    /// <summary>
    /// Has no initializer, so it holds the enum's default value until LoadSettingsPreferences
    /// assigns it, which gives Drag when no key is stored.
    /// </summary>
    public static CameraRotateScript.InputMode inputMode;

    public static bool isBallLightOn = true;
    /// <summary>
    /// Both volume defaults match the fallbacks in LoadSettingsPreferences, 1 for music and 0.6 for
    /// sound effects.
    /// </summary>
    public static float musicVolume = 1f;
    public static float soundfxVolume = 0.6f;

    /// <summary>
    /// Used as the pattern index into unlockedPatterns and the endurance tables, which are 15 wide.
    /// DecrementPattern keeps it at 0 or above, and CanIncrementPattern bounds it for each mapped
    /// campaign.
    /// </summary>
    public static int currentPattern;
	public static LevelControllerScript.Campaign currentCampaign;
	public static GameMode gameMode;
	public static PolymorphicPatternState polyPatternState = PolymorphicPatternState.BlankPattern;
	/// <summary>
	/// Each of these three flags is set by its loader after the first read, and the loader returns
	/// early while the flag is true. Clearing a flag makes the next load call read PlayerPrefs
	/// again and replace the arrays.
	/// </summary>
	public static bool highScoresLoaded = false;
    public static bool settingsLoaded = false;
    public static bool unlockedPatternsLoaded = false;

    // general stats
    public static int totalDeaths;
    public static float totalSecondsPlayed;
    public static int totalPlatformContacts;
    public static float maxVelocity;
    public static float longestLife;

    // single-level specific stats
    public static int currentPoints;    
    public static int highScore;


    /// <summary>
    /// The second index is a rank from 0 (best) to 4 (lowest). UpdateHighScores keeps each row
    /// sorted in descending order, so rank 4 is always the slot a new score pushes out.
    /// </summary>
    public static int[,] campaignHighScores; //[campaign,score]
    /// <summary>
    /// The same [campaign, pattern, rank] slot in this array and in enduranceBestTimes describes
    /// one run. Times decide the ranking, and scores move with them when entries are swapped.
    /// </summary>
    public static int[,,] enduranceHighScores; //[campaign,pattern,score]
    public static int[,,] enduranceBestTimes; //[campaign,pattern,time]
    /// <summary>
    /// Stays null until LoadUnlockedPatterns allocates it as 5 × 15, which is the only allocation
    /// in this class. Every pattern method indexes it, so they depend on that load.
    /// </summary>
    public static bool[,] unlockedPatterns; //[campaign,pattern]
    /// <summary>
    /// When true, the unlock-aware checks in CanIncrementPattern and isCurrentPatternUnlocked treat
    /// every pattern as open, without changing the stored table.
    /// </summary>
    public static bool unlockAllLevels = false;

    public static int randomValueForPolymorphicCampaign;
    public static int randomValueForPolymorphicPattern;

    /// <summary>
    /// These enums are stored as integer codes through explicit switches in LoadSettingsPreferences
    /// and SaveSettingsPreferences, not through casts. A new member therefore needs a case in both
    /// methods, or it will be neither saved nor restored.
    /// </summary>
    public enum TimerModifier { Low, Medium, High };
    public enum BallChargeModifier { Off, Low, Medium, High };
    public enum PlatformChargeModifier { Low, Medium, High };
    public enum ParticleIntensityModifier { Off, Low, Medium, High };
    public enum PlatformSpeedModifier { Low, Medium, High };
    public enum GravityIntensityModifier { Low, Medium, High };
    public enum GameVersion { Full, Trial };
    public enum GameMode { Campaign, Endurance };
    public enum PolymorphicPatternState { ActualPattern, BlankPattern, TransitionPattern };

    /// <summary>
    /// Adds the points to the running total and raises highScore whenever the total passes it. A
    /// negative amount lowers currentPoints but never lowers highScore. Example: with highScore 100
    /// and currentPoints 90, adding 20 gives 110 for both.
    /// </summary>
    public static void UpdateScore(int _pointsAcquired)
    {
        currentPoints += _pointsAcquired;
        if (currentPoints > highScore)
        {
            highScore = currentPoints;
        }
    }

    /// <summary>
    /// Clears only the running total, so highScore carries over between attempts until
    /// ResetHighScore is called.
    /// </summary>
    public static void ResetScore()
    {
        currentPoints = 0;
    }

    public static void ResetHighScore()
    {
        highScore = 0;
    }

    /// <summary>
    /// Resets only the position (pattern 0 of Balance). The game mode, scores, settings and loaded
    /// tables are left as they are.
    /// </summary>
    public static void ClearGameState()
    {
        currentPattern = 0;
        currentCampaign = LevelControllerScript.Campaign.Balance;
    }

    /// <summary>
    /// A campaign counts as completed once its final pattern index is unlocked: 14 for Balance and
    /// Nullification, 13 for Flux, and 12 for Perpetuity and Transference. These are the indices
    /// IsCampaignVictoryPattern treats as victory. Any other campaign, Polymorphism included,
    /// returns false.
    /// </summary>
    public static bool IsCampaignCompleted(LevelControllerScript.Campaign _campaign)
    {
        switch (_campaign)
        {
            case LevelControllerScript.Campaign.Balance:
                return unlockedPatterns[0, 14];
            case LevelControllerScript.Campaign.Perpetuity:
                return unlockedPatterns[1, 12];
            case LevelControllerScript.Campaign.Nullification:
                return unlockedPatterns[2, 14];
            case LevelControllerScript.Campaign.Flux:
                return unlockedPatterns[3, 13];
            case LevelControllerScript.Campaign.Transference:
                return unlockedPatterns[4, 12];
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns true once currentPattern is past the last index CanIncrementPattern allows, that is,
    /// at the victory index or beyond. Example: the Flux bound is 12, so pattern 13 returns true
    /// and pattern 12 returns false.
    /// </summary>
    public static bool IsCampaignVictoryPattern()
    {
        switch (GameStateScript.currentCampaign)
        {
            case LevelControllerScript.Campaign.Balance:
                if (GameStateScript.currentPattern > 13)
                {
                    return true;
                }                
                return false;
            case LevelControllerScript.Campaign.Perpetuity:
                if (GameStateScript.currentPattern > 11)
                {
                    return true;
                }
                return false;
            case LevelControllerScript.Campaign.Nullification:
                if (GameStateScript.currentPattern > 13)
                {
                    return true;
                }
                return false;
            case LevelControllerScript.Campaign.Flux:
                if (GameStateScript.currentPattern > 12)
                {
                    return true;
                }
                return false;
            case LevelControllerScript.Campaign.Transference:
                if (GameStateScript.currentPattern > 11)
                {
                    return true;
                }
                return false;
            default:
                return false;
        }
}

    /// <summary>
    /// Rebuilds the position from saved progress. It starts at 0 and steps forward while the next
    /// pattern is unlocked, so it stops at the first pattern whose successor is locked, or at the
    /// campaign's bound. Example: in Balance with patterns 0 to 4 unlocked and 5 locked, it moves
    /// 0→1→2→3→4 and stops at 4.
    /// </summary>
    public static void SetCurrentPatternToPlayerProgress()
    {
        currentPattern = 0;
        // IncrementPattern checks only the bound, so this unlock-aware test is what ends the loop.
        // Every mapped campaign has a bound, and for Polymorphism this test returns false at once,
        // leaving the position at 0.
        while (CanIncrementPattern(true))
        {
            IncrementPattern();
        }
    }

    /// <summary>
    /// With the flag false, only the campaign's bound is tested. With the flag true, the next
    /// pattern must also be unlocked, unless unlockAllLevels is set. The bounds are 13 for Balance
    /// and Nullification, 12 for Flux, and 11 for Perpetuity and Transference.
    /// </summary>
    public static bool CanIncrementPattern(bool _considerWhetherPatternIsUnlocked)
    {
        switch (GameStateScript.currentCampaign)
        {
            case LevelControllerScript.Campaign.Balance:
                // The upper bound is one less than the campaign's victory pattern. For example,
                // Balance stops at 13, so IncrementPattern can reach 13 at most; the level's
                // campaign-finished branch then steps to 14, the index IsCampaignCompleted reads.
                if (GameStateScript.currentPattern < 13)
                {
                    if (!_considerWhetherPatternIsUnlocked)
                    {
                        return true;
                    }
                    if (unlockAllLevels)
                    {
                        return true;
                    }
                    // Moving on from pattern 0 also needs index 2 unlocked, in addition to index
                    // 1, which the next check tests. Example: in Balance with [0,1] true but [0,2]
                    // false, this returns false at pattern 0. From pattern 1 onward, only the next
                    // index is tested.
                    if (GameStateScript.currentPattern == 0 && !unlockedPatterns[0, 2])
                    {
                        return false;
                    }
                    if (unlockedPatterns[0, GameStateScript.currentPattern + 1])
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            case LevelControllerScript.Campaign.Perpetuity:
                // Same steps as Balance but reading row 1. The bound of 11 is one below
                // Perpetuity's victory index, 12.
                if (GameStateScript.currentPattern < 11)
                {
                    if (!_considerWhetherPatternIsUnlocked)
                    {
                        return true;
                    }
                    if (unlockAllLevels)
                    {
                        return true;
                    }
                    if (GameStateScript.currentPattern == 0 && !unlockedPatterns[1, 2])
                    {
                        return false;
                    }
                    if (unlockedPatterns[1, GameStateScript.currentPattern + 1])
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            case LevelControllerScript.Campaign.Nullification:
                // Row 2, bound 13, one below Nullification's victory index, 14.
                if (GameStateScript.currentPattern < 13)
                {
                    if (!_considerWhetherPatternIsUnlocked)
                    {
                        return true;
                    }
                    if (unlockAllLevels)
                    {
                        return true;
                    }
                    if (GameStateScript.currentPattern == 0 && !unlockedPatterns[2, 2])
                    {
                        return false;
                    }
                    if (unlockedPatterns[2, GameStateScript.currentPattern + 1])
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            case LevelControllerScript.Campaign.Flux:
                // Row 3, bound 12, one below Flux's victory index, 13.
                if (GameStateScript.currentPattern < 12)
                {
                    if (!_considerWhetherPatternIsUnlocked)
                    {
                        return true;
                    }
                    if (unlockAllLevels)
                    {
                        return true;
                    }
                    if (GameStateScript.currentPattern == 0 && !unlockedPatterns[3, 2])
                    {
                        return false;
                    }
                    if (unlockedPatterns[3, GameStateScript.currentPattern + 1])
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            case LevelControllerScript.Campaign.Transference:
                // Row 4, bound 11, one below Transference's victory index, 12.
                if (GameStateScript.currentPattern < 11)
                {
                    if (!_considerWhetherPatternIsUnlocked)
                    {
                        return true;
                    }
                    if (unlockAllLevels)
                    {
                        return true;
                    }
                    if (GameStateScript.currentPattern == 0 && !unlockedPatterns[4, 2])
                    {
                        return false;
                    }
                    if (unlockedPatterns[4, GameStateScript.currentPattern + 1])
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            // Polymorphism has no bound in this method. Without the unlock check it always allows
            // a step, so IncrementPattern keeps advancing. With the check it always refuses.
            case LevelControllerScript.Campaign.Polymorphism:
                if (!_considerWhetherPatternIsUnlocked)
                {
                    return true;
                }
                return false;
            default:
                return false;
        }
    }

    /// <summary>
    /// Reads the unlock flag for the current campaign and pattern, and unlockAllLevels overrides
    /// it. currentPattern must be within 0–14 for the lookup.
    /// </summary>
    public static bool isCurrentPatternUnlocked()
    {
        if (unlockAllLevels)
        {
            return true;
        }
        int i = 0;
        switch (currentCampaign)
        {
            case LevelControllerScript.Campaign.Balance:
                i = 0;
                break;
            case LevelControllerScript.Campaign.Perpetuity:
                i = 1;
                break;
            case LevelControllerScript.Campaign.Nullification:
                i = 2;
                break;
            case LevelControllerScript.Campaign.Flux:
                i = 3;
                break;
            case LevelControllerScript.Campaign.Transference:
                i = 4;
                break;
        }
        // Unmapped campaigns leave i at 0, so they read Balance's table.
        return unlockedPatterns[i, currentPattern];
    }

    /// <summary>
    /// Only the bound is checked here, so a caller can step onto a pattern that is still locked.
    /// isCurrentPatternUnlocked reports whether it is.
    /// </summary>
    public static void IncrementPattern() 
    {
        if(CanIncrementPattern(false))
            GameStateScript.currentPattern++;
    }

    /// <summary>
    /// Stops at 0. There is no campaign or unlock check when stepping back.
    /// </summary>
    public static void DecrementPattern()
    {
        if (GameStateScript.currentPattern == 0)
            return;
        GameStateScript.currentPattern--;
    }

    /// <summary>
    /// Each statistic falls back to 0 when its key is missing, so a first run starts from zeros.
    /// LoadSettingsPreferences calls this before reading the settings.
    /// </summary>
    public static void LoadGeneralGameStatistics()
    {
        if (PlayerPrefs.HasKey("TotalDeaths"))
        {
            totalDeaths = PlayerPrefs.GetInt("TotalDeaths");
        }
        else
        {
            totalDeaths = 0;
        }

        if (PlayerPrefs.HasKey("TotalSecondsPlayed"))
        {
            totalSecondsPlayed = PlayerPrefs.GetFloat("TotalSecondsPlayed");
        }
        else
        {
            totalSecondsPlayed = 0;
        }

        if (PlayerPrefs.HasKey("TotalPlatformContacts"))
        {
            totalPlatformContacts = PlayerPrefs.GetInt("TotalPlatformContacts");
        }
        else
        {
            totalPlatformContacts = 0;
        }

        if (PlayerPrefs.HasKey("MaxVelocity"))
        {
            maxVelocity = PlayerPrefs.GetFloat("MaxVelocity");
        }
        else
        {
            maxVelocity = 0;
        }

        if (PlayerPrefs.HasKey("LongestLife"))
        {
            longestLife = PlayerPrefs.GetFloat("LongestLife");
        }
        else
        {
            longestLife = 0;
        }
    }

    /// <summary>
    /// Writes the five statistics without calling PlayerPrefs.Save. They reach disk at a later Save
    /// call, such as the ones in the other save methods here, or when Unity writes its preferences
    /// on quit.
    /// </summary>
    public static void SaveGeneralGameStatistics()
    {
        PlayerPrefs.SetInt("TotalDeaths", totalDeaths);
        PlayerPrefs.SetFloat("TotalSecondsPlayed", totalSecondsPlayed);
        PlayerPrefs.SetInt("TotalPlatformContacts", totalPlatformContacts);
        PlayerPrefs.SetFloat("MaxVelocity", maxVelocity);
        PlayerPrefs.SetFloat("LongestLife", longestLife);
    }

    /// <summary>
    /// Does its work once per session. After the first call, settingsLoaded blocks further reads,
    /// including the general statistics loaded inside. For every setting, a missing key gives the
    /// same default as the field initializer, a stored code with a case gives that member, and any
    /// other code leaves the field's current value.
    /// </summary>
    public static void LoadSettingsPreferences()
    {
        if (settingsLoaded) return;

        LoadGeneralGameStatistics();

        if (PlayerPrefs.HasKey("SoundFXVolume"))
        {
            soundfxVolume = PlayerPrefs.GetFloat("SoundFXVolume");
        }
        else
        {
            soundfxVolume = 0.6f;
        }

        if (PlayerPrefs.HasKey("MusicVolume"))
        {
            musicVolume = PlayerPrefs.GetFloat("MusicVolume");
        }
        else
        {
            musicVolume = 1f;
        }

        // Reused for every integer read below. Its value matters only inside each switch.
        int temp;
        if (PlayerPrefs.HasKey("TimerModifier"))
        {
            temp = PlayerPrefs.GetInt("TimerModifier");
            switch (temp)
            {
                case 0:
                    timerModifier = TimerModifier.Low;
                    break;
                case 1:
                    timerModifier = TimerModifier.Medium;
                    break;
                case 2:
                    timerModifier = TimerModifier.High;
                    break;
            }
        }
        else
        {
            timerModifier = TimerModifier.Medium;
        }

        if (PlayerPrefs.HasKey("BallChargeModifier"))
        {
            temp = PlayerPrefs.GetInt("BallChargeModifier");
            switch (temp)
            {
                case 0:
                    ballChargeModifier = BallChargeModifier.Off;
                    break;
                case 1:
                    ballChargeModifier = BallChargeModifier.Low;
                    break;
                case 2:
                    ballChargeModifier = BallChargeModifier.Medium;
                    break;
                case 3:
                    ballChargeModifier = BallChargeModifier.High;
                    break;
            }
        }
        else
        {
            ballChargeModifier = BallChargeModifier.Medium;
        }

        if (PlayerPrefs.HasKey("PlatformChargeModifier"))
        {
            temp = PlayerPrefs.GetInt("PlatformChargeModifier");
            switch (temp)
            {
                case 0:
                    platformChargeModifier = PlatformChargeModifier.Low;
                    break;
                case 1:
                    platformChargeModifier = PlatformChargeModifier.Medium;
                    break;
                case 2:
                    platformChargeModifier = PlatformChargeModifier.High;
                    break;
            }
        }
        else
        {
            platformChargeModifier = PlatformChargeModifier.Medium;
        }

        if (PlayerPrefs.HasKey("BGParticleIntensity"))
        {
            temp = PlayerPrefs.GetInt("BGParticleIntensity");
            switch (temp)
            {
                case 0:
                    backgroundParticleSystemIntensity = ParticleIntensityModifier.Off;
                    break;
                case 1:
                    backgroundParticleSystemIntensity = ParticleIntensityModifier.Low;
                    break;
                case 2:
                    backgroundParticleSystemIntensity = ParticleIntensityModifier.Medium;
                    break;
                case 3:
                    backgroundParticleSystemIntensity = ParticleIntensityModifier.High;
                    break;
            }
        }
        else
        {
            backgroundParticleSystemIntensity = ParticleIntensityModifier.Medium;
        }

        if (PlayerPrefs.HasKey("BallParticleIntensity"))
        {
            temp = PlayerPrefs.GetInt("BallParticleIntensity");
            switch (temp)
            {
                case 0:
                    ballParticleSystemIntensity = ParticleIntensityModifier.Off;
                    break;
                case 1:
                    ballParticleSystemIntensity = ParticleIntensityModifier.Low;
                    break;
                case 2:
                    ballParticleSystemIntensity = ParticleIntensityModifier.Medium;
                    break;
                case 3:
                    ballParticleSystemIntensity = ParticleIntensityModifier.High;
                    break;
            }
        }
        else
        {
            ballParticleSystemIntensity = ParticleIntensityModifier.Medium;
        }

        if (PlayerPrefs.HasKey("MiscParticleIntensity"))
        {
            temp = PlayerPrefs.GetInt("MiscParticleIntensity");
            switch (temp)
            {
                case 0:
                    miscellaneousParticleSystemIntensity = ParticleIntensityModifier.Off;
                    break;
                case 1:
                    miscellaneousParticleSystemIntensity = ParticleIntensityModifier.Low;
                    break;
                case 2:
                    miscellaneousParticleSystemIntensity = ParticleIntensityModifier.Medium;
                    break;
                case 3:
                    miscellaneousParticleSystemIntensity = ParticleIntensityModifier.High;
                    break;
            }
        }
        else
        {
            miscellaneousParticleSystemIntensity = ParticleIntensityModifier.Medium;
        }

        if (PlayerPrefs.HasKey("PlatformSpeedModifier"))
        {
            temp = PlayerPrefs.GetInt("PlatformSpeedModifier");
            switch (temp)
            {
                case 0:
                    platformSpeedModifier = PlatformSpeedModifier.Low;
                    break;
                case 1:
                    platformSpeedModifier = PlatformSpeedModifier.Medium;
                    break;
                case 2:
                    platformSpeedModifier = PlatformSpeedModifier.High;
                    break;
            }
        }
        else
        {
            platformSpeedModifier = PlatformSpeedModifier.Medium;
        }

        if (PlayerPrefs.HasKey("GravityIntensityModifier"))
        {
            temp = PlayerPrefs.GetInt("GravityIntensityModifier");
            switch (temp)
            {
                case 0:
                    gravityIntensityModifier = GravityIntensityModifier.Low;
                    break;
                case 1:
                    gravityIntensityModifier = GravityIntensityModifier.Medium;
                    break;
                case 2:
                    gravityIntensityModifier = GravityIntensityModifier.High;
                    break;
            }
        }
        else
        {
            gravityIntensityModifier = GravityIntensityModifier.Medium;
        }

        if (PlayerPrefs.HasKey("IsBallLightOn"))
        {
            // Stored as 0 for off and 1 for on. Any other stored value leaves the light setting as
            // it was.
            temp = PlayerPrefs.GetInt("IsBallLightOn");
            switch (temp)
            {
                case 0:
                    isBallLightOn = false;
                    break;
                case 1:
                    isBallLightOn = true;
                    break;
            }
        }
        else
        {
            isBallLightOn = true;
        }

        if (PlayerPrefs.HasKey("InputMode"))
        {
            // Stored as 0 for Drag and 1 for Tap. Other codes leave inputMode unchanged.
            temp = PlayerPrefs.GetInt("InputMode");
            switch (temp)
            {
                case 0:
                    inputMode = CameraRotateScript.InputMode.Drag;
                    break;
                case 1:
                    inputMode = CameraRotateScript.InputMode.Tap;
                    break;
            }
        }
        else
        {
            inputMode = CameraRotateScript.InputMode.Drag;
        }

        settingsLoaded = true;
    }

    /// <summary>
    /// Writes codes that mirror the decoding in LoadSettingsPreferences, then flushes with
    /// PlayerPrefs.Save. The general statistics are not part of this and are written by
    /// SaveGeneralGameStatistics.
    /// </summary>
    public static void SaveSettingsPreferences()
    {
        PlayerPrefs.SetFloat("MusicVolume", musicVolume);
        PlayerPrefs.SetFloat("SoundFXVolume", soundfxVolume);

        switch (timerModifier)
        {
            case TimerModifier.Low:
                PlayerPrefs.SetInt("TimerModifier", 0);
                break;
            case TimerModifier.Medium:
                PlayerPrefs.SetInt("TimerModifier", 1);
                break;
            case TimerModifier.High:
                PlayerPrefs.SetInt("TimerModifier", 2);
                break;
        }

        switch (ballChargeModifier)
        {
            case BallChargeModifier.Off:
                PlayerPrefs.SetInt("BallChargeModifier", 0);
                break;
            case BallChargeModifier.Low:
                PlayerPrefs.SetInt("BallChargeModifier", 1);
                break;
            case BallChargeModifier.Medium:
                PlayerPrefs.SetInt("BallChargeModifier", 2);
                break;
            case BallChargeModifier.High:
                PlayerPrefs.SetInt("BallChargeModifier", 3);
                break;
        }

        switch (platformChargeModifier)
        {
            case PlatformChargeModifier.Low:
                PlayerPrefs.SetInt("PlatformChargeModifier", 0);
                break;
            case PlatformChargeModifier.Medium:
                PlayerPrefs.SetInt("PlatformChargeModifier", 1);
                break;
            case PlatformChargeModifier.High:
                PlayerPrefs.SetInt("PlatformChargeModifier", 2);
                break;
        }

        switch (backgroundParticleSystemIntensity)
        {
            case ParticleIntensityModifier.Off:
                PlayerPrefs.SetInt("BGParticleIntensity", 0);
                break;
            case ParticleIntensityModifier.Low:
                PlayerPrefs.SetInt("BGParticleIntensity", 1);
                break;
            case ParticleIntensityModifier.Medium:
                PlayerPrefs.SetInt("BGParticleIntensity", 2);
                break;
            case ParticleIntensityModifier.High:
                PlayerPrefs.SetInt("BGParticleIntensity", 3);
                break;
        }

        switch (ballParticleSystemIntensity)
        {
            case ParticleIntensityModifier.Off:
                PlayerPrefs.SetInt("BallParticleIntensity", 0);
                break;
            case ParticleIntensityModifier.Low:
                PlayerPrefs.SetInt("BallParticleIntensity", 1);
                break;
            case ParticleIntensityModifier.Medium:
                PlayerPrefs.SetInt("BallParticleIntensity", 2);
                break;
            case ParticleIntensityModifier.High:
                PlayerPrefs.SetInt("BallParticleIntensity", 3);
                break;
        }

        switch (miscellaneousParticleSystemIntensity)
        {
            case ParticleIntensityModifier.Off:
                PlayerPrefs.SetInt("MiscParticleIntensity", 0);
                break;
            case ParticleIntensityModifier.Low:
                PlayerPrefs.SetInt("MiscParticleIntensity", 1);
                break;
            case ParticleIntensityModifier.Medium:
                PlayerPrefs.SetInt("MiscParticleIntensity", 2);
                break;
            case ParticleIntensityModifier.High:
                PlayerPrefs.SetInt("MiscParticleIntensity", 3);
                break;
        }

        switch (platformSpeedModifier)
        {
            case PlatformSpeedModifier.Low:
                PlayerPrefs.SetInt("PlatformSpeedModifier", 0);
                break;
            case PlatformSpeedModifier.Medium:
                PlayerPrefs.SetInt("PlatformSpeedModifier", 1);
                break;
            case PlatformSpeedModifier.High:
                PlayerPrefs.SetInt("PlatformSpeedModifier", 2);
                break;
        }

        switch (gravityIntensityModifier)
        {
            case GravityIntensityModifier.Low:
                PlayerPrefs.SetInt("GravityIntensityModifier", 0);
                break;
            case GravityIntensityModifier.Medium:
                PlayerPrefs.SetInt("GravityIntensityModifier", 1);
                break;
            case GravityIntensityModifier.High:
                PlayerPrefs.SetInt("GravityIntensityModifier", 2);
                break;
        }

        // Switching on the bool maps false to 0 and true to 1, the same codes the loader reads
        // back.
        switch (isBallLightOn)
        {
            case false:
                PlayerPrefs.SetInt("IsBallLightOn", 0);
                break;
            case true:
                PlayerPrefs.SetInt("IsBallLightOn", 1);
                break;
        }

        switch (inputMode)
        {
            case CameraRotateScript.InputMode.Drag:
                PlayerPrefs.SetInt("InputMode", 0);
                break;
            case CameraRotateScript.InputMode.Tap:
                PlayerPrefs.SetInt("InputMode", 1);
                break;
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// When it runs, it allocates a fresh 5 × 15 table: rows are the campaign rows 0–4 used
    /// elsewhere in this class, and columns are patterns. Keys take the form UnlockedPattern_i_j,
    /// and only a stored 1 opens a pattern. A missing key, 0 or any other code leaves it false.
    /// </summary>
    public static void LoadUnlockedPatterns()
    {
        if (unlockedPatternsLoaded) return;        
        unlockedPatterns = new bool[5, 15];

        for (int i = 0; i < unlockedPatterns.GetLength(0); i++)
        {
            for (int j = 0; j < unlockedPatterns.GetLength(1); j++)
            {
                if (PlayerPrefs.HasKey("UnlockedPattern_" + i + "_" + j))
                {
                    int temp = PlayerPrefs.GetInt("UnlockedPattern_" + i + "_" + j);
                    switch (temp)
                    {
                        case 0:
                            unlockedPatterns[i, j] = false;
                            break;
                        case 1:
                            unlockedPatterns[i, j] = true;
                            break;
                    }
                }
                else
                {
                    unlockedPatterns[i, j] = false;
                }
            }
        }
        // Forces the first Balance pattern open even when nothing is stored, so a new player has
        // somewhere to start. The forced value is written back at the next SaveUnlockedPatterns.
        unlockedPatterns[0, 0] = true;
        unlockedPatternsLoaded = true;
    }

    /// <summary>
    /// Writes all 75 flags as 0 or 1, then flushes. unlockedPatterns must already be allocated by
    /// LoadUnlockedPatterns.
    /// </summary>
    public static void SaveUnlockedPatterns()
    {
        for (int i = 0; i < unlockedPatterns.GetLength(0); i++)
        {
            for (int j = 0; j < unlockedPatterns.GetLength(1); j++)
            {
                switch(unlockedPatterns[i, j])
                {
                    case false:
                        PlayerPrefs.SetInt("UnlockedPattern_" + i + "_" + j, 0);
                        break;
                    case true:
                        PlayerPrefs.SetInt("UnlockedPattern_" + i + "_" + j, 1);
                        break;
                }
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Marks the current pattern as unlocked, using the same campaign-to-row mapping as the other
    /// methods. Campaigns with no case keep i at 0 and write into Balance's row.
    /// </summary>
    public static void UpdateUnlockedPatterns()
    {        
        int i = 0;
        switch (currentCampaign)
        {
            case LevelControllerScript.Campaign.Balance:
                i = 0;
                break;
            case LevelControllerScript.Campaign.Perpetuity:
                i = 1;
                break;
            case LevelControllerScript.Campaign.Nullification:
                i = 2;
                break;
            case LevelControllerScript.Campaign.Flux:
                i = 3;
                break;
            case LevelControllerScript.Campaign.Transference:
                i = 4;
                break;
        }
        // Saves only when the flag was false, so replaying a pattern that is already open does not
        // rewrite all 75 keys.
        if (!unlockedPatterns[i, currentPattern])
        {
            unlockedPatterns[i, currentPattern] = true;
            // Reaching pattern 6 also opens pattern 0 of the next row. Example: pattern 6 in
            // Perpetuity (row 1) sets [2,0]. The i < 4 test keeps Transference (row 4) from
            // indexing a sixth row, which the 5-row table does not have.
            if(currentPattern == 6 && i < 4)
            {
                unlockedPatterns[i + 1, 0] = true;
            }
            SaveUnlockedPatterns();
        }
    }

    /// <summary>
    /// Allocates three tables: campaign scores as 5 campaigns × 5 ranks, and endurance scores and
    /// times each as 5 × 15 patterns × 5 ranks. Keys are CampaignScore_i_j, EnduranceScore_i_j_k
    /// and EnduranceTime_i_j_k, and missing keys give 0. All three must be loaded before
    /// UpdateHighScores runs.
    /// </summary>
    public static void LoadHighScores()
    {        
        if (highScoresLoaded) return;
        campaignHighScores = new int[5, 5];
        for (int i = 0; i < campaignHighScores.GetLength(0); i++)
        {
            for (int j = 0; j < campaignHighScores.GetLength(1); j++)
            {
                if (PlayerPrefs.HasKey("CampaignScore_" + i + "_" + j))
                {
                    campaignHighScores[i, j] = PlayerPrefs.GetInt("CampaignScore_" + i + "_" + j);
                }
                else
                {
                    campaignHighScores[i, j] = 0;
                }
            }
        }
        enduranceHighScores = new int[5, 15, 5];
        for (int i = 0; i < enduranceHighScores.GetLength(0); i++)
        {
            for (int j = 0; j < enduranceHighScores.GetLength(1); j++)
            {
                for (int k = 0; k < enduranceHighScores.GetLength(2); k++)
                {
                    if (PlayerPrefs.HasKey("EnduranceScore_" + i + "_" + j + "_" + k))
                    {
                        enduranceHighScores[i, j, k] = PlayerPrefs.GetInt("EnduranceScore_" + i + "_" + j + "_" + k);
                    }
                    else
                    {
                        enduranceHighScores[i, j, k] = 0;
                    }
                }
            }
        }
        // Has the same shape and key scheme as enduranceHighScores, so the two tables line up slot
        // for slot.
        enduranceBestTimes = new int[5, 15, 5];
        for (int i = 0; i < enduranceBestTimes.GetLength(0); i++)
        {
            for (int j = 0; j < enduranceBestTimes.GetLength(1); j++)
            {
                for (int k = 0; k < enduranceBestTimes.GetLength(2); k++)
                {
                    if (PlayerPrefs.HasKey("EnduranceTime_" + i + "_" + j + "_" + k))
                    {
                        enduranceBestTimes[i, j, k] = PlayerPrefs.GetInt("EnduranceTime_" + i + "_" + j + "_" + k);
                    }
                    else
                    {
                        enduranceBestTimes[i, j, k] = 0;
                    }
                }
            }
        }
        highScoresLoaded = true;
    }

    /// <summary>
    /// Writes all 25 campaign entries, then flushes once.
    /// </summary>
    public static void SaveCampaignHighScores()
    {
        for (int i = 0; i < campaignHighScores.GetLength(0); i++)
        {
            for (int j = 0; j < campaignHighScores.GetLength(1); j++)
            {
                PlayerPrefs.SetInt("CampaignScore_" + i + "_" + j, campaignHighScores[i, j]);
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes both endurance tables, 375 keys each, and flushes once at the end, so a partly saved
    /// state is not flushed between them.
    /// </summary>
    public static void SaveEnduranceHighScores()
    {
        for (int i = 0; i < enduranceHighScores.GetLength(0); i++)
        {
            for (int j = 0; j < enduranceHighScores.GetLength(1); j++)
            {
                for (int k = 0; k < enduranceHighScores.GetLength(2); k++)
                {
                    PlayerPrefs.SetInt("EnduranceScore_" + i + "_" + j + "_" + k, enduranceHighScores[i, j, k]);
                }
            }
        }
        for (int i = 0; i < enduranceBestTimes.GetLength(0); i++)
        {
            for (int j = 0; j < enduranceBestTimes.GetLength(1); j++)
            {
                for (int k = 0; k < enduranceBestTimes.GetLength(2); k++)
                {
                    PlayerPrefs.SetInt("EnduranceTime_" + i + "_" + j + "_" + k, enduranceBestTimes[i, j, k]);
                }
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The survival-time argument is used only in Endurance mode. Campaign mode ranks by
    /// currentPoints alone. Campaigns with no mapping case keep i at 0 and use Balance's row.
    /// </summary>
    public static void UpdateHighScores(int _enduranceLevelSurvivalTime)
    {
        int i = 0;
        bool foundNewHighScore = false;
        switch (GameStateScript.gameMode)
        {
            case GameStateScript.GameMode.Campaign:
                switch (GameStateScript.currentCampaign)
                {
                    case LevelControllerScript.Campaign.Balance:
                        i = 0;
                        break;
                    case LevelControllerScript.Campaign.Perpetuity:
                        i = 1;
                        break;
                    case LevelControllerScript.Campaign.Nullification:
                        i = 2;
                        break;
                    case LevelControllerScript.Campaign.Flux:
                        i = 3;
                        break;
                    case LevelControllerScript.Campaign.Transference:
                        i = 4;
                        break;
                }                
                // Each row is kept in descending order, so beating any slot means beating rank 4.
                // The comparison is strict, so a score equal to every entry is not recorded. With
                // a fresh all-zero row, any positive score qualifies and a score of 0 does not.
                for (int j = 0; j < campaignHighScores.GetLength(1); j++)
                {
                    if (GameStateScript.currentPoints > campaignHighScores[i, j])
                    {
                        foundNewHighScore = true;
                    }
                }
                if (!foundNewHighScore)
                {
                    return;
                }
                // The new score replaces the lowest entry, then the row is sorted again. Example:
                // row [90,70,50,30,10] with 40 points becomes [90,70,50,30,40], then
                // [90,70,50,40,30]. The 10 drops out.
                campaignHighScores[i, 4] = GameStateScript.currentPoints;                
                // Exchange sort: for each position j, any larger value found later is swapped
                // forward, which leaves the row in descending order. It gives the right result
                // whatever the starting order of the five entries.
                for (int j = 0; j < campaignHighScores.GetLength(1) - 1; j++)
                {
                    for (int k = j + 1; k < campaignHighScores.GetLength(1); k++)
                    {
                        if (campaignHighScores[i, j] < campaignHighScores[i, k])
                        {
                            int temp = campaignHighScores[i, j];
                            campaignHighScores[i, j] = campaignHighScores[i, k];
                            campaignHighScores[i, k] = temp;
                        }
                    }
                }
                SaveCampaignHighScores();
                break;
            case GameStateScript.GameMode.Endurance:
                switch (GameStateScript.currentCampaign)
                {
                    case LevelControllerScript.Campaign.Balance:
                        i = 0;
                        break;
                    case LevelControllerScript.Campaign.Perpetuity:
                        i = 1;
                        break;
                    case LevelControllerScript.Campaign.Nullification:
                        i = 2;
                        break;
                    case LevelControllerScript.Campaign.Flux:
                        i = 3;
                        break;
                    case LevelControllerScript.Campaign.Transference:
                        i = 4;
                        break;
                }                
                // Endurance entries are ranked by survival time on the current pattern. A run with
                // more points but no better time is not recorded. currentPattern must be within
                // 0–14 for these indexes.
                for (int j = 0; j < enduranceBestTimes.GetLength(2); j++)
                {
                    if (_enduranceLevelSurvivalTime > enduranceBestTimes[i, GameStateScript.currentPattern, j])
                    {
                        foundNewHighScore = true;
                    }
                }
                if (!foundNewHighScore)
                {
                    return;
                }
                // Time and score go into the same rank-4 slot, so both tables refer to the same
                // run before sorting.
                enduranceBestTimes[i, GameStateScript.currentPattern, 4] = _enduranceLevelSurvivalTime;
                enduranceHighScores[i, GameStateScript.currentPattern, 4] = GameStateScript.currentPoints;

                for (int j = 0; j < enduranceBestTimes.GetLength(2) - 1; j++)
                {
                    for (int k = j + 1; k < enduranceBestTimes.GetLength(2); k++)
                    {
                        // Sorts by time in descending order. Each time swap is repeated on the
                        // score table so that every rank keeps the time and score of one run
                        // together.
                        if (enduranceBestTimes[i, GameStateScript.currentPattern, j] < enduranceBestTimes[i, GameStateScript.currentPattern, k])
                        {
                            int temp = enduranceBestTimes[i, GameStateScript.currentPattern, j];
                            enduranceBestTimes[i, GameStateScript.currentPattern, j] = enduranceBestTimes[i, GameStateScript.currentPattern, k];
                            enduranceBestTimes[i, GameStateScript.currentPattern, k] = temp;
                            temp = enduranceHighScores[i, GameStateScript.currentPattern, j];
                            enduranceHighScores[i, GameStateScript.currentPattern, j] = enduranceHighScores[i, GameStateScript.currentPattern, k];
                            enduranceHighScores[i, GameStateScript.currentPattern, k] = temp;
                        }
                    }
                }
                // Saves both endurance tables, because the sort may have moved entries in each of
                // them.
                SaveEnduranceHighScores();
                break;
        }
    }
}
