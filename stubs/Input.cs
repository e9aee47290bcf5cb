// Stand-in for the game engine's services (no registry serves the engine): time, touches and
// keys that the host sets each frame, device settings, level loading, saved prefs and waits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public struct iPhoneTouch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static IList<Vector2> touches = new Vector2[0];

		static IList<string> keys = new string[0];

		internal static void Set(IList<Vector2> fingers, IList<string> keysDown)
		{
			touches = fingers;
			keys = keysDown;
		}

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => new Touch { position = touches[index] };

		/// <summary>True in the frame the key went down.</summary>
		public static bool GetKeyDown(string name) => keys.Contains(name);
	}

	public static class iPhoneInput
	{
		public static int touchCount => Input.touchCount;

		public static iPhoneTouch GetTouch(int index) => new iPhoneTouch { position = Input.GetTouch(index).position };
	}

	public static class iPhoneSettings
	{
		public static bool verticalOrientation = true;

		public static bool screenCanDarken = true;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name) => loadedLevelName = name;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>
	/// Whole numbers kept by key in a text file (one "key=value" line each), so a save outlives
	/// the program, as a device's storage would keep it.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";

		static Dictionary<string, int> values;

		public static string filePath
		{
			get => file;
			set
			{
				file = value;
				values = null;
			}
		}

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		/// <summary>0 when missing.</summary>
		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
	}
}
