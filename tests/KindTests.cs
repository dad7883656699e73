/*
 * Checks what each platform kind and wall does to the ball, along with the colours, notes,
 * particles and light that go with them, by launching levels from the debug launcher, placing the
 * ball by hand and waiting fixed spans. Many tests put the ball where contact happens within a few
 * 0.02 s frames, then read velocities, positions, counters and the sounds line of the returned
 * screen. OneBlockRisesUnderTheBall reshapes the intro's bottom spawner so that a single block of
 * one kind comes up under the ball.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each platform kind's behaviour, colours, sounds, particles and the ball light.</summary>
public class KindTests
{
	/// <summary>Balance intro with the bottom spawner set to send one block of the kind up under the ball.</summary>
	static void OneBlockRisesUnderTheBall(Game _game, System.Action<PlatformSpawnScript> _kind)
	{
		_game.Launch(0, 0);
		LevelControllerScript level = Game.Find<LevelControllerScript>();
		PlatformSpawnScript spawner = level.platformBottomSpawner.GetComponent<PlatformSpawnScript>();
		// Spawning only at the origin with a 100 s period gives one block straight below the ball
		// within each test's few seconds, and the fixed 2 by 0.5 size and doubled speed fix when
		// it arrives.
		spawner.spawnAtOriginOnly = true;
		spawner.spawnPeriod = 100f;
		spawner.movementSpeedModifier = 2f;
		spawner.minWidth = spawner.maxWidth = 2f;
		spawner.minHeight = spawner.maxHeight = 0.5f;
		_kind(spawner);
		level.platformBottomSpawner.active = true;
	}

	[Fact]
	public void NullificationBlockKillsTheBall()
	{
		using (Game game = new Game("--debug-menu"))
		{
			OneBlockRisesUnderTheBall(game, spawner =>
			{
				spawner.isSpawningNullificationBlocks = true;
				spawner.spawnNullificationBlockProbability = 1f;
			});
			// With probability 1 every block is a nullification block, and within 4 s it reaches
			// the ball, which shows as crashCymbal and one counted death.
			Assert.Contains("crashCymbal", game.Do("wait 4"));
			Assert.Equal(1, GameStateScript.totalDeaths);
		}
	}

	[Fact]
	public void ImpulseBlockThrowsTheBallWithAForceScaledByGravity()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// The gravity setting is read when the level is built, so it is set before launch.
			GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.High;
			OneBlockRisesUnderTheBall(game, spawner =>
			{
				spawner.isSpawningImpulseBlocks = true;
				spawner.spawnImpulseBlockProbability = 1f;
			});
			game.Do("wait 0.1");
			// Only the repel child of the spawned impulse platform is checked, and under High
			// gravity its force is 600.
			Assert.Equal(600f, UnityEngine.Object.FindObjectsOfType(typeof(RepelScript)).Cast<RepelScript>().Single(repel => repel.transform.parent.name == "ImpulsePlatform(Clone)").repulsiveForce);
			Rigidbody ball = Game.Tagged("Ball").rigidbody;
			float highest = 0f;
			// Samples the ball's vertical speed every 0.1 s for 4 s and keeps the peak, so the
			// throw is caught whenever it comes; more than 10 units/s upward counts as thrown.
			for (int i = 0; i < 40; i++)
			{
				game.Do("wait 0.1");
				highest = System.Math.Max(highest, ball.velocity.y);
			}
			Assert.True(highest > 10f);
		}
	}

	[Fact]
	public void RepellingWallPushesTheBallAway()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Campaign 4 at launcher pattern 3 has the repelling wall, and at x = -7.5 the ball is
			// near the left wall and within 0.1 s is moving right at about 4 units/s.
			game.Launch(4, 3);
			game.Do("wait 2.5");
			Transform ball = Game.Tagged("Ball").transform;
			ball.position = new Vector3(-7.5f, 0f, 0.5f);
			game.Do("wait 0.1");
			Assert.Equal(4f, ball.rigidbody.velocity.x, 1);
		}
	}

	[Fact]
	public void GravityBlocksPullOrPushTheBallInPulses()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Campaign 3 at launcher pattern 4 has gravity blocks, and the ball is put at two
			// spots where one acts on it.
			game.Launch(3, 4);
			game.Do("wait 2.2");
			Transform ball = Game.Tagged("Ball").transform;
			ball.position = new Vector3(-5f, 7.4f, 0.5f);
			// Two frames later the ball has gained between 2.5 and 3 units/s downward.
			game.Do("wait 0.04");
			float pull = ball.rigidbody.velocity.y;
			Assert.InRange(pull, -3f, -2.5f);
			game.Do("wait 0.3");
			// Exact equality 0.3 s later shows that nothing changed the velocity in between, so
			// the pull came as one pulse.
			Assert.Equal(new Vector3(0f, pull, 0f), ball.rigidbody.velocity);
			// Stopping the ball first makes the second reading the push alone, 2.5 to 3 units/s
			// along +x.
			ball.rigidbody.velocity = Vector3.zero;
			ball.position = new Vector3(-2.5f, -5f, 0.5f);
			game.Do("wait 0.3");
			Assert.InRange(ball.rigidbody.velocity.x, 2.5f, 3f);
		}
	}

	[Fact]
	public void WormholeSendsTheBallToItsPartnerThenBothEndsCoolDown()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(4, 3);
			game.Do("wait 2.2");
			Transform ball = Game.Tagged("Ball").transform;
			// Dropped on one wormhole end, the ball is at the partner's position (5, 0, 0) within
			// two frames, with softTone and one explosion at each end.
			ball.position = new Vector3(-5f, 5f, 0.5f);
			string screen = game.Do("wait 0.04");
			Assert.Equal(new Vector3(5f, 0f, 0f), ball.position);
			Assert.Contains("softTone", screen);
			Assert.Equal(2, UnityEngine.Object.FindObjectsOfType(typeof(DeactivateParticleSystemScript)).Count(explosion => explosion.name == "TeleportExplosion(Clone)"));
			TeleportScript[] ends = UnityEngine.Object.FindObjectsOfType(typeof(TeleportScript)).Cast<TeleportScript>().Where(end => end.isActive).ToArray();
			Assert.Equal(2, ends.Length);
			Assert.All(ends, end => Assert.Equal(Color.yellow.ToString(), end.renderer.material.color.ToString()));
			// After 2.1 s both ends have switched off and gone from yellow back to cyan.
			game.Do("wait 2.1");
			Assert.All(ends, end => Assert.False(end.isActive));
			Assert.All(ends, end => Assert.Equal(Color.cyan.ToString(), end.renderer.material.color.ToString()));
		}
	}

	[Fact]
	public void WallShakesWhenHitHardAndSlidesBack()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			game.Do("wait 3.5");
			Transform wall = Game.Find<LevelControllerScript>().platformWallBottom.transform;
			Transform ball = Game.Tagged("Ball").transform;
			ball.position = new Vector3(0f, -6f, 0.5f);
			// Placed 6 units below centre and moving down at 30 units/s, the ball covers 1.8 units
			// in 0.06 s and hits the bottom wall, which is knocked below -8.4 and within a second
			// is back at exactly -8.25.
			ball.rigidbody.velocity = new Vector3(0f, -30f, 0f);
			game.Do("wait 0.06");
			Assert.True(wall.position.y < -8.4f);
			game.Do("wait 1");
			Assert.Equal(new Vector3(0f, -8.25f, 0f), wall.position);
		}
	}

	[Fact]
	public void PlatformsFlashTheirHitColourBlendBackAndWallsTurnRedBetweenPatterns()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 1);
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			Renderer wall = level.platformWallBottom.renderer;
			game.Do("wait 2.5");
			Transform ball = Game.Tagged("Ball").transform;
			// Set just above the bottom wall, the ball stays on it, and while touched the wall
			// shows its 0.8 grey hit colour.
			ball.position = new Vector3(-7f, -7.45f, 0.5f);
			game.Do("wait 1");
			Assert.Equal(new Color(0.8f, 0.8f, 0.8f, 1f).ToString(), wall.material.color.ToString());
			ball.position = new Vector3(-7f, 3f, 0.5f);
			game.Do("wait 0.5");
			// Half a second after the ball leaves, red is part way between the hit colour and the
			// resting 0.25.
			Assert.InRange(wall.material.color.r, 0.3f, 0.9f);
			game.Do("wait 0.6");
			Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.5f).ToString(), wall.material.color.ToString());
			// Running the timer out starts the between-pattern phase, when the wall turns red at
			// the same 0.5 alpha.
			level.levelTimeRemaining = 0.01f;
			game.Do("wait 1.1");
			Assert.Equal(new Color(0.25f, 0f, 0f, 0.5f).ToString(), wall.material.color.ToString());
		}
	}

	[Fact]
	public void NotesComeFromTheNamedBankAndFollowTheCampaignsChords()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 2);
			SoundBankScript soundBank = Game.Find<SoundBankScript>();
			HashSet<string> before = new HashSet<string>(), after = new HashSet<string>();
			// Thirty rounds 0.6 s apart span 18 s: rounds 0 to 15, up to 9.6 s, must draw from A,
			// C and E, and the rest from C, E and G.
			for (int i = 0; i < 30; i++)
			{
				game.Do("wait 0.6");
				Engine.soundsPlayed.Clear();
				soundBank.PlayNote(2);
				soundBank.PlayNote(2);
				Assert.Equal(2, Engine.soundsPlayed.Count);
				// Two calls in the same frame must give the same note from bank 2, while bank 4
				// adds no sound.
				Assert.Equal(Engine.soundsPlayed[0], Engine.soundsPlayed[1]);
				(i < 16 ? before : after).Add(Engine.soundsPlayed[0]);
				soundBank.PlayNote(4);
				Assert.Equal(2, Engine.soundsPlayed.Count);
			}
			Assert.Subset(new HashSet<string> { "Bass2A", "Bass2C", "Bass2E" }, before);
			Assert.Subset(new HashSet<string> { "Bass2C", "Bass2E", "Bass2G" }, after);
			// A note outside the shared C and E must turn up, so the sets prove the chord really
			// changed.
			Assert.True(before.Contains("Bass2A") || after.Contains("Bass2G"));
		}
	}

	[Fact]
	public void CampaignParticlesFollowThePatternTimeAndTheIntensitySettings()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// Particle intensities are statics read when the level loads, so they are set before
			// Launch.
			GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low;
			GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Off;
			game.Launch(1, 2);
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			ParticleSystem particles = level.perpetuityParticleObject.particleSystem;
			Assert.True(level.perpetuityParticleObject.active);
			Assert.Equal(1f, particles.startSize);
			Assert.Equal(15f, particles.emissionRate);
			level.levelTimeRemaining = 4.5f;
			game.Do("wait 0.02");
			// One frame after setting 4.5 s left, the start size is 1 plus 0.9 of 1.75 (2.575) and
			// emission has fallen from 15 to about 6, so both follow the time remaining.
			Assert.Equal(1f + 0.9f * 1.75f, particles.startSize, 2);
			Assert.Equal(6f, particles.emissionRate, 1);
			// Low ball particles give the charge system 2.5 per second, and misc Off spawns no
			// particle objects that clean themselves up.
			Assert.Equal(2.5f, Game.Tagged("BallChargeParticleSystem").particleSystem.emissionRate);
			Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(DeactivateParticleSystemScript)));

			// Background Off takes effect at the next launch, reached through Escape and Exit, and
			// then the perpetuity particles are inactive with zero emission.
			GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Off;
			game.Do("key Escape", "click Exit");
			game.Launch(1, 2);
			level = Game.Find<LevelControllerScript>();
			Assert.False(level.perpetuityParticleObject.active);
			Assert.Equal(0f, level.perpetuityParticleObject.particleSystem.emissionRate);
		}
	}

	[Fact]
	public void BallLightSettingOffKeepsTheLightOffAtSpawn()
	{
		using (Game game = new Game("--debug-menu"))
		{
			GameStateScript.isBallLightOn = false;
			game.Launch(0, 0);
			// The ball spawns at about 2.5 s with reverseCrashCymbal, and its light must still be
			// off after that spawn.
			Assert.Contains("reverseCrashCymbal", game.Do("wait 2.5"));
			Assert.False(Game.Tagged("Ball").light.enabled);
		}
	}
}
