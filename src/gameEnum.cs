/*
 * Holds the PlayerPrefs key strings shared by other scripts. The Truck fields store their data
 * under keys named "bike…data", so saved values live under those names.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	public static string Score = "Score";
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Truck2UnLocked = "bike1data";
	public static string Truck3UnLocked = "bike2data";
	public static string Truck4UnLocked = "bike3data";
	public static string Truck5UnLocked = "bike4data";
	public static string Truck6UnLocked = "bike5data";
	public static string NoAds = "NoAds";

	void Start () {
	
	}
	

}
