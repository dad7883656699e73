// Console stand-in for the Unity player: builds the scenes, runs frames and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Program
{
	/// <summary>True once the game has quit or the `quit` command was given.</summary>
	public bool hasEnded;

	/// <summary>Builds scene 0 and runs its first frame.</summary>
	public Program(bool _isDisplayingDebugMenu, bool _isTrial)
	{
		Engine.Reset();
		Scenes.Register(_isDisplayingDebugMenu);
		if (_isTrial)
			GameStateScript.buildType = GameStateScript.GameVersion.Trial;
		Engine.LoadLevel(0);
		RunFrames(1);
	}

	public static int Main(string[] _arguments)
	{
		Program program = new Program(_arguments.Contains("--debug-menu"), _arguments.Contains("--trial"));
		string line;
		while (!program.hasEnded && (line = Console.ReadLine()) != null)
			Console.Write(program.Execute(line));
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Carries out one command and tells what the screen shows after it.</summary>
	public string Execute(string _line)
	{
		string[] words = _line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return string.Empty;
		try
		{
			switch (words[0])
			{
			case "screen":
				break;
			case "click":
				Click(words[1]);
				break;
			case "key":
				Hold(words, 1, 0f);
				break;
			case "hold":
				Hold(words, 1, Number(words[words.Length - 1]));
				break;
			case "drag":
				Drag(new Vector3(Number(words[1]), Number(words[2]), 0f), new Vector3(Number(words[3]), Number(words[4]), 0f), Number(words[5]));
				break;
			case "wait":
				RunFrames(Frames(Number(words[1])));
				break;
			case "quit":
				hasEnded = true;
				return "bye\n";
			default:
				return "unknown command: " + words[0] + "\n";
			}
		}
		catch (Exception exception)
		{
			if (exception is IndexOutOfRangeException || exception is FormatException || exception is ArgumentException || exception is InvalidOperationException)
				return "cannot do that: " + _line + "\n";
			throw;
		}
		if (Engine.quitRequested)
		{
			hasEnded = true;
			return "the game quit\n";
		}
		return Screen();
	}

	static float Number(string _word) { return float.Parse(_word, CultureInfo.InvariantCulture); }

	static int Frames(float _seconds) { return Math.Max(1, (int)Math.Round(_seconds / 0.02f)); }

	void RunFrames(int _count)
	{
		for (int i = 0; i < _count && !Engine.quitRequested; i++)
			Engine.Step();
	}

	/// <summary>Releases the left button over the drawn button given by number or by text or style name.</summary>
	void Click(string _which)
	{
		List<GUI.Item> buttons = Engine.drawn.Where(item => item.isButton).ToList();
		int number;
		GUI.Item button = int.TryParse(_which, out number) ? buttons[number - 1] : buttons.First(item => item.text == _which || item.style == _which);
		Press(new Vector3(button.rect.x + button.rect.width / 2f, UnityEngine.Screen.height - (button.rect.y + button.rect.height / 2f), 0f));
		RunFrames(1);
		Input.SetMouseButton(0, false);
		RunFrames(2);
	}

	/// <summary>`NAME` is a KeyCode, or `mouse X Y` for the left button at that pixel (origin bottom-left).</summary>
	void Hold(string[] _words, int _at, float _seconds)
	{
		if (_words[_at] == "mouse")
		{
			Press(new Vector3(Number(_words[_at + 1]), Number(_words[_at + 2]), 0f));
			RunFrames(Frames(_seconds));
			Input.SetMouseButton(0, false);
		}
		else
		{
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), _words[_at]);
			Input.SetKey(key, true);
			RunFrames(Frames(_seconds));
			Input.SetKey(key, false);
		}
		RunFrames(1);
	}

	void Drag(Vector3 _from, Vector3 _to, float _seconds)
	{
		int frames = Frames(_seconds);
		Press(_from);
		RunFrames(2);
		for (int i = 1; i <= frames; i++)
		{
			Input.mousePosition = Vector3.Lerp(_from, _to, i / (float)frames);
			RunFrames(1);
		}
		Input.SetMouseButton(0, false);
		RunFrames(1);
	}

	/// <summary>The pointer rests a frame where it will press, as a real pointer arrives before it clicks.</summary>
	void Press(Vector3 _at)
	{
		Input.mousePosition = _at;
		RunFrames(1);
		Input.SetMouseButton(0, true);
	}

	/// <summary>What the screen shows now: buttons, labels, visible 3D texts, sounds since the last command, scene, ball.</summary>
	public string Screen()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("scene " + Application.loadedLevel);
		int number = 0;
		foreach (GUI.Item item in Engine.drawn)
		{
			string shown = (item.text.Length > 0 ? item.text : item.style).Replace("\n", " / ");
			if (item.isButton)
				text.AppendLine("  button " + (++number) + ": " + shown);
			else
				text.AppendLine("  label: " + shown);
		}
		foreach (TextMesh textMesh in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)))
		{
			if (textMesh.renderer.enabled)
				text.AppendLine("  3D text: " + textMesh.text);
		}
		text.AppendLine("  sounds: " + string.Join(", ", Engine.soundsPlayed));
		Engine.soundsPlayed.Clear();
		GameObject ball = GameObject.FindGameObjectWithTag("Ball");
		if (ball != null)
			text.AppendLine("  ball: " + ball.transform.position);
		return text.ToString();
	}
}
