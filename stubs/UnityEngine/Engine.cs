// Stand-in for the Unity engine (Unity is not rebuilt): GUI, screen, time, input, system, saved settings and levels, set and read by the host in example/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		public static Vector2 click = new Vector2(-1, -1);
		public static List<string> drawn = new List<string>();

		/// <summary>
		/// This ignores the style, which Unity draws with, and returns true whenever the stored
		/// click point lies inside the rect.
		/// </summary>
		public static bool Button(Rect r, string text, GUIStyle style = null)
		{
			Draw("button", r, text);
			return click.x >= r.x && click.x < r.x + r.width && click.y >= r.y && click.y < r.y + r.height;
		}

		public static void Label(Rect r, string text, GUIStyle style)
		{
			Draw("label", r, text);
		}

		static void Draw(string kind, Rect r, string text)
		{
			drawn.Add(string.Format("{0} \"{1}\" at ({2:F0}, {3:F0}, {4:F0}, {5:F0})", kind, text, r.x, r.y, r.width, r.height));
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed here, unlike Unity, where it is the real screen's size.
		/// </summary>
		public static int width = 850;
		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static string key = "";
		public static List<Vector2> touches = new List<Vector2>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return new Touch { position = touches[index] };
		}

		public static bool GetKey(string name)
		{
			return key == name;
		}
	}

	public static class SystemInfo
	{
		public static string operatingSystem = Environment.OSVersion.VersionString;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static string levelToLoad;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}
}
