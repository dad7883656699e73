// Stand-in for Unity: immediate-mode GUI that records what each OnGUI pass draws; no pixels.
namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>One label or button of an OnGUI pass: rect in GUI pixels, origin top-left.</summary>
		public sealed class Item
		{
			public bool isButton;
			public Rect rect;
			public string text;
			public string style;
		}

		static void Draw(bool _isButton, Rect _rect, string _text, GUIStyle _style)
		{
			Item item = new Item();
			item.isButton = _isButton;
			item.rect = _rect;
			item.text = _text;
			item.style = _style == null ? string.Empty : _style.name;
			Engine.drawn.Add(item);
		}

		public static void Label(Rect _rect, string _text) { Label(_rect, _text, null); }

		public static void Label(Rect _rect, string _text, GUIStyle _style) { Draw(false, _rect, _text, _style); }

		public static bool Button(Rect _rect, string _text) { return Button(_rect, _text, null); }

		/// <summary>True in the frame the left mouse button is released inside the rect.</summary>
		public static bool Button(Rect _rect, string _text, GUIStyle _style)
		{
			Draw(true, _rect, _text, _style);
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && _rect.Contains(new Vector3(mouse.x, Screen.height - mouse.y, 0f));
		}
	}

	public enum TextAnchor { MiddleLeft, MiddleCenter }

	public sealed class GUIStyleState
	{
		public Texture2D background;
	}

	public sealed class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public TextAnchor alignment = TextAnchor.MiddleCenter;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
	}

	/// <summary>A blank placeholder for the art.</summary>
	public sealed class Texture2D : Object
	{
		public Texture2D(int _width, int _height) { }
	}

	/// <summary>Editor drawing; a built player draws nothing.</summary>
	public static class Gizmos
	{
		public static void DrawLine(Vector3 _from, Vector3 _to) { }
	}
}
