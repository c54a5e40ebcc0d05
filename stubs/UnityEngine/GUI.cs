// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; each call is recorded for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle { public string name; }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>What OnGUI drew this frame: kind, content and the rect on the screen (top-left origin).</summary>
		public static readonly List<(string kind, string content, Rect rect)> drawn = new List<(string, string, Rect)>();

		static Rect OnScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(("label", text, OnScreen(position)));
		public static void DrawTexture(Rect position, Texture image) => drawn.Add(("texture", image?.name, OnScreen(position)));

		/// <summary>True in the frame the pointer is released inside the button.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var r = OnScreen(position);
			drawn.Add(("button", style?.name, r));
			var p = Input.mousePosition;
			return Input.GetButtonUp("Fire1") && r.Contains(new Vector2(p.x, Screen.height - p.y));
		}
	}
}
