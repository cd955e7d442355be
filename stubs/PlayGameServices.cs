// Stand-in for the Google Play game services plug-in (sign-in and achievements) that GSConfig
// uses: sign-in always succeeds on this machine, and an unlocked achievement is printed.
// Own code, written from its callers.
using System;
using UnityEngine;

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;

	internal static void SignedIn(string player)
	{
		if (authenticationSucceededEvent != null)
			authenticationSucceededEvent(player);
	}
}

public static class PlayGameServices
{
	public static void authenticate()
	{
		Debug.Log("[sign-in] signed in");
		GPGManager.SignedIn("player");
	}

	public static void unlockAchievement(string achievementId)
	{
		Debug.Log("[achievement] " + achievementId);
	}
}
