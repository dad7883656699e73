// Stand-in for Unity: the built-in components the scripts use (Renderer, Light, ParticleSystem, Camera, TextMesh, AudioSource).
using System;

namespace UnityEngine
{
	public sealed class Material
	{
		public Color color = Color.white;
		public int renderQueue = 2000;

		public bool HasProperty(string _propertyName) { return _propertyName == "_Color"; }
	}

	/// <summary>Draws nothing; each renderer has its own material.</summary>
	public class Renderer : Component
	{
		bool isEnabled = true;
		Material ownMaterial = new Material();

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Material material { get { return ownMaterial; } }

		internal override void Copied()
		{
			Material copy = new Material();
			copy.color = ownMaterial.color;
			copy.renderQueue = ownMaterial.renderQueue;
			ownMaterial = copy;
		}
	}

	public sealed class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
	}

	/// <summary>Emits nothing visible; it keeps the settings the game gives it.</summary>
	public sealed class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public float emissionRate = 10f;
		public Color startColor = Color.white;
		public float startSize = 1f;
		public float startSpeed = 5f;
		public float duration = 1f;

		/// <summary>True until duration seconds after its object became active.</summary>
		public bool IsAlive() { return Time.time - gameObject.activatedAt < duration; }
	}

	/// <summary>An orthographic view of the play plane: one unit is 1/40 of the screen height.</summary>
	public sealed class Camera : Behaviour
	{
		static float pixelsPerUnit { get { return Screen.height / 40f; } }

		public static Camera main
		{
			get
			{
				GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
				return mainCamera == null ? null : mainCamera.camera;
			}
		}

		/// <summary>Pixels (origin bottom-left) and a distance along the view to a world point.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 _position)
		{
			Vector3 local = new Vector3((_position.x - Screen.width / 2f) / pixelsPerUnit, (_position.y - Screen.height / 2f) / pixelsPerUnit, _position.z);
			return transform.position + transform.rotation * local;
		}

		public Ray ScreenPointToRay(Vector3 _position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(_position.x, _position.y, 0f)), transform.rotation * Vector3.forward);
		}

	}

	public sealed class TextMesh : Component
	{
		public string text = string.Empty;
		public float characterSize = 1f;
	}

	/// <summary>No sound device: each Play is recorded with the object's name.</summary>
	public sealed class AudioSource : Behaviour
	{
		public float volume = 1f;
		bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play()
		{
			playing = true;
			Engine.soundsPlayed.Add(name);
		}

		public void Pause() { playing = false; }

		public void Stop() { playing = false; }
	}
}
