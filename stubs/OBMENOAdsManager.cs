// Stand-in for the ads manager plug-in: there is no ad network here, so it prints what it would
// show, and no exit prompt is ever up. Own code, written from its callers.
using System;
using UnityEngine;

public class OBMENOAdsManager : MonoBehaviour
{
	static OBMENOAdsManager instance;

	/// <summary>The manager kept across scenes; made on first use when no scene placed one.</summary>
	public static OBMENOAdsManager Instance
	{
		get
		{
			if (!instance)
				instance = new GameObject("OBMENOAdsManager").AddComponent<OBMENOAdsManager>();
			return instance;
		}
	}

	public bool IsExitShowing { get { return false; } }

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>state is one of the game's GameState values.</summary>
	public void ShowAd(Enum state)
	{
		Debug.Log("[ads] " + state + " ad");
	}

	public void ShowMoreGames()
	{
		Debug.Log("[ads] more games");
	}
}
