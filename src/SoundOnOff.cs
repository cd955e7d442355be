/*
 * Toggles game audio with a clickable GUI texture, storing the choice as "On" or "Off" under the
 * "Sound" PlayerPrefs key and muting through AudioListener.volume.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {
	
	public Texture onTexture;
	public Texture OffTexture;

	void Start ()
	{
		FirstTimeSoundOn();
		CheckSound();
	}
	
	void Update () {		
		if(transform.guiTexture.GetScreenRect().Contains( Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0))
			{
				SwitchSound();				
			}
		}		
	}
	
	void FirstTimeSoundOn()
	{
		// A missing key reads as 0, so the first run defaults sound to on and marks the check as
		// done.
		if(PlayerPrefs.GetInt("OneTimeSoundCheck") ==0 )
		{
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");			
			PlayerPrefs.SetInt("OneTimeSoundCheck",1);
			AudioListener.volume = 1;
		}
	}
	
	void CheckSound()
	{
		// Any stored value other than "On", including none, counts as off.
		if(PlayerPrefs.GetString("Sound") != "On" )
		{	
			AudioListener.volume = 0;		
			transform.guiTexture.guiTexture.texture = OffTexture;
		}
		else
		{
			AudioListener.volume = 1;
			transform.guiTexture.guiTexture.texture = onTexture;
		}
			
	}
	void SwitchSound()
	{
		if(PlayerPrefs.GetString("Sound") != "On")
		{
			transform.guiTexture.guiTexture.texture = onTexture;
			Debug.Log("On");
			PlayerPrefs.SetString("Sound","On");
			AudioListener.volume = 1;
		}
		else
		{
			AudioListener.volume = 0;
			transform.guiTexture.guiTexture.texture = OffTexture;
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log("Off");
		}
	}
}
