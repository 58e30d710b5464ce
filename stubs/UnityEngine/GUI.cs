// Stand-in for the Unity engine: immediate-mode GUI and the math types that the scripts use.
// Nothing is rendered: buttons and toggles test the frame's click, boxes and labels are written.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3();

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>Only the identity rotation is used, so it carries no values.</summary>
	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	/// <summary>A translation and a scale; rotation is left out as the scripts pass identity.</summary>
	public struct Matrix4x4
	{
		public Vector3 translation, scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();

		public GUIStyle GetStyle(string styleName) => new GUIStyle();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin;
		/// <summary>The click of this frame in screen pixels from the top left, set by the host.</summary>
		public static Vector3? click;

		static bool Clicked(Rect r)
		{
			if (click is not Vector3 c)
				return false;
			float x = (c.x - matrix.translation.x) / matrix.scale.x, y = (c.y - matrix.translation.y) / matrix.scale.y;
			return x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}

		public static bool Button(Rect position, string text) => Clicked(position);
		public static bool Button(Rect position, string text, GUIStyle style) => Clicked(position);
		public static bool Toggle(Rect position, bool value, string text) => Clicked(position) != value;

		public static void Box(Rect position, string text) => Console.WriteLine("GUI.Box drawn with skin " + skin?.name);
	}

	public class GUILayoutOption
	{
	}

	/// <summary>No layout is computed; labels with text are written.</summary>
	public static class GUILayout
	{
		public static void Space(float pixels) { }
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }

		public static void Label(string text, params GUILayoutOption[] options)
		{
			if (text != "")
				Console.WriteLine("GUILayout.Label " + text);
		}
	}
}
