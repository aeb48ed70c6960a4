// Stand-in for the game engine's immediate-mode GUI (UnityEngine): each call is recorded with its
// rectangle on the screen and its text, style name or texture name; a host's tap makes the first
// Button whose screen rectangle holds it return true. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		static Matrix4x4 scaling = Matrix4x4.identity;
		static Stack<Vector2> groups = new Stack<Vector2>();
		public static int depth;

		public static Matrix4x4 matrix
		{
			get => scaling;
			set
			{
				scaling = value;
				groups.Clear();
			}
		}

		static Rect Record(string kind, Rect r, string what)
		{
			var origin = groups.Aggregate(new Vector2(0, 0), (sum, g) => new Vector2(sum.x + g.x, sum.y + g.y));
			var from = scaling.MultiplyPoint(new Vector3(r.x + origin.x, r.y + origin.y, 0));
			var to = scaling.MultiplyPoint(new Vector3(r.x + origin.x + r.width, r.y + origin.y + r.height, 0));
			var screen = new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
			Engine.Drawn.Add((kind, screen, what));
			return screen;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var screen = Record("Button", position, text != "" ? text : style?.name);
			if (Engine.tap is Vector2 tap && screen.Contains(tap))
			{
				Engine.tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text);
		public static void DrawTexture(Rect position, Texture image) => Record("Texture", position, image?.name);
		public static void Box(Rect position, string text) => Record("Box", position, text);
		public static void BeginGroup(Rect position) => groups.Push(new Vector2(position.x, position.y));
		public static void EndGroup() => groups.Pop();
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle GetStyle(string styleName) => customStyles.FirstOrDefault(s => s.name == styleName);
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Object
	{
	}
}
