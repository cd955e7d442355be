using UnityEngine;

/// <summary>
/// The level timer's flags: LevelFailed once the crocodile dies, timerfalse while the tutorial
/// holds the timer.
/// </summary>
public class TimeManager : MonoBehaviour {
	public static bool LevelFailed;
	public static bool timerfalse;
}
