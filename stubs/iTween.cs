// Stand-in for the iTween tweening library: MoveTo, FadeTo and Stop, run each frame on scaled
// time by a component on the tweened object. Own code, written from the scripts' calls.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	bool fade;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			h[pairs[i]] = pairs[i + 1];
		return h;
	}

	/// <summary>Moves the object's x and/or y to the values given; replaces a running move.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	/// <summary>Fades the alpha of the object's GUITexture; replaces a running fade.</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween)
				Destroy(c);
	}

	static void Launch(GameObject target, Hashtable args, bool fade)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween && ((iTween)c).fade == fade)
				Destroy(c);
		iTween t = target.AddComponent<iTween>();
		t.fade = fade;
		t.args = args;
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = transform.position;
			if (fade)
				fromAlpha = guiTexture.color.a;
		}
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		float e = t >= 1 ? 1 : Ease(args.ContainsKey("easetype") ? args["easetype"].ToString().Trim() : "easeOutExpo", t);
		if (fade)
		{
			Color c = guiTexture.color;
			c.a = fromAlpha + (Number("alpha", 0) - fromAlpha) * e;
			guiTexture.color = c;
		}
		else
		{
			Vector3 p = from;
			p.x = from.x + (Number("x", from.x) - from.x) * e;
			p.y = from.y + (Number("y", from.y) - from.y) * e;
			transform.position = p;
		}
		if (t < 1)
			return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
	}

	/// <summary>Simple curves from 0 at t 0 to 1 at t 1; an unknown name runs linear.</summary>
	static float Ease(string name, float t)
	{
		switch (name)
		{
			case "easeOutExpo":
				return 1 - (float)Math.Pow(2, -10 * t);
			case "easeInElastic":
				return -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.1) * 5 * Math.PI));
			case "spring":
				return 1 - (float)(Math.Cos(t * 2.5 * Math.PI) * Math.Pow(1 - t, 2));
			default:
				return t;
		}
	}
}
