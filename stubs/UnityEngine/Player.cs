// Stand-in for Unity: what the player gives the scripts (Time, Input, Screen, Application, PlayerPrefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>One frame is one fixed step of this many seconds.</summary>
		internal const float step = 0.02f;

		public static float timeScale = 1f;
		public static float deltaTime { get { return step * timeScale; } }
		/// <summary>Scaled seconds since the host started.</summary>
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow, Mouse0, Mouse1 }

	/// <summary>The host sets what is held; a press or release shows for the one frame after it.</summary>
	public static class Input
	{
		static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool[] buttonsHeld = new bool[3];
		static bool[] buttonsDown = new bool[3];
		static bool[] buttonsUp = new bool[3];

		/// <summary>Pixels, origin bottom-left.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode _key) { return keysHeld.Contains(_key); }
		public static bool GetKeyDown(KeyCode _key) { return keysDown.Contains(_key); }
		public static bool GetMouseButton(int _button) { return buttonsHeld[_button]; }
		public static bool GetMouseButtonDown(int _button) { return buttonsDown[_button]; }
		public static bool GetMouseButtonUp(int _button) { return buttonsUp[_button]; }

		/// <summary>Mouse0 and Mouse1 are the left and right mouse buttons.</summary>
		public static void SetKey(KeyCode _key, bool _isHeld)
		{
			if (_key == KeyCode.Mouse0 || _key == KeyCode.Mouse1)
				SetMouseButton(_key - KeyCode.Mouse0, _isHeld);
			else if (_isHeld && keysHeld.Add(_key))
				keysDown.Add(_key);
			else if (!_isHeld)
				keysHeld.Remove(_key);
		}

		public static void SetMouseButton(int _button, bool _isHeld)
		{
			if (buttonsHeld[_button] == _isHeld)
				return;
			buttonsHeld[_button] = _isHeld;
			if (_isHeld)
				buttonsDown[_button] = true;
			else
				buttonsUp[_button] = true;
		}

		internal static void EndFrame()
		{
			keysDown.Clear();
			buttonsDown = new bool[3];
			buttonsUp = new bool[3];
		}

		internal static void Clear()
		{
			EndFrame();
			keysHeld.Clear();
			buttonsHeld = new bool[3];
			mousePosition = Vector3.zero;
		}
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		static ScreenOrientation requested = ScreenOrientation.Portrait;

		public static int width { get { return 768; } }
		public static int height { get { return 1024; } }

		/// <summary>While AutoRotation is set, this reads as the way the device is held.</summary>
		public static ScreenOrientation orientation
		{
			get
			{
				if (requested != ScreenOrientation.AutoRotation)
					return requested;
				return height >= width ? ScreenOrientation.Portrait : ScreenOrientation.LandscapeLeft;
			}
			set { requested = value; }
		}
	}

	public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads after the current frame.</summary>
		public static void LoadLevel(int _index) { Engine.pendingLevel = _index; }

		public static void Quit() { Engine.quitRequested = true; }
	}

	/// <summary>
	/// Kept in memory, read from and written to the plain key-value file that PLAYERPREFS_FILE names
	/// (playerprefs.txt in the working directory by default).
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, object> store
		{
			get
			{
				if (values != null)
					return values;
				values = new Dictionary<string, object>();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] parts = line.Split(' ');
						if (parts.Length != 3)
							continue;
						if (parts[0] == "int")
							values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
						else
							values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
					}
				}
				return values;
			}
		}

		internal static void Unload() { values = null; }

		public static bool HasKey(string _key) { return store.ContainsKey(_key); }

		public static int GetInt(string _key)
		{
			object value;
			return store.TryGetValue(_key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string _key)
		{
			object value;
			return store.TryGetValue(_key, out value) && value is float ? (float)value : 0f;
		}

		public static void SetInt(string _key, int _value) { store[_key] = _value; }
		public static void SetFloat(string _key, float _value) { store[_key] = _value; }
		public static void DeleteAll() { store.Clear(); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in store)
			{
				if (pair.Value is int)
					lines.Add("int " + pair.Key + " " + ((int)pair.Value).ToString(CultureInfo.InvariantCulture));
				else
					lines.Add("float " + pair.Key + " " + ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}
	}
}
