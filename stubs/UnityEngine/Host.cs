// Stand-in for the Unity engine's services (UnityEngine): time, input, screen, application,
// stored prefs, resources, logging and the immediate-mode GUI (which draws nothing: there is no
// renderer). The example sets input and screen for each frame. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time times timeScale, set by Engine.Step.</summary>
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow, UpArrow, DownArrow, Space }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The state of this frame's input, as the host set it.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>A key or the mouse held; a finger on the on-screen stick is a touch held, which counts too.</summary>
		public static bool anyKey
		{
			get
			{
				foreach (float v in CrossPlatformInput.stick.Values)
					if (v != 0)
						return true;
				return keysHeld.Count > 0 || mouseDown;
			}
		}
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void Clear()
		{
			mouseDown = mouseUp = false;
			keysHeld.Clear();
			keysDown.Clear();
			touches.Clear();
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool isEditor { get { return false; } }

		/// <summary>Loads the scene at the end of this frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[open] " + url);
		}
	}

	/// <summary>Stored values, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> entries = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return entries.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			entries[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return entries.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			entries[key] = value;
		}

		public static bool HasKey(string key)
		{
			return entries.ContainsKey(key);
		}
	}

	/// <summary>Assets by path, as the host registered them.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Registers an asset; a GameObject becomes a prefab, out of the scene.</summary>
		public static void Add(string path, Object asset)
		{
			asset.name = path;
			assets[path] = asset;
			if (asset is GameObject)
				Engine.objects.Remove((GameObject)asset);
		}

		public static Object Load(string path)
		{
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Immediate-mode GUI calls: there is no renderer, so nothing is drawn; the matrix is kept.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}
	}
}
