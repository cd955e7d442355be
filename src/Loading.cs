/*
 * Plays a loading sound and draws a loading bar with a percentage label, reusing LoadingHandler's
 * scaling so that every rectangle is placed in a fixed 1280x800 layout. Start clears the text
 * fields, sets the progress target and styles the label font. OnGUI then draws the bar frame, a
 * fill clipped to the current progress, and the rounded percentage.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public GUITexture BG;
	public GUITexture Loader;
	public Texture[] LoaderImg;
	private int LoaderIndex;
	private int TextIndex;
	public Color LoaderColor;
	public float alpha;
	public bool increment;
	public static string LevelToGo = "";
	public static bool intoGame = false;
	public GUIText TaskText;
	public GUIText taskTitle;
	
	private string TaskRef;
	private string TypeText;
	
	private float TimeGap;
	private float buildTexPageWidth = 1280;//build tex page width
	private float buildTexPageHeight = 800;//build tex page height
	
	void Start()
	{
		taskTitle.text = "";
		
		alpha = .5f;
		LoaderIndex = 1;
		TimeGap = 0;
		TextIndex = 0;
		TaskText.text = "";
		AudioSource.PlayClipAtPoint(Resources.Load("LoadingSound") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		
		proStatus = 0;
		endProgress = 1;
		fontStyle.fontSize = 35;
		fontStyle.normal.textColor = Color.green;
	}
	
	void Update()
	{
	}
	
	/// <summary>
	/// Scales a GUITexture to the screen relative to the 1280x800 reference; a 640-wide texture on
	/// a 1920-wide screen gets 1920*(640/1280)=960 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width*(textureWidth /buildTexPageWidth) ,Screen.height*(textureHeight /buildTexPageHeight));
		
	}
	void UpdateLoader()
	{
			
	}
	
	void GoToLevel()
	{
	}
	
	public GUITexture LoadingBG;
	public GUIStyle fontStyle;
	public Texture[] LoadingBar;
	
	float progress = 0;
	float endProgress = 0;
	
	int proStatus = 0;
	
	static Vector3 Vec3; 
	
	void OnGUI()
   {
		if(LoadingBar[0]==null) return;
		
		// Sets GUI.matrix, so the rectangles below are given in 1280x800 units.
		LoadingHandler.setGUIScale();

      GUI.DrawTexture(new Rect(0f, 0f, 440f, 172f), LoadingBar[0]); 

      // The group clips the full-width fill texture; progress 0.5 shows 182 of its 364 units.
      GUI.BeginGroup(new Rect(212f, 903f, 364f * progress, 50f));
      GUI.DrawTexture(new Rect(0f, 0f, 364f, 50f),LoadingBar[1]);
      GUI.EndGroup();

      // Convert rounds to the nearest whole number, so progress 0.456 gives 46.
      proStatus = System.Convert.ToInt16(progress * 100);
      GUI.Label( new Rect( 260f, 1000f, 100, 100 ) ," Progress " + proStatus.ToString("0") + "%" , fontStyle );
   }
	
	public static void setGUIScale()
	{
	}
}
