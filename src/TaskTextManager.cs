/*
 * Shows the goal for the level in levelnoForTask, which must be set before this object's Start
 * runs, with the text sized to the screen width.
 */
using UnityEngine;

public class TaskTextManager : MonoBehaviour {

	/// <summary>
	/// Read only once, in Start, so later changes do not update the text shown.
	/// </summary>
	public static int levelnoForTask; 
	
	void Start ()
	{
		// Integer division, so a 1280-pixel-wide screen gives a font size of 42.
		transform.guiText.fontSize = Screen.width/30;
		transform.guiText.text = string.Empty;
		ShowTask(levelnoForTask);
	}
	
	void Update () {
	
	}

	void ShowTask(int levelno)
	{
		// Levels 1 to 10 each show a ring count and a time limit; level 11 and any other number
		// leave the text empty.
		switch (levelno)
		{
			case 1:
				transform.guiText.text = "Task : \n Collect 4 RINGS . \n Time Limit : 1 Min 40";
				break;
			case 2:
				transform.guiText.text = "Task : \n Collect 4 RINGS . \n Time Limit : 1 Min 40";
				break;
				
			case 3:
				transform.guiText.text = "Task : \n Collect 5 RINGS . \n Time Limit : 2 Min";
				break;
				
			case 4:
				transform.guiText.text = "Task : \n Collect 5 RINGS . \n Time Limit : 2 Min 10 Sec";
				break;
				
			case 5:
				transform.guiText.text = "Task : \n Collect 7 RINGS \n Time Limit : 3 Min";
				break;
				
			case 6:
				transform.guiText.text = "Task : \n Collect 7 RINGS . \n Time Limit : 3 Min";
				break;
			case 7:
				transform.guiText.text = "Task : \n Collect 8 RINGS . \n Time Limit : 3 Min";
				break;			
			case 8:
				transform.guiText.text = "Task : \n Collect 7 RINGS . \n Time Limit : 3 Min";
				break;
			case 9:
				transform.guiText.text = "Task : \n Collect 9 RINGS . \n Time Limit : 3 Min";
				break;
			case 10:
				transform.guiText.text = "Task : \n Collect 9 RINGS . \n Time Limit : 2 Min";
				break;
			
			case 11:
				transform.guiText.text = string.Empty;
				break;
		}
	}
	
}
