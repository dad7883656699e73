/*
 * Drives a level through the debug launcher and checks the player's controls by sending text
 * commands to the host and reading back the camera, ball, timers, menu and particles. Each test
 * builds its own Game, so GameStateScript's statics and the PlayerPrefs file start fresh, and
 * every Do also asserts that no engine errors were logged. Turn angles are read off the camera,
 * and screen points use the 768 by 1024 pixel screen whose centre is (384, 512).
 */
using UnityEngine;
using Xunit;

/// <summary>In a level: turning the view, the pause menu, slow motion and the pointer scripts.</summary>
public class ControlTests
{
	/// <summary>
	/// Rounds to whole degrees the angle of the camera's right vector in the XY plane, measured
	/// from +X, so an unturned camera reads 0 and counterclockwise turns are positive.
	/// </summary>
	static float Turn(Transform _camera)
	{
		Vector3 right = _camera.rotation * Vector3.right;
		return Mathf.RoundToInt(System.MathF.Atan2(right.y, right.x) * 180f / System.MathF.PI);
	}

	[Fact]
	public void ArrowKeysTurnTheViewAndTheBallFallsTowardItsNewBottom()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			Transform camera = Game.Tagged("MainCamera").transform;
			// A frame is 0.02 s, so 0.5 s is 25 frames; reading 135 means the arrow turns the view
			// at 270 degrees per second, and 0.3 s the other way takes off 81, leaving 54.
			game.Do("hold RightArrow 0.5");
			Assert.Equal(135, Turn(camera));
			game.Do("hold LeftArrow 0.3");
			Assert.Equal(54, Turn(camera));
			// After 3 s of falling, the ball's velocity must lie along the camera's own down
			// vector to within a degree, so gravity follows the view.
			game.Do("wait 3");
			Vector3 velocity = Game.Tagged("Ball").rigidbody.velocity;
			Assert.Equal(0f, Vector3.Angle(camera.rotation * Vector3.down, velocity), 1);
		}
	}

	[Fact]
	public void DraggingRoundTheCentreTurnsTheViewByTheAngleSweptButNotByAJump()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			Transform camera = Game.Tagged("MainCamera").transform;
			// The drag goes from 200 px right of the centre to 200 px above it over 1 s, a quarter
			// turn around (384, 512), and the view turns by that -90 degrees.
			game.Do("drag 584 512 384 712 1");
			Assert.Equal(-90, Turn(camera));
			// The same sweep made in a single 0.02 s frame counts as a jump and leaves the view
			// where it was.
			game.Do("drag 584 512 384 712 0.02");
			Assert.Equal(-90, Turn(camera));
		}
	}

	[Fact]
	public void TapInputTurnsByTheHalfHeldAndShowsBothTapArrows()
	{
		using (Game game = new Game("--debug-menu"))
		{
			// The input mode is a static that the level reads at launch, so it is set before
			// Launch.
			GameStateScript.inputMode = CameraRotateScript.InputMode.Tap;
			game.Launch(0, 0);
			game.Do("wait 0.5");
			Assert.True(Game.Tagged("TapCWArrow").renderer.enabled);
			Assert.True(Game.Tagged("TapCCWArrow").renderer.enabled);
			Assert.False(Game.Tagged("DragCWArrow").renderer.enabled);
			Transform camera = Game.Tagged("MainCamera").transform;
			// With tap input, holding right of the 384 px centre line turns like RightArrow and
			// left of it like LeftArrow, giving the same 135 and 54 as the arrow keys.
			game.Do("hold mouse 600 512 0.5");
			Assert.Equal(135, Turn(camera));
			game.Do("hold mouse 100 512 0.3");
			Assert.Equal(54, Turn(camera));
		}
	}

	[Fact]
	public void EscapePausesTimeAndTheMenuFlipsInputResumesAndExits()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 1);
			game.Do("wait 3.5");
			LevelControllerScript level = Game.Find<LevelControllerScript>();
			Transform ball = Game.Tagged("Ball").transform;
			PlatformSpawnScript spawner = level.platformBottomSpawner.GetComponent<PlatformSpawnScript>();
			string screen = game.Do("key Escape");
			Assert.Contains("button 1: Resume\n  button 2: Input - drag\n  button 3: Exit\n", screen);
			Vector3 ballAt = ball.position;
			float remaining = level.levelTimeRemaining, spawnTimer = spawner.spawnTimer;
			// A second of waiting while paused must leave the ball, the pattern timer and the
			// spawner's timer exactly as they were.
			game.Do("wait 1");
			Assert.Equal(ballAt, ball.position);
			Assert.Equal(remaining, level.levelTimeRemaining);
			Assert.Equal(spawnTimer, spawner.spawnTimer);
			Assert.False(Game.Find<CameraRotateScript>().enabled);
			Assert.False(level.GetComponent<BackToMenuInputScript>().globalLightObject.light.enabled);
			Assert.False(level.balanceMusic.isPlaying);
			// Button 2 flips drag to tap and plays softTone, and the new mode is in
			// GameStateScript at once.
			screen = game.Do("click 2");
			Assert.Contains("button 2: Input - tap", screen);
			Assert.Contains("sounds: softTone", screen);
			Assert.Equal(CameraRotateScript.InputMode.Tap, GameStateScript.inputMode);
			Assert.Contains("softTone", game.Do("click Resume"));
			Assert.True(level.balanceMusic.isPlaying);
			game.Do("wait 0.2");
			Assert.NotEqual(ballAt, ball.position);
			// Escape toggles the menu: this press shows Exit, the next hides it, and the third
			// brings it back for the click.
			Assert.Contains("button 3: Exit", game.Do("key Escape"));
			Assert.DoesNotContain("Exit", game.Do("key Escape"));
			game.Do("key Escape");
			screen = game.Do("click Exit");
			Assert.Contains("scene 0", screen);
			Assert.Contains("softTone", screen);
			// Leaving through Exit loads scene 0 and must put timeScale back to 1, undoing the
			// pause.
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void RightButtonTogglesSlowMotion()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			// Each press toggles timeScale between 0.1 and 1, and Time.deltaTime follows it, so a
			// slowed frame counts 0.02 × 0.1 = 0.002 s.
			game.Do("key Mouse1");
			Assert.Equal(0.1f, Time.timeScale);
			game.Do("key Mouse1");
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void PressingAPlatformAndMovingThePointerMovesItOneUnitPerHundredPixels()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 1);
			game.Do("wait 6");
			Transform piece = null;
			// Takes the Platform rigidbody standing highest after 6 s.
			foreach (Rigidbody body in UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)))
			{
				if (body.tag == "Platform" && (piece == null || body.transform.position.y > piece.position.y))
					piece = body.transform;
			}
			float x = piece.localPosition.x;
			// Maps world units to pixels at 25.6 px per unit around the centre, so world (0, 0) is
			// pixel (384, 512).
			Vector3 at = new Vector3(piece.position.x * 25.6f + 384f, piece.position.y * 25.6f + 512f, 0f);
			// Presses on the piece and drags 100 px right over 0.5 s, and the piece moves one
			// unit, not the 100 / 25.6 ≈ 3.9 units the pointer crosses in world space.
			game.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {2} {1} 0.5", at.x, at.y, at.x + 100f));
			Assert.Equal(x + 1f, piece.localPosition.x, 3);
		}
	}

	[Fact]
	public void TouchEmitterFollowsThePointerInThePlayPlaneAndEmitsWhileHeld()
	{
		using (Game game = new Game("--debug-menu"))
		{
			game.Launch(0, 0);
			ParticleSystem emitter = Game.Find<ScreenTouchPositionScript>().particleSystem;
			// Pixel (192, 256) is 192 px left of and 256 px below the centre, and dividing each by
			// 25.6 gives world (-7.5, -10, 0).
			Input.mousePosition = new Vector3(192f, 256f, 0f);
			Input.SetMouseButton(0, true);
			game.Do("wait 0.1");
			Assert.True(emitter.enableEmission);
			Assert.Equal(new Vector3(-7.5f, -10f, 0f), emitter.transform.position);
			// Both pointer coordinates are a quarter of the screen size, and the colour is a
			// quarter of the way from blue to red.
			Assert.Equal(Color.Lerp(Color.blue, Color.red, 0.25f).ToString(), emitter.startColor.ToString());
			Input.SetMouseButton(0, false);
			game.Do("wait 0.1");
			Assert.False(emitter.enableEmission);
		}
	}
}
