using UnityEngine;

/// <summary>
/// The level's target and outcome: how many people to kill, and whether the level was completed.
/// </summary>
public class GameManager : MonoBehaviour {
	public static int TargetRef;
	public static bool LevelCompleted;
}
