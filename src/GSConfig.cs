/*
 * When LoadXML.ForMobile is set, Start subscribes to the authentication success event, requests
 * sign-in and records success in the static isSignG flag, and OnDisable removes the handler.
 * checkAchievments is static and can be called without an instance; it reads the saved "Level" and
 * unlocks each achievement whose threshold is met.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	// leaderboards
	public static string LB_1 = "LEADERBOARD_ID_1";

	// achievements
	public static string ACH_1 = "ACHIEVEMENT_ID_1";
	public static string ACH_2 = "ACHIEVEMENT_ID_2";
	public static string ACH_3 = "ACHIEVEMENT_ID_3";
	public static string ACH_4 = "ACHIEVEMENT_ID_4";
	public static string ACH_5 = "ACHIEVEMENT_ID_5";
	public static bool isSignG=false;
	void Start () {
		if (LoadXML.ForMobile) {
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
			PlayGameServices.authenticate();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnDisable () {
		if (LoadXML.ForMobile) {
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}
	void authenticationSucceededEvent(string param)
	{
		isSignG = true;
	}
	/// <summary>
	/// The thresholds add up: a saved Level of 6 unlocks ACH_1, ACH_2 and ACH_3 on every call,
	/// while a missing key reads as 0 and unlocks nothing.
	/// </summary>
	public static void checkAchievments(){
		if (LoadXML.ForMobile) {
			if(PlayerPrefs.GetInt("Level")>=2)
			{
				PlayGameServices.unlockAchievement(ACH_1);
			}
			if(PlayerPrefs.GetInt("Level")>=4)
			{
				PlayGameServices.unlockAchievement(ACH_2);
			}
			if(PlayerPrefs.GetInt("Level")>=6)
			{
				PlayGameServices.unlockAchievement(ACH_3);
			}
			if(PlayerPrefs.GetInt("Level")>=10)
			{
				PlayGameServices.unlockAchievement(ACH_4);
			}
			if(PlayerPrefs.GetInt("Level")>=15)
			{
				PlayGameServices.unlockAchievement(ACH_5);
			}
		}
	}
}
