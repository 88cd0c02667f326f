// Stand-in for the Unity engine (not Unity itself): time, input, the application and the screen, as the
// host (Host.cs) sets them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
		public int fingerId { get; set; }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static List<string> down = new List<string>();
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetButtonDown(string button) { return down.Contains(button); }
	}

	public static class Application
	{
		internal static string level_to_load;
		public static string loadedLevelName { get; internal set; }
		static string data_path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
		// The folder exists, as Unity makes it.
		public static string persistentDataPath { get { System.IO.Directory.CreateDirectory(data_path); return data_path; } internal set { data_path = value; } }
		public static void LoadLevel(string name) { level_to_load = name; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480, where Unity reports the actual screen or window size.
		/// </summary>
		public static int width { get; } = 800;
		public static int height { get; } = 480;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.log.Add(message == null ? "Null" : message.ToString()); }
	}

	public static class Resources
	{
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		/// <summary>
		/// Ignores type and finds only prefabs stored by Host.RegisterPrefab, else null; Unity
		/// loads from the project's Resources folders.
		/// </summary>
		public static Object Load(string path, Type type) { GameObject prefab; prefabs.TryGetValue(path, out prefab); return prefab; }
	}
}
