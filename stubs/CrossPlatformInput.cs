// Stand-in for the cross-platform input helper of the mobile build (the on-screen stick): the
// stick's value where the host set one, else the arrow keys. Own code, written from its callers.
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
	internal static readonly Dictionary<string, float> stick = new Dictionary<string, float>();

	/// <summary>Sets the on-screen stick; 0 lets the stick rest.</summary>
	public static void SetAxis(string name, float value)
	{
		stick[name] = value;
	}

	public static float GetAxis(string name)
	{
		float v;
		if (stick.TryGetValue(name, out v) && v != 0)
			return v;
		if (name == "Vertical")
			return (Input.GetKey(KeyCode.UpArrow) ? 1 : 0) - (Input.GetKey(KeyCode.DownArrow) ? 1 : 0);
		if (name == "Horizontal")
			return (Input.GetKey(KeyCode.RightArrow) ? 1 : 0) - (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0);
		return 0;
	}
}
