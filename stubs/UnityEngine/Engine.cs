// Stand-in for the Unity engine's player loop: the part of the host that owns the scene, steps
// the frames, calls the scripts' messages and loads scenes. The example drives it; not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float left;
			public float repeat;
		}

		/// <summary>The objects of the loaded scene, and those kept by DontDestroyOnLoad, in creation order.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Set by the host: builds the named scene and answers false when it has no such scene.</summary>
		public static Func<string, bool> sceneBuilder;
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string levelToLoad;
		static List<Component> waking;

		/// <summary>One frame of dt seconds: Start, Update, invokes, LateUpdate, OnGUI, then a requested load.</summary>
		public static void Step(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.smoothDeltaTime = Time.deltaTime;
			foreach (Behaviour b in Live())
			{
				if (!b.started && Running(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			Call("Update");
			foreach (Invocation i in invokes.ToArray())
			{
				i.left -= Time.deltaTime;
				if (!i.target)
					invokes.Remove(i);
				else if (i.left <= 0)
				{
					if (i.repeat < 0)
						invokes.Remove(i);
					else
						i.left += i.repeat;
					Send(i.target, i.method);
				}
			}
			Call("LateUpdate");
			Call("OnGUI");
			if (levelToLoad != null)
				Load(levelToLoad);
		}

		/// <summary>
		/// Unloads every object not kept, then builds the named scene. As with a scene file, Awake and
		/// OnEnable run once the whole scene is built, so they see the fields the builder set.
		/// </summary>
		public static void Load(string level)
		{
			levelToLoad = null;
			foreach (GameObject g in objects.ToArray())
				if (!g.kept)
					Destroy(g);
			Application.loadedLevelName = level;
			Debug.Log("[scene] " + level);
			waking = new List<Component>();
			bool built = sceneBuilder != null && sceneBuilder(level);
			List<Component> woken = waking;
			waking = null;
			foreach (Component c in woken)
				Wake(c);
			if (!built)
				Debug.Log("[scene] " + level + " has no scene here: it loads empty");
		}

		/// <summary>A fresh run: no objects, no stored prefs, default time, input and stand-ins.</summary>
		internal static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
				Destroy(g);
			invokes.Clear();
			levelToLoad = null;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			Input.Clear();
			PlayerPrefs.entries.Clear();
			Resources.assets.Clear();
			AudioListener.volume = 1;
			CrossPlatformInput.stick.Clear();
			GoogleIAB.owned.Clear();
		}

		internal static void Added(Component c)
		{
			if (waking != null)
				waking.Add(c);
			else
				Wake(c);
		}

		static void Wake(Component c)
		{
			Send(c, "Awake");
			Behaviour b = c as Behaviour;
			if (b != null && Running(b))
				Send(b, "OnEnable");
		}

		internal static void Destroy(GameObject g)
		{
			if (g.destroyed)
				return;
			foreach (Component c in g.components.ToArray())
				Destroy(c);
			g.destroyed = true;
			objects.Remove(g);
		}

		internal static void Destroy(Component c)
		{
			if (c.destroyed)
				return;
			Behaviour b = c as Behaviour;
			if (b != null && Running(b))
				Send(b, "OnDisable");
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static bool Running(Behaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<Behaviour> Live()
		{
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components)
					if (c is Behaviour)
						live.Add((Behaviour)c);
			return live;
		}

		static void Call(string message)
		{
			foreach (Behaviour b in Live())
				if (b.started && Running(b))
					Send(b, message);
		}

		/// <summary>Calls the named method, public or private, where the component's class has it.</summary>
		internal static void Send(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
