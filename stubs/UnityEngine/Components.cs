// Stand-in for the Unity engine's built-in components and assets (UnityEngine): GUI elements,
// animation, audio and rigidbodies, with no renderer, sound device or physics engine behind them.
// Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	/// <summary>An image's size: there is no renderer to draw it.</summary>
	public class Texture2D : Texture
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>Takes a PNG's size from its header; there is no renderer to keep its pixels for.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
				return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Viewport position times the screen, plus the inset; enabled, alpha and active state aside.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public sealed class Camera : Behaviour
	{
	}

	/// <summary>A field type only: the scripts move the crocodile by its transform.</summary>
	public sealed class CharacterController : Component
	{
	}

	/// <summary>Where the editor lists a script: no editor here.</summary>
	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool isKinematic;

		/// <summary>There is no physics engine here: a push changes nothing.</summary>
		public void AddForce(Vector3 force)
		{
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public sealed class AudioClip : Object
	{
		public float length = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Plays nothing (there is no sound device) but keeps time, and prints each clip it plays.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		float played = -1;

		public bool isPlaying { get { return played >= 0; } }

		public void Play()
		{
			played = 0;
			Debug.Log("[sound] " + (clip ? clip.name : "none"));
		}

		public void Stop()
		{
			played = -1;
		}

		void Update()
		{
			if (played < 0)
				return;
			played += Time.deltaTime;
			if (!loop && (!clip || played >= clip.length))
				played = -1;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("[sound] " + (clip ? clip.name : "none"));
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public sealed class AnimationClip : Object
	{
		public float length = 1;
	}

	public sealed class AnimationState
	{
		public float speed = 1;
		public float time;
		public float length;
		internal bool playing;

		public float normalizedTime { get { return time / length; } }
	}

	/// <summary>Named states that keep time: a state unknown so far gets a blank one-second clip.</summary>
	public sealed class Animation : Behaviour
	{
		public WrapMode wrapMode;
		readonly List<string> order = new List<string>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					AddClip(new AnimationClip(), name);
				return states[name];
			}
		}

		public void AddClip(AnimationClip clip, string name)
		{
			states[name] = new AnimationState { length = clip.length };
			order.Add(name);
		}

		/// <summary>Plays the first state used.</summary>
		public bool Play()
		{
			return order.Count > 0 && Play(order[0]);
		}

		/// <summary>Stops the others; a state already playing keeps its time.</summary>
		public bool Play(string name)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in states.Values)
				if (o != s)
					o.playing = false;
			if (!s.playing)
				s.time = 0;
			s.playing = true;
			return true;
		}

		/// <summary>No blending here: the same as Play.</summary>
		public void CrossFade(string name, float fadeLength)
		{
			Play(name);
		}

		public bool IsPlaying(string name)
		{
			return states.ContainsKey(name) && states[name].playing;
		}

		void Update()
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing)
					continue;
				s.time += Time.deltaTime * s.speed;
				if (wrapMode == WrapMode.Loop)
					s.time = (s.time % s.length + s.length) % s.length;
				else if (s.time >= s.length || s.time < 0)
				{
					s.playing = false;
					s.time = 0;
				}
			}
		}
	}
}
