/*
 * Manages the level's platform spawners and the end of a round: it retunes spawn periods for the
 * platform speed setting, tears down spawners and walls between patterns, speeds up spawning as a
 * pattern intensifies, and runs the game-over return to the first scene. The eight spawners each
 * come as a GameObject paired with its spawn script, and the methods handle them the same way. The
 * intensity and speed methods only touch a spawner that is currently active. ClearSpawners reads
 * isFirstPatternInitialization and the game mode, and hands the objects collected in
 * spawnedObjects to their DespawnScript. GameOverSequence starts the wall and background reversal
 * together with a coroutine that reloads scene 0 after fifteen seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LevelControllerScript : MonoBehaviour {
	/// <summary>
	/// Nested enum, so outside code refers to it as LevelControllerScript.Campaign; its six members
	/// use default values 0 to 5 in declaration order.
	/// </summary>
	public enum Campaign
	{
		Balance,
		Perpetuity,
		Nullification,
		Flux,
		Transference,
		Polymorphism
	}

	void ApplyVelocitySpawnTimeModifier()
	{
		// Seconds added to each active spawner's spawnPeriod; only Low adds anything, so at Low a
		// period of 2.0 becomes 2.5, while at Medium and High it stays 2.0.
		float speedOffset = 0.0f;
		// Velocity time modifiers
		switch (GameStateScript.platformSpeedModifier)
		{
		case GameStateScript.PlatformSpeedModifier.Low:
			speedOffset+=0.5f;
			break;
		case GameStateScript.PlatformSpeedModifier.Medium:
			speedOffset+=0.0f;
			break;
		case GameStateScript.PlatformSpeedModifier.High:
			speedOffset+=0.0f;
			break;
		default:
			break;
		}
		
		// Because of the += below, each call adds the offset again, so calling this twice at Low
		// adds 1.0 in total. Inactive spawners keep their period unchanged.
		if (platformLeftSpawnerTop.active)
		{
			platformLeftSpawnScriptTop.spawnPeriod+=speedOffset;
		}
		if (platformLeftSpawnerMid.active)
		{
			platformLeftSpawnScriptMid.spawnPeriod+=speedOffset;
		}
		if (platformLeftSpawnerBottom.active)
		{
			platformLeftSpawnScriptBottom.spawnPeriod+=speedOffset;
		}
		if (platformLeftSpawner.active)
		{
			platformLeftSpawnScript.spawnPeriod+=speedOffset;
		}
		if (platformBottomSpawnerLeft.active)
		{
			platformBottomSpawnScriptLeft.spawnPeriod+=speedOffset;
		}
		if (platformBottomSpawnerCenter.active)
		{
			platformBottomSpawnScriptCenter.spawnPeriod+=speedOffset;
		}
		if (platformBottomSpawnerRight.active)
		{
			platformBottomSpawnScriptRight.spawnPeriod+=speedOffset;
		}
		if (platformBottomSpawner.active)
		{
			platformBottomSpawnScript.spawnPeriod+=speedOffset;
		}
	}

	void ClearSpawners()
	{
		// The four walls lose their repel and sound-trigger setup on every clear, but their color
		// setup is cleared only while isFirstPatternInitialization is true.
		ClearRepelScript(platformWallBottom);
		ClearRepelScript(platformWallTop);
		ClearRepelScript(platformWallRight);
		ClearRepelScript(platformWallLeft);
		ClearSoundTriggerScript(platformWallBottom);
		ClearSoundTriggerScript(platformWallTop);
		ClearSoundTriggerScript(platformWallRight);
		ClearSoundTriggerScript(platformWallLeft);
		if (isFirstPatternInitialization==true)
		{
			ClearColorScript(platformWallBottom);
			ClearColorScript(platformWallTop);
			ClearColorScript(platformWallRight);
			ClearColorScript(platformWallLeft);
		}
		// Every wall is re-tagged "Platform" whatever tag a pattern gave it, so code that tests
		// tags sees plain walls again.
		platformWallLeft.tag = "Platform";
		platformWallRight.tag = "Platform";
		platformWallBottom.tag = "Platform";
		platformWallTop.tag = "Platform";

		// Each spawner GameObject is deactivated and its script cleared, whether or not it was
		// active, so no spawner setting carries into the next pattern.
		platformLeftSpawnerTop.SetActive(false);
		platformLeftSpawnScriptTop.Clear();
		platformLeftSpawnerMid.SetActive(false);
		platformLeftSpawnScriptMid.Clear();
		platformLeftSpawnerBottom.SetActive(false);
		platformLeftSpawnScriptBottom.Clear();
		platformLeftSpawner.SetActive(false);
		platformLeftSpawnScript.Clear();
		
		platformBottomSpawnerLeft.SetActive(false);
		platformBottomSpawnScriptLeft.Clear();
		platformBottomSpawnerCenter.SetActive(false);
		platformBottomSpawnScriptCenter.Clear();
		platformBottomSpawnerRight.SetActive(false);
		platformBottomSpawnScriptRight.Clear();
		platformBottomSpawner.SetActive(false);
		platformBottomSpawnScript.Clear();
		
		// Clean up active platforms
		if (GameStateScript.gameMode!=GameStateScript.GameMode.Endurance)
		{
			// Outside Endurance, spawned platforms are not destroyed here; enabling each one's
			// DespawnScript lets it remove itself. The list is then emptied. In Endurance, both
			// the list and its objects stay in play.
			for (int i=0; i<spawnedObjects.Count; i++)
			{
				spawnedObjects[i].GetComponent<DespawnScript>().enabled = true;
			}
			spawnedObjects.Clear();
		}
	}

	/// <summary>
	/// Each call raises patternIntensity by one and makes every active spawner's platforms faster
	/// by 0.075 through movementSpeedModifier; for example, four calls add 0.3 in total.
	/// </summary>
	void IntensifyCurrentPattern()
	{
		// Increment the pattern intensity
		patternIntensity++;

		float spawnModifier=0.075f;
		float spawnPeriodModifierOffset = 0.0f;
		float spawnPeriodModifierExtension = 0.0f;
		float spawnTrackPeriodModifier = 0.0f;
		
		if (platformLeftSpawnerTop.active)
		{
			platformLeftSpawnScriptTop.movementSpeedModifier+=spawnModifier;
			// A spawn period or track period at or below 0.5 is never adjusted here, which keeps
			// that floor on the timings this method changes.
			if (platformLeftSpawnScriptTop.spawnPeriod>0.5f)
			{
				platformLeftSpawnScriptTop.spawnPeriod+=spawnPeriodModifierOffset;
			}
			// A positive modifier gets the extension added and a zero or negative one has it
			// subtracted, so a positive extension moves the value away from zero while keeping its
			// sign.
			if (platformLeftSpawnScriptTop.minSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptTop.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptTop.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptTop.maxSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptTop.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptTop.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptTop.spawnTrackPeriod>0.5f)
			{
				platformLeftSpawnScriptTop.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		// This branch and the next two check the spawn script's active flag instead of the spawner
		// GameObject's, so they follow whatever that member reports.
		if (platformLeftSpawnScriptMid.active)
		{
			platformLeftSpawnScriptMid.movementSpeedModifier+=spawnModifier;
			if (platformLeftSpawnScriptMid.spawnPeriod>0.5f)
			{
				platformLeftSpawnScriptMid.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformLeftSpawnScriptMid.minSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptMid.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptMid.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptMid.maxSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptMid.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptMid.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptMid.spawnTrackPeriod>0.5f)
			{
				platformLeftSpawnScriptMid.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformLeftSpawnScriptBottom.active)
		{
			platformLeftSpawnScriptBottom.movementSpeedModifier+=spawnModifier;
			if (platformLeftSpawnScriptBottom.spawnPeriod>0.5f)
			{
				platformLeftSpawnScriptBottom.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformLeftSpawnScriptBottom.minSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptBottom.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptBottom.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptBottom.maxSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScriptBottom.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScriptBottom.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScriptBottom.spawnTrackPeriod>0.5f)
			{
				platformLeftSpawnScriptBottom.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformLeftSpawnScript.active)
		{
			platformLeftSpawnScript.movementSpeedModifier+=spawnModifier;
			if (platformLeftSpawnScript.spawnPeriod>0.5f)
			{
				platformLeftSpawnScript.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformLeftSpawnScript.minSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScript.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScript.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScript.maxSpawnPeriodModifier>0.0f)
			{
				platformLeftSpawnScript.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformLeftSpawnScript.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformLeftSpawnScript.spawnTrackPeriod>0.5f)
			{
				platformLeftSpawnScript.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformBottomSpawnScriptLeft.active)
		{
			platformBottomSpawnScriptLeft.movementSpeedModifier+=spawnModifier;
			if (platformBottomSpawnScriptLeft.spawnPeriod>0.5f)
			{
				platformBottomSpawnScriptLeft.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformBottomSpawnScriptLeft.minSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptLeft.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptLeft.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptLeft.maxSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptLeft.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptLeft.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptLeft.spawnTrackPeriod>0.5f)
			{
				platformBottomSpawnScriptLeft.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformBottomSpawnScriptCenter.active)
		{
			platformBottomSpawnScriptCenter.movementSpeedModifier+=spawnModifier;
			if (platformBottomSpawnScriptCenter.spawnPeriod>0.5f)
			{
				platformBottomSpawnScriptCenter.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformBottomSpawnScriptCenter.minSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptCenter.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptCenter.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptCenter.maxSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptCenter.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptCenter.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptCenter.spawnTrackPeriod>0.5f)
			{
				platformBottomSpawnScriptCenter.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformBottomSpawnScriptRight.active)
		{
			platformBottomSpawnScriptRight.movementSpeedModifier+=spawnModifier;
			if (platformBottomSpawnScriptRight.spawnPeriod>0.5f)
			{
				platformBottomSpawnScriptRight.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformBottomSpawnScriptRight.minSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptRight.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptRight.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptRight.maxSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScriptRight.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScriptRight.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScriptRight.spawnTrackPeriod>0.5f)
			{
				platformBottomSpawnScriptRight.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
		if (platformBottomSpawnScript.active)
		{
			platformBottomSpawnScript.movementSpeedModifier+=spawnModifier;
			if (platformBottomSpawnScript.spawnPeriod>0.5f)
			{
				platformBottomSpawnScript.spawnPeriod+=spawnPeriodModifierOffset;
			}
			if (platformBottomSpawnScript.minSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScript.minSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScript.minSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScript.maxSpawnPeriodModifier>0.0f)
			{
				platformBottomSpawnScript.maxSpawnPeriodModifier+=spawnPeriodModifierExtension;
			}
			else
			{
				platformBottomSpawnScript.maxSpawnPeriodModifier-=spawnPeriodModifierExtension;
			}
			if (platformBottomSpawnScript.spawnTrackPeriod>0.5f)
			{
				platformBottomSpawnScript.spawnTrackPeriod+=spawnTrackPeriodModifier;
			}
		}
	}

	/// <summary>
	/// Refills the remaining time to totalLevelTime and zeroes the elapsed counter, so both timers
	/// restart together.
	/// </summary>
	public void ResetTimer()
	{
		levelTimeRemaining = totalLevelTime;
		levelTimePassed = 0;
	}

	public void ResetPatternIntensity()
	{
		// Goes through SetPattern with the current patternId instead of changing patternIntensity
		// directly.
		SetPattern(patternId);
	}

	IEnumerator GameOver()
	{
		// The scene reload waits fifteen seconds, which gives the reverse motion started in
		// GameOverSequence time to run first.
		yield return new WaitForSeconds(15);
		Application.LoadLevel(0);
	}

	public void GameOverSequence()
	{
		// StartInReverse is called on the four walls and the background before the coroutine
		// starts, so their motion and the fifteen-second wait run at the same time.
		platformWallBottom.GetComponent<SpawnKinematicTranslationScript>().StartInReverse();
		platformWallTop.GetComponent<SpawnKinematicTranslationScript>().StartInReverse();
		platformWallRight.GetComponent<SpawnKinematicTranslationScript>().StartInReverse();
		platformWallLeft.GetComponent<SpawnKinematicTranslationScript>().StartInReverse();
		backgroundObject.GetComponent<SpawnKinematicTranslationScript>().StartInReverse();
		// The coroutine belongs to this MonoBehaviour, so disabling or destroying this object
		// first would stop the scene reload.
		StartCoroutine(GameOver());
	}
}
