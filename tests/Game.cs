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

	public void Restart()
	{
		foreach (FieldInfo field in typeof(GameStateScript).GetFields(BindingFlags.Static | BindingFlags.Public))
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		typeof(GameStateScript).TypeInitializer.Invoke(null, null);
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
