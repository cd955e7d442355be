/*
 * Fills a progress bar toward completion and loads the level named in Loading.LevelToGo when it
 * does. Update advances the progress value, OnGUI draws it and computes the percentage, and Update
 * checks that percentage.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour {

	public GUITexture LoadingBG;
	
	public static string levelName = "";
	float progress = 0;
	float endProgress;
	
	public GUIStyle fontStyle;
	public Texture[] LoadingBar;
	
	public static int levelnumber;
	
	int proStatus = 0;
	
	static Vector3 Vec3; 
	
	void Start () {
		
		proStatus = 0;
		endProgress = 1;
		LoadingBG.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		fontStyle.fontSize = 24;
		fontStyle.normal.textColor = Color.white;
		fontStyle.fontStyle = FontStyle.Bold;
	}
	
	void ChangeScene()
	{
		Application.LoadLevel(Loading.LevelToGo);
	}
	void Update()
	{
		// Each frame closes about 0.8*deltaTime of the remaining gap, so progress approaches 1
		// without quite reaching it.
		progress = Mathf.Lerp(progress,endProgress,Time.deltaTime*0.8f);
		
		// proStatus is written in OnGUI, so the scene loads on the Update after the label first
		// reads 100, which takes progress of at least 0.995.
		if(proStatus> 99)
		{
			ChangeScene();
		}
		
	}
	
	void OnGUI()
	{
		if(LoadingBar[0]==null) return;
		
		setGUIScale();
		
		GUI.DrawTexture(new Rect(475, 650, 305, 16), LoadingBar[0]); 
      	GUI.BeginGroup(new Rect(475, 650, 305 *progress, 16));
      	GUI.DrawTexture(new Rect(0, 0, 305, 16),LoadingBar[1]);
		GUI.EndGroup();
	
		proStatus = System.Convert.ToInt16(progress*100);
	
		GUI.Label( new Rect(600, 641, 100, 100) ," " + proStatus.ToString("0") + "%" , fontStyle );
	}
	
	public static void setGUIScale()
	{
		// A 1920x1200 screen gives a scale of 1.5 on both axes.
		Vec3 = new Vector3(Screen.width/1280.0f, Screen.height/800.0f, 1);
		GUI.matrix = Matrix4x4.Scale(Vec3);
	}
}
