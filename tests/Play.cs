using UnityEngine;

/// <summary>Shortcuts for the tests: a launch that has reached the menu or the game, and lookups by name.</summary>
static class Play
{
	public static void Menu()
	{
		Host.Boot(1);
		Host.Wait(6);
	}

	public static void Game()
	{
		Host.Boot(1);
		Engine.Load("Game");
		Engine.Frame();
	}

	/// <summary>The active object of that name, else any.</summary>
	public static GameObject Find(string name)
	{
		GameObject found = null;
		foreach (GameObject g in Engine.Objects())
			if (g.name == name && (found == null || g.activeInHierarchy && !found.activeInHierarchy)) found = g;
		return found;
	}

	public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	public static bool Logged(string text) { return Debug.lines.Exists(line => line.Contains(text)); }

	/// <summary>Presses on one thing and releases on another.</summary>
	public static void PressRelease(string pressOn, string releaseOn)
	{
		Vector2 down = Host.Point(pressOn), up = Host.Point(releaseOn);
		Engine.Pointer(down.x, down.y, true);
		Engine.Frame();
		Engine.Pointer(up.x, up.y, false);
		Engine.Frame();
	}
}
