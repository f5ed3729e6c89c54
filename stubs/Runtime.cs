// Stand-in for the Unity engine: time, input, saved prefs, scene loading, resources and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// —
	/// </summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyUp(KeyCode key) { return Host.sKeysUp.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 in this stub, while Unity reports the actual screen or window size.
		/// </summary>
		public const int width = 1024;
		public const int height = 768;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Host.LoadLevel(index, null); }
		public static void LoadLevel(string name) { Host.LoadLevel(-1, name); }
		/// <summary>
		/// Both only write a log line in this stub; Unity opens the URL in the system browser and
		/// closes the running player.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
	}

	// Kept for the run only.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> sValues = new Dictionary<string, object>();

		public static bool HasKey(string key) { return sValues.ContainsKey(key); }
		public static int GetInt(string key) { object v; return sValues.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return sValues.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static void SetInt(string key, int value) { sValues[key] = value; }
		public static void SetFloat(string key, float value) { sValues[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Host.Log.Add(message.ToString());
		}
	}

	public static class Resources
	{
		public static Object Load(string path) { return Host.LoadResource(path); }
	}

	public class WaitForSeconds
	{
		internal readonly float mSeconds;

		public WaitForSeconds(float seconds) { mSeconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
