// Stand-in for the Unity 4 engine's static services: time, input, levels, saved settings, logging and chance.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public enum KeyCode { A, D, F, R }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// A tap at a screen point is, as on a phone, both a touch that begins and mouse button 0.
	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? tap;

		public static Vector3 mousePosition { get { return tap ?? new Vector2(); } }
		public static int touchCount { get { return tap == null ? 0 : 1; } }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && tap != null; }

		public static Touch GetTouch(int index)
		{
			return new Touch { phase = TouchPhase.Began, position = tap.Value };
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			LoadLevel(Engine.scenes.FindIndex(s => s.Key == name));
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		// There is no browser or store here, so the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
