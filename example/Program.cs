// The start: a console program that does the engine's part for the game's scripts. It loads the
// Splash scene, as the built game does, then reads commands from standard input, one a line, and
// prints what the game prints.
using System;
using System.Globalization;
using UnityEngine;

public class Runner
{
	/// <summary>The fixed frame time: 50 frames a second.</summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// The scene hook has to be set before the first load, or Engine.Load finds no builder and
	/// every scene loads empty. The Bullet prefab made in AddAssets leaves the scene list, so later
	/// loads do not unload it.
	/// </summary>
	public Runner()
	{
		Engine.sceneBuilder = Scenes.Build;
		Scenes.AddAssets();
	}

	public static void Main()
	{
		Runner runner = new Runner();
		runner.Do("load Splash");
		string line;
		// Reads until standard input ends. Script exceptions surface here because Engine.Send
		// rethrows them. A failing command prints its message and the loop goes on.
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				runner.Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>Runs one command: load, wait, tap, touch, key, axis, hit, stay, pref or show.</summary>
	public void Do(string line)
	{
		// Splits at the first space only, so the argument keeps its inner spaces: "pref Name Big
		// Croc" gives the word "pref" and the argument "Name Big Croc".
		string[] w = line.Trim().Split(new[] { ' ' }, 2);
		string arg = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0])
		{
			case "":
			// Matches only a lone "#" followed by a space or nothing; "#note" falls to the default
			// case.
			case "#":
				break;
			case "load":
				Engine.Load(arg);
				break;
			case "wait":
				Wait(Number(arg));
				break;
			case "tap":
				// The button is down for exactly one frame and up for the next, because each flag
				// is cleared after its frame.
				Input.mousePosition = Centre(arg);
				Input.mouseDown = true;
				Frame();
				Input.mouseDown = false;
				Input.mouseUp = true;
				Frame();
				Input.mouseUp = false;
				break;
			case "touch":
				Input.touches.Add(new Touch { phase = TouchPhase.Began, position = Centre(arg) });
				Frame();
				Input.touches.Clear();
				break;
			case "key":
				string[] k = arg.Split(' ');
				// The key name is parsed case-insensitively, so "key space" works. The key counts
				// as pressed only in the first frame but stays held for the whole wait.
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), k[0], true);
				Input.keysHeld.Add(key);
				Input.keysDown.Add(key);
				Frame();
				Input.keysDown.Clear();
				// The first frame is already spent, so "key UpArrow 1" runs 1 + 49 frames, one
				// second in all. With no duration, Wait(0) runs no more frames.
				Wait(k.Length > 1 ? Number(k[1]) - FrameTime : 0);
				Input.keysHeld.Remove(key);
				break;
			case "axis":
				string[] a = arg.Split(' ');
				// Runs no frame. The value stays until set again, and 0 hands the axis back to the
				// arrow keys.
				CrossPlatformInput.SetAxis(a[0], Number(a[1]));
				break;
			case "hit":
			case "stay":
				GameObject other = new GameObject(arg);
				other.tag = arg;
				other.AddComponent<Rigidbody>();
				GameObject.FindWithTag("Player").SendMessage(w[0] == "hit" ? "OnCollisionEnter" : "OnCollisionStay", new Collision(other));
				Frame();
				break;
			case "pref":
				string[] p = arg.Split(new[] { ' ' }, 2);
				int i;
				// A value that parses as an integer is stored as int, because GetInt reads 0 from
				// a string entry. "pref Level 3" stores the int 3.
				if (int.TryParse(p[1], out i))
					PlayerPrefs.SetInt(p[0], i);
				else
					PlayerPrefs.SetString(p[0], p[1]);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static float Number(string s)
	{
		// Uses the invariant culture, so "0.5" parses the same on any system locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Frame()
	{
		Engine.Step(FrameTime);
	}

	static void Wait(float seconds)
	{
		// Rounds to the nearest whole frame count: 1 s gives 50 frames, and zero or negative times
		// run none.
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
			Frame();
	}

	/// <summary>The centre of the named object's GUITexture on screen.</summary>
	static Vector2 Centre(string name)
	{
		GUITexture t = Scenes.Named(name).guiTexture;
		Rect r = t.GetScreenRect();
		// Built from viewport position times screen size plus the inset. "Play" at (1.2, 0.035)
		// with a zero inset gives (1536, 28), right of the 1280-pixel-wide screen.
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject g in Engine.objects)
		{
			if (g.guiText)
				Console.WriteLine("  text " + g.name + ": \"" + g.guiText.text.Replace("\n", "\\n") + "\"");
			GUITexture t = g.guiTexture;
			if (!t && !g.guiText)
				Console.WriteLine("  object " + g.name + " at " + g.transform.position + " turned " + g.transform.eulerAngles.y.ToString("0.#"));
			if (!t)
				continue;
			Rect r = t.GetScreenRect();
			// The rect needs a positive size and must overlap the 1280 by 800 screen. A texture
			// whose scripts never sized its inset reports hidden.
			bool onScreen = r.width > 0 && r.height > 0 && r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0;
			bool shown = onScreen && g.activeInHierarchy && t.enabled && t.color.a > 0;
			Console.WriteLine("  texture " + g.name + " " + r + (shown ? " shown" : " hidden") + (t.texture ? " " + t.texture.name : ""));
		}
		// Prefs print in key order, since the entries are a sorted dictionary.
		foreach (var e in PlayerPrefs.entries)
			Console.WriteLine("  pref " + e.Key + " = " + e.Value);
	}
}
