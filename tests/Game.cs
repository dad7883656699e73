using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the host for a test: its own PlayerPrefs file, and GameStateScript as a fresh process
/// has it. Restart keeps the file, as a second run of the host would.
/// </summary>
public sealed class Game : IDisposable
{
	public Program host;
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	readonly string[] flags;

	public Game(params string[] _flags)
	{
		flags = _flags;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Restart();
	}

	/// <summary>GameStateScript's static fields as the process started with them.</summary>
	static readonly FieldInfo[] fields = typeof(GameStateScript).GetFields(BindingFlags.Static | BindingFlags.Public);
	static readonly object[] initialValues = fields.Select(field => field.GetValue(null)).ToArray();

	public void Restart()
	{
		for (int i = 0; i < fields.Length; i++)
			fields[i].SetValue(null, initialValues[i]);
		host = new Program(flags.Contains("--debug-menu"), flags.Contains("--trial"));
	}

	/// <summary>Runs the commands and returns the screen after the last.</summary>
	public string Do(params string[] _commands)
	{
		string screen = string.Empty;
		foreach (string command in _commands)
			screen = host.Execute(command);
		Assert.Empty(Engine.errors);
		return screen;
	}

	/// <summary>Starts a level from the debug launcher (needs --debug-menu): campaign 0 is Balance.</summary>
	public string Launch(int _campaign, int _pattern)
	{
		for (int i = 0; i < _pattern; i++)
			Do("click " + (7 + 2 * _campaign));
		return Do("click " + (1 + _campaign));
	}

	/// <summary>Clicks the minus or plus of the settings row whose name label is given.</summary>
	public string ClickInRow(string _row, string _style)
	{
		Rect row = Engine.drawn.First(item => item.text == _row).rect;
		int number = Engine.drawn.Where(item => item.isButton).ToList().FindIndex(item => item.style == _style && item.rect.y == row.y) + 1;
		Assert.True(number > 0, _style + " is not drawn in " + _row);
		return Do("click " + number);
	}

	/// <summary>The value a settings row shows, or null when the row is not drawn.</summary>
	public static string Value(string _row)
	{
		GUI.Item name = Engine.drawn.FirstOrDefault(item => item.text == _row);
		return name == null ? null : Engine.drawn.First(item => !item.isButton && item != name && item.rect.y == name.rect.y).text;
	}

	public static bool IsDrawn(string _row, string _style)
	{
		Rect row = Engine.drawn.First(item => item.text == _row).rect;
		return Engine.drawn.Any(item => item.isButton && item.style == _style && item.rect.y == row.y);
	}

	public static T Find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).First();
	}

	public static GameObject Tagged(string _tag) { return GameObject.FindGameObjectWithTag(_tag); }

	public void Dispose()
	{
		File.Delete(prefsFile);
	}
}
