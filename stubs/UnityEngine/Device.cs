// Stand-in for the Unity engine (UnityEngine): the phone's side — screen, platform, input, time,
// saved preferences, the log, sound, the on-screen keyboard and the Java side.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScreenOrientation { Portrait, PortraitUpsideDown, Landscape, LandscapeRight }

	public enum RuntimePlatform { Android, LinuxPlayer }

	public static class Screen
	{
		public static int width = 1280, height = 800;
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static int loadedLevel { get { return Engine.loaded; } }
		public static string loadedLevelName { get { return Engine.loaded < 0 ? "" : Engine.scenes[Engine.loaded].Key; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pending = Engine.scenes.FindIndex(s => s.Key == name); }
		public static void LoadLevel(int index) { Engine.pending = index; }

		public static float GetStreamProgressForLevel(string levelName) { return Engine.scenes.Exists(s => s.Key == levelName) ? 1 : 0; }
	}

	public static class Input
	{
		internal static bool held, wasHeld;
		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		/// <summary>
		/// Only button 0 exists in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time { get { return (float)now; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>Kept in memory; the host reads it.</summary>
		public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static bool HasKey(string key) { return saved.ContainsKey(key); }
		public static string GetString(string key) { return saved.ContainsKey(key) ? saved[key] as string ?? "" : ""; }
		public static int GetInt(string key) { return saved.ContainsKey(key) && saved[key] is int ? (int)saved[key] : 0; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void SetInt(string key, int value) { saved[key] = value; }
	}

	public static class Debug
	{
		/// <summary>Every line logged, for the host to read.</summary>
		public static List<string> lines = new List<string>();

		public static void Log(object message)
		{
			lines.Add("" + message);
			Console.WriteLine("" + message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// Play only sets the flag, with no sound; unlike Unity, isPlaying stays true until Stop
		/// even after a clip would end.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The host types into the keyboard last opened and finishes it.</summary>
	public class TouchScreenKeyboard
	{
		/// <summary>
		/// This holds the last keyboard opened; Unity's visible is a bool saying whether a keyboard
		/// shows.
		/// </summary>
		public static TouchScreenKeyboard visible;
		public string text;
		public bool active, done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			visible = new TouchScreenKeyboard { text = text, active = true };
			return visible;
		}
	}

	/// <summary>The phone's Java side: a call is only logged.</summary>
	public class AndroidJavaClass
	{
		string className;

		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
