// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours.
// Unity is the host that loads and runs the game's scripts; it is not on these machines, so this
// plays its part: what the scripts call, run for real by Engine's frame step. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static void Destroy(Object o)
		{
			GameObject g = o as GameObject;
			if (g != null)
				Engine.Destroy(g);
			else if (o is Component)
				Engine.Destroy((Component)o);
		}

		/// <summary>A copy of a GameObject with copies of its components, placed in the scene.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject g = (GameObject)original;
			GameObject copy = new GameObject(g.name + "(Clone)");
			copy.tag = g.tag;
			copy.transform.position = g.transform.position;
			copy.transform.rotation = g.transform.rotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components)
			{
				if (c is Transform)
					continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is Behaviour)
					((Behaviour)k).started = false;
				copy.components.Add(k);
				Engine.Added(k);
			}
			return copy;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool kept;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>Adds an engine component by its class name, such as "GUITexture".</summary>
		public Component AddComponent(string className)
		{
			Component c = (Component)Activator.CreateInstance(typeof(GameObject).Assembly.GetType("UnityEngine." + className));
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)c;
			return null;
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			foreach (Component c in components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null && b.enabled)
					Engine.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>Calls the named method on every behaviour of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				Engine.Send(c, methodName, value);
		}

		/// <summary>The first active object with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Engine.objects)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject.activeInHierarchy)
					Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the named method (private ones too) after time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, left = time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, left = time, repeat = repeatRate });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public enum Space { World }

	/// <summary>Position and rotation, relative to the parent where there is one (no scale is inherited).</summary>
	public sealed class Transform : Component
	{
		Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		/// <summary>Moves by translation in world space (the only space the scripts use).</summary>
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += translation;
		}

		/// <summary>Turns by euler angles about the object's own axes.</summary>
		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		/// <summary>Turns the forward axis towards the point, keeping the world up.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude < 1e-6f)
				return;
			double yaw = Math.Atan2(d.x, d.z), pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}
	}
}
