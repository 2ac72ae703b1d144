// Stand-in for Unity 4's immediate-mode GUI, not the engine's: it records what is drawn in
// Engine.drawn and answers a button when this frame's click point lies in it.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color color = new Color { r = 1, g = 1, b = 1, a = 1 }, contentColor = color;
		public static int depth;
		internal static readonly Stack<Vector2> groups = new Stack<Vector2>();

		// The scroll position is clamped to the content; what is inside moves by it.
		public static Vector2 BeginScrollView (Rect position, Vector2 scroll, Rect view) {
			scroll.x = Mathf.Clamp(scroll.x, 0, Math.Max(0, view.width - position.width));
			scroll.y = Mathf.Clamp(scroll.y, 0, Math.Max(0, view.height - position.height));
			BeginGroup(new Rect(position.x - scroll.x, position.y - scroll.y, 0, 0));
			return scroll;
		}
		public static void EndScrollView () { EndGroup(); }
		public static void BeginGroup (Rect position) {
			Vector2 o = Offset();
			groups.Push(new Vector2(o.x + position.x, o.y + position.y));
		}
		public static void EndGroup () { groups.Pop(); }
		static Vector2 Offset () { return groups.Count > 0 ? groups.Peek() : Vector2.zero; }

		static Rect Draw (string what, Rect r) {
			Vector2 o = Offset();
			r = new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
			Engine.drawn.Add(what + " at " + r + " alpha " + color.a.ToString("0.##"));
			return r;
		}
		public static void Label (Rect position, string text) { Draw("label " + text, position); }
		public static bool Button (Rect position, string text) {
			Rect r = Draw("button " + text, position);
			return Engine.click.HasValue && r.Contains(Engine.click.Value);
		}
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0) {
			Draw("texture " + image.name, position);
		}
	}

	public static class GUILayout {
		public static void BeginVertical () {}
		public static void EndVertical () {}
	}

	public class GUISkin { public GUIStyle label = new GUIStyle(); }
	public class GUIStyle { public Font font; public int fontSize; }
	public enum ScaleMode { StretchToFill, ScaleToFit }
}
