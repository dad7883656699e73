// Console stand-in for the Unity player: the two scenes, built as Unity's inspector would set them. Art is blank.
using System.Reflection;
using UnityEngine;

/// <summary>Scene 0 is the main menu, scene 1 the level.</summary>
public static class Scenes
{
	static bool isDisplayingDebugMenu;

	public static void Register(bool _isDisplayingDebugMenu)
	{
		isDisplayingDebugMenu = _isDisplayingDebugMenu;
		Engine.scenes[0] = MainMenu;
		Engine.scenes[1] = Level;
	}

	static GameObject Make(string _name, string _tag, Transform _parent, Vector3 _localPosition, Vector3 _localScale)
	{
		GameObject made = new GameObject(_name);
		made.tag = _tag;
		made.transform.parent = _parent;
		made.transform.localPosition = _localPosition;
		made.transform.localScale = _localScale;
		return made;
	}

	static GameObject Make(string _name, string _tag, Transform _parent)
	{
		return Make(_name, _tag, _parent, Vector3.zero, Vector3.one);
	}

	/// <summary>
	/// Fills the script's empty GUIStyle, Texture2D and AudioSource fields: a style named after its
	/// field, a blank texture, and an AudioSource on a child object named after its field.
	/// </summary>
	static void Inspect(MonoBehaviour _script)
	{
		foreach (FieldInfo field in _script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(_script) != null)
				continue;
			if (field.FieldType == typeof(GUIStyle))
			{
				GUIStyle style = new GUIStyle();
				style.name = field.Name.Replace("GuiStyle", string.Empty).Replace("Button", string.Empty);
				field.SetValue(_script, style);
			}
			else if (field.FieldType == typeof(Texture2D))
			{
				Texture2D texture = new Texture2D(1, 1);
				texture.name = field.Name;
				field.SetValue(_script, texture);
			}
			else if (field.FieldType == typeof(AudioSource))
			{
				field.SetValue(_script, Make(field.Name, "Untagged", _script.transform).AddComponent<AudioSource>());
			}
		}
	}

	static GameObject MainCamera()
	{
		GameObject camera = Make("Main Camera", "MainCamera", null, new Vector3(0f, 0f, -28f), Vector3.one);
		camera.AddComponent<Camera>();
		return camera;
	}

	static void MainMenu()
	{
		MainCamera();
		GameObject menu = Make("MainMenu", "Untagged", null);
		MainMenuScript mainMenuScript = menu.AddComponent<MainMenuScript>();
		menu.AddComponent<SignatureTextScript>();
		Inspect(mainMenuScript);
		mainMenuScript.isDisplayingDebugMenu = isDisplayingDebugMenu;
		mainMenuScript.ballObject = Make("TitleBall", "Untagged", null, new Vector3(0f, 8f, 0f), Vector3.one);
		mainMenuScript.ballObject.AddComponent<Renderer>();
		mainMenuScript.titleBarPlatforms = Make("titleBarPlatforms", "Untagged", null, new Vector3(0f, 6f, 0f), Vector3.one);
		for (int i = -1; i <= 1; i++)
		{
			GameObject platform = Make("TitlePlatform", "Untagged", mainMenuScript.titleBarPlatforms.transform, new Vector3(i * 4f, 0f, 0f), new Vector3(3f, 0.5f, 1f));
			platform.AddComponent<Renderer>();
			platform.AddComponent<RotationScript>().rotationalModifier = 30f * i;
			platform.AddComponent<RandomOrientationScript>();
		}
	}

	static void Level()
	{
	}
}
