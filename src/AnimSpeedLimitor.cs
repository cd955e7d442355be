using UnityEngine;

/// <summary>
/// Sits on each crocodile of the selection screen; the screen disables it once a crocodile is
/// chosen.
/// </summary>
public class AnimSpeedLimitor : MonoBehaviour {
}
