// The host's side of the game: what Unity and the phone would do. It registers the scenes, runs
// frames and passes on the player's taps, holds, swipes and typing, and shows what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>A new launch: everything starts afresh, and the Loading scene opens the menu.</summary>
	public static void Boot(int seed)
	{
		Engine.Fresh();
		Scenes.Register();
		Engine.Seed(seed);
		Engine.Load("Loading");
	}

	public static void Wait(float seconds) { Engine.Run(seconds); }

	public static void Tap(float x, float y) { Hold(x, y, 0); }

	public static void Tap(string name) { Vector2 p = Point(name); Tap(p.x, p.y); }

	/// <summary>Presses at the point, holds it the given time (at least one frame), then releases.</summary>
	public static void Hold(float x, float y, float seconds)
	{
		Engine.Pointer(x, y, true);
		Engine.Frame();
		Engine.Run(seconds - Engine.Step);
		Engine.Pointer(x, y, false);
		Engine.Frame();
	}

	public static void Hold(string name, float seconds) { Vector2 p = Point(name); Hold(p.x, p.y, seconds); }

	/// <summary>Presses at the first point, moves to the second over ten frames, then releases there.</summary>
	public static void Swipe(float x1, float y1, float x2, float y2)
	{
		Engine.Pointer(x1, y1, true);
		Engine.Frame();
		for (int i = 1; i <= 10; i++)
		{
			Engine.Pointer(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, true);
			Engine.Frame();
		}
		Engine.Pointer(x2, y2, false);
		Engine.Frame();
	}

	/// <summary>Types into the on-screen keyboard, one key every two frames.</summary>
	public static void Type(string text)
	{
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.visible;
		if (keyboard == null || !keyboard.active) { Console.WriteLine("no keyboard is open"); return; }
		foreach (char key in text)
		{
			keyboard.text += key;
			Engine.Run(2 * Engine.Step);
		}
	}

	/// <summary>Finishes the on-screen keyboard.</summary>
	public static void Done()
	{
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.visible;
		if (keyboard == null || !keyboard.active) { Console.WriteLine("no keyboard is open"); return; }
		keyboard.done = true;
		keyboard.active = false;
		Engine.Run(2 * Engine.Step);
	}

	/// <summary>The middle of the named object's GUITexture on screen, else the screen point of its collider.</summary>
	public static Vector2 Point(string name)
	{
		foreach (GameObject g in Engine.Objects())
		{
			if (g.name != name || !g.activeInHierarchy) continue;
			if (g.guiTexture != null)
			{
				Rect r = g.guiTexture.GetScreenRect();
				Vector2 middle = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
				if (OnScreen(middle)) return middle;
			}
			else if (g.GetComponent<Collider>() != null && Camera.main != null && OnScreen(Screen(g.transform.position)))
				return Screen(g.transform.position);
		}
		throw new ArgumentException("nothing named " + name + " on screen");
	}

	static bool OnScreen(Vector2 p) { return p.x >= 0 && p.x < UnityEngine.Screen.width && p.y >= 0 && p.y < UnityEngine.Screen.height; }

	static Vector2 Screen(Vector3 world)
	{
		Camera camera = Camera.main;
		Vector3 c = camera.transform.position;
		return new Vector2(((world.x - c.x) / (2 * camera.orthographicSize * camera.aspect) + 0.5f) * UnityEngine.Screen.width,
			((world.y - c.y) / (2 * camera.orthographicSize) + 0.5f) * UnityEngine.Screen.height);
	}

	/// <summary>The scene, what is on screen, the sound volume and the saved preferences.</summary>
	public static string Look()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("scene " + Application.loadedLevelName + " at " + Time.time.ToString("0.00") + " s");
		foreach (GameObject g in Engine.Objects())
		{
			if (!g.activeInHierarchy) continue;
			GUITexture texture = g.guiTexture;
			if (texture != null)
			{
				Rect r = texture.GetScreenRect();
				if (r.width > 0 && r.height > 0 && r.x < UnityEngine.Screen.width && r.x + r.width > 0 && r.y < UnityEngine.Screen.height && r.y + r.height > 0 && texture.color.a > 0)
					text.AppendLine("  texture " + g.name + " (" + texture.texture.name + ") " + r + " alpha " + texture.color.a.ToString("0.00"));
			}
			if (g.GetComponent<GUIText>() != null) text.AppendLine("  text " + g.name + " \"" + g.GetComponent<GUIText>().text + "\" at " + g.transform.position);
			if (g.GetComponent<TextMesh>() != null) text.AppendLine("  text " + g.name + " \"" + g.GetComponent<TextMesh>().text + "\"");
			if (g.GetComponent<Collider>() != null && g.transform.localScale.x != 0 && Camera.main != null && g.transform.position.z > Camera.main.transform.position.z && OnScreen(Screen(g.transform.position)))
			{
				Vector2 p = Screen(g.transform.position);
				text.AppendLine("  3D " + g.name + " (" + g.tag + ") at " + p.x.ToString("0") + " " + p.y.ToString("0"));
			}
		}
		Skybox sky = Camera.main == null ? null : Camera.main.GetComponent<Skybox>();
		if (sky != null && sky.material != null) text.AppendLine("  skybox " + sky.material.name);
		text.AppendLine("  volume " + AudioListener.volume);
		foreach (KeyValuePair<Rect, string> label in GUI.labels) text.AppendLine("  label \"" + label.Value + "\" " + label.Key);
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved) text.AppendLine("  pref " + pref.Key + " = " + pref.Value);
		return text.ToString();
	}

	/// <summary>Carries out one command line of the start.</summary>
	public static void Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "tap":
					if (words.Length == 3) Tap(Number(words[1]), Number(words[2])); else Tap(words[1]);
					break;
				case "hold":
					if (words.Length == 4) Hold(Number(words[1]), Number(words[2]), Number(words[3])); else Hold(words[1], Number(words[2]));
					break;
				case "swipe": Swipe(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4])); break;
				case "wait": Wait(Number(words[1])); break;
				case "type": Type(line.Trim().Substring(5)); break;
				case "done": Done(); break;
				case "load": Application.LoadLevel(words[1]); Engine.Frame(); break;
				case "look": Console.Write(Look()); break;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine(e.Message);
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }
}
