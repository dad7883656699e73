/*
 * Helpers here set up pooled platform objects for the level, and SetPolymorphismPattern drives a
 * three-step cycle of blank, transition and actual patterns. Each call moves
 * GameStateScript.polyPatternState one step: blank clears the spawners and resets the walls,
 * transition rolls a random campaign and pattern and spawns it, and actual respawns the same
 * stored pair. SetPolymorphismPattern sets isFirstPatternInitialization to true at its start.
 * While that flag is true, SetColorScript always runs the colour transition and SpawnWormhole
 * always fades its pieces in. SpawnWormhole takes two wormholes from the master pool and links
 * their teleporters to each other.
 */
using UnityEngine;
using PlatformObjects;

public partial class LevelControllerScript : MonoBehaviour
{
    /// <summary>
    /// Builds a linked pair of stationary wormholes at the two points, so that entering either one
    /// leads to the other.
    /// </summary>
    private void SpawnWormhole(Vector3 _pointA, Vector3 _pointB, bool _fadeIn)
    {
        GameObject wormhole1 = masterPoolScript.GetNextObject(PlatformObject.WormholePlatform, false);
        Transform w1Transform = wormhole1.transform;
        w1Transform.position = _pointA;
        TeleportScript ts1 = null;
        // Pooled wormholes carry a movement script, and turning it off keeps both ends fixed at
        // the given points.
        wormhole1.GetComponent<LinearKinematicMovementScript>().enabled = false;
        foreach (Transform child in w1Transform)
        {
            // The static tags are also accepted because a pooled child may still carry a tag set
            // by an earlier spawn; without them, a reused child would be skipped and left
            // inactive.
            if (child.tag == "Platform" || child.tag == "StaticPlatform" || child.tag == "DeathObject" || child.tag == "StaticDeathObject" || child.tag == "TeleportObject")
            {
                // Moving tags become their static form, for example "Platform" becomes
                // "StaticPlatform". "TeleportObject" and tags that are already static are left as
                // they are.
                if (child.tag == "Platform")
                {
                    child.tag = "StaticPlatform";
                }
                else if (child.tag == "DeathObject")
                {
                    child.tag = "StaticDeathObject";
                }
                child.gameObject.active = true;
                // A fade-in starts the child transparent. Otherwise spawnTransparent is cleared so
                // the child shows at once.
                if (_fadeIn || isFirstPatternInitialization)
                {
                    child.gameObject.GetComponent<ColorScript>().SetFade(ColorScript.FadeState.In);
                }
                else
                {
                    child.gameObject.GetComponent<ColorScript>().spawnTransparent = false;
                }
                // The lookup runs on every matching child, so the result from the last matching
                // child is the one used for the link below.
                ts1 = child.GetComponent<TeleportScript>();
            }
        }
        // Adding the wormhole to spawnedObjects lets it be tracked with the level's other spawned
        // objects.
        spawnedObjects.Add(wormhole1);

        GameObject wormhole2 = masterPoolScript.GetNextObject(PlatformObject.WormholePlatform, false);
        Transform w2Transform = wormhole2.transform;
        w2Transform.position = _pointB;
        TeleportScript ts2 = null;
        wormhole2.GetComponent<LinearKinematicMovementScript>().enabled = false;
        // This repeats the first wormhole's setup for the second end.
        foreach (Transform child in w2Transform)
        {
            if (child.tag == "Platform" || child.tag == "StaticPlatform" || child.tag == "DeathObject" || child.tag == "StaticDeathObject" || child.tag == "TeleportObject")
            {
                if (child.tag == "Platform")
                {
                    child.tag = "StaticPlatform";
                }
                else if (child.tag == "DeathObject")
                {
                    child.tag = "StaticDeathObject";
                }
                child.gameObject.active = true;
                if (_fadeIn || isFirstPatternInitialization)
                {
                    child.gameObject.GetComponent<ColorScript>().SetFade(ColorScript.FadeState.In);
                }
                else
                {
                    child.gameObject.GetComponent<ColorScript>().spawnTransparent = false;
                }
                ts2 = child.GetComponent<TeleportScript>();
            }
        }
        spawnedObjects.Add(wormhole2);

        // The cross-link makes each teleporter send to the other wormhole, so A leads to B and B
        // leads to A.
        ts1.outputTeleportObject = wormhole2;
        ts2.outputTeleportObject = wormhole1;

        // Both root objects are activated only after the link is set, so neither end is live
        // before it has a target.
        wormhole2.active = true;
        wormhole1.active = true;
    }

    /// <summary>
    /// Writes both colours first, then transitions toward them when asked to, or whenever a
    /// polymorphism pattern is being set up.
    /// </summary>
    private void SetColorScript(GameObject _object, Color _defaultColor, Color _hitColor, bool _activateTransitionColor)
    {
        ColorScript cs = _object.GetComponent<ColorScript>();
        cs.defaultColor = _defaultColor;
        cs.hitColor = _hitColor;
        if (_activateTransitionColor || isFirstPatternInitialization)
        {
            cs.TransitionColor();
        }
    }

    private void SetRepelScript(GameObject _object, float _repulsiveForce)
    {
        RepelScript rs = _object.GetComponent<RepelScript>();
        rs.repulsiveForce = _repulsiveForce;
    }

    /// <summary>
    /// The walls here get tone 1, and ClearSoundTriggerScript resets the value to 0.
    /// </summary>
    private void SetSoundTriggerScript(GameObject _object, int _toneId)
    {
        PlatformSoundTriggerScript ps = _object.GetComponent<PlatformSoundTriggerScript>();
        ps.toneId = _toneId;
    }

    private void ClearSoundTriggerScript(GameObject _object)
    {
        PlatformSoundTriggerScript ps = _object.GetComponent<PlatformSoundTriggerScript>();
        ps.toneId = 0;
    }

    private void ClearRepelScript(GameObject _object)
    {
        RepelScript rs = _object.GetComponent<RepelScript>();
        rs.Clear();
    }

    private void ClearColorScript(GameObject _object)
    {
        ColorScript cs = _object.GetComponent<ColorScript>();
        // RefreshColor runs after Clear so the visible colour matches the cleared values.
        cs.Clear();
        cs.RefreshColor();
    }

    /// <summary>
    /// Advances the pattern cycle by one step per call: blank, then transition, then actual, then
    /// back to blank.
    /// </summary>
    private void SetPolymorphismPattern()
    {
        // Setting this flag forces fade-ins and colour transitions for every object this setup
        // configures.
        isFirstPatternInitialization = true;
        switch (GameStateScript.polyPatternState)
        {
            case GameStateScript.PolymorphicPatternState.BlankPattern:
                {
                    // The blank step spawns no pattern. It only clears the spawners, gives 15
                    // seconds, and sets up the walls: left and bottom are grey platforms with tone
                    // 1, and right and top are red death objects.
                    ClearSpawners();
                    levelTimeRemaining = 15f;
                    SetSoundTriggerScript(platformWallLeft, 1);
                    SetSoundTriggerScript(platformWallBottom, 1);
                    SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), false);
                    platformWallLeft.tag = "Platform";
                    SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
                    platformWallRight.tag = "DeathObject";
                    SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
                    platformWallTop.tag = "DeathObject";
                    SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), false);
                    platformWallBottom.tag = "Platform";

                    GameStateScript.polyPatternState = GameStateScript.PolymorphicPatternState.TransitionPattern; //pattern was blank; set pattern to transition pattern before spawning an actual pattern
                    break;
                }
            case GameStateScript.PolymorphicPatternState.TransitionPattern:
                {
                    // The roll from 0 to 999 is split into four bands of 250. For example, 620 is
                    // not below 500 but is below 750, so it selects Nullification.
                    GameStateScript.randomValueForPolymorphicCampaign = Random.Range(0, 1000);
                    if (GameStateScript.randomValueForPolymorphicCampaign < 250)
                    {
                        GameStateScript.currentCampaign = Campaign.Balance;
                        // The integer overload of Random.Range excludes its upper bound, so this
                        // gives a pattern from 2 to 12.
                        GameStateScript.randomValueForPolymorphicPattern = Random.Range(2, 13);
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetBalanceCampaignPattern(patternId);
                    }
                    else if (GameStateScript.randomValueForPolymorphicCampaign < 500)
                    {
                        GameStateScript.currentCampaign = Campaign.Perpetuity;
                        // This gives a pattern from 2 to 10.
                        GameStateScript.randomValueForPolymorphicPattern = Random.Range(2, 11);
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetPerpetuityCampaignPattern(patternId);
                    }
                    else if (GameStateScript.randomValueForPolymorphicCampaign < 750)
                    {
                        GameStateScript.currentCampaign = Campaign.Nullification;
                        // This gives a pattern from 2 to 5.
                        GameStateScript.randomValueForPolymorphicPattern = Random.Range(2, 6);
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetNullificationCampaignPattern(patternId);
                    }
                    else
                    {
                        GameStateScript.currentCampaign = Campaign.Flux;
                        // This gives a pattern from 2 to 11.
                        GameStateScript.randomValueForPolymorphicPattern = Random.Range(2, 12);
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetFluxCampaignPattern(patternId);
                    }
                    // The sound bank is switched to the arpeggio tone state with a 10-second
                    // chord-progression period, and it takes campaignState as its progression.
                    soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
                    soundBankScript.chordProgression = campaignState;
                    soundBankScript.chordProgressionPeriod = 10f;
                    // The timer and wall settings come after the campaign pattern call, so they
                    // override any timer or wall settings that call made.
                    levelTimeRemaining = 15f;
                    SetSoundTriggerScript(platformWallLeft, 1);
                    SetSoundTriggerScript(platformWallBottom, 1);
                    SetColorScript(platformWallLeft, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), false);
                    platformWallLeft.tag = "Platform";
                    SetColorScript(platformWallRight, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
                    platformWallRight.tag = "DeathObject";
                    SetColorScript(platformWallTop, new Color(0.25f, 0f, 0f, 0.5f), new Color(1f, 0f, 0f, 1f), false);
                    platformWallTop.tag = "DeathObject";
                    SetColorScript(platformWallBottom, new Color(0.25f, 0.25f, 0.25f, 0.5f), new Color(1f, 1f, 1f, 1f), false);
                    platformWallBottom.tag = "Platform";

                    GameStateScript.polyPatternState = GameStateScript.PolymorphicPatternState.ActualPattern; //pattern is transition pattern; set pattern to actual pattern before spawning an actual pattern
                    break;
                }
            case GameStateScript.PolymorphicPatternState.ActualPattern:
                {
                    // No new roll is made here. The campaign band and pattern stored during the
                    // transition step are reused, so the same pattern is spawned again, and this
                    // step leaves the timer and walls as the pattern call sets them.
                    if (GameStateScript.randomValueForPolymorphicCampaign < 250)
                    {
                        GameStateScript.currentCampaign = Campaign.Balance;
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetBalanceCampaignPattern(patternId);
                    }
                    else if (GameStateScript.randomValueForPolymorphicCampaign < 500)
                    {
                        GameStateScript.currentCampaign = Campaign.Perpetuity;
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetPerpetuityCampaignPattern(patternId);
                    }
                    else if (GameStateScript.randomValueForPolymorphicCampaign < 750)
                    {
                        GameStateScript.currentCampaign = Campaign.Nullification;
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetNullificationCampaignPattern(patternId);
                    }
                    else
                    {
                        GameStateScript.currentCampaign = Campaign.Flux;
                        GameStateScript.currentPattern = GameStateScript.randomValueForPolymorphicPattern;
                        patternId = GameStateScript.currentPattern;
                        SetFluxCampaignPattern(patternId);
                    }
                    soundBankScript.toneState = SoundBankScript.ToneState.AArpegio;
                    soundBankScript.chordProgression = campaignState;
                    soundBankScript.chordProgressionPeriod = 10f;
                    // Returning to blank means the next call clears the spawners before a new roll
                    // is made.
                    GameStateScript.polyPatternState = GameStateScript.PolymorphicPatternState.BlankPattern; //pattern is actual pattern; set pattern to blank pattern for next pattern switch
                    break;
                }
        }
    }
}
