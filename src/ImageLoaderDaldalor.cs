/*
 * Shows the promo texture from LoadXML full screen with a close button, or loads the menu scene at
 * once if no texture exists. Start sizes and places the hidden button, then calls ShowPromoImage.
 * While the promo exists, each frame shows the button; pressing it destroys the image and loads
 * menuLevelName. Releasing a click on the image opens LoadXML.imgLinkTo only if that link contains
 * "referrer".
 */
using UnityEngine;
using System;

public class ImageLoaderDaldalor : MonoBehaviour
{


	private GameObject menuImg;
	public bool isPortraitGame ;
	
	/// <summary>
	/// Reference resolution that GuiTextureSizer scales sizes from.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	
	private int countLoad=0; 
	public GUITexture closeBtnGui;
	

	public string menuLevelName="Menu2";
	public string gamePackageName="com.daldalor.crocodilesimulator3d";

	public static bool needChartBoost=true;
	// Use for initialization
	private void ShowPromoImage()

	{
		if(LoadXML.promoImage!=null)
		{
			menuImg=new GameObject();
			menuImg.AddComponent("GUITexture");
			// With a zero scale, pixelInset alone sets the on-screen size, here the whole screen.
			menuImg.transform.localScale=Vector3.zero;
			menuImg.guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
			menuImg.transform.position=(new Vector3(0, 0, 11));
			menuImg.guiTexture.texture=LoadXML.promoImage;
			
		}
		else{
			Debug.Log("show image is off-- connecting to mainmenu");
			Application.LoadLevel(menuLevelName);
		}
	}


	private void Start () {
		GuiTextureSizer ( closeBtnGui, 80, 80);
		closeBtnGui.transform.position   =new Vector3(0.92f,0.88f,120);    
		closeBtnGui.guiTexture.enabled=false;
		ShowPromoImage ();
	}
	
	private void OnGUI ()
	{

	}
	
	private void Update () {
		if (Input.GetMouseButtonUp (0)) {
			MovementControl (Input.mousePosition);
		}
		ButtonEvent ();
	}
	private void ButtonEvent(){
		if(menuImg!=null)
		{
			
			closeBtnGui.guiTexture.enabled=true;
			if(closeBtnGui.GetScreenRect().Contains( Input.mousePosition)&& Input.GetMouseButtonDown(0))
			{
				// Viewport coordinates of 100 put the button far outside the 0 to 1 screen range
				// before the scene change.
				closeBtnGui.transform.position=new Vector3(100,100,100);
				Destroy(menuImg);
				enabled=false;
				Application.LoadLevel(menuLevelName);
			}
			
		}
	}

	private void LoadMenu(){
		
	}
	
	void MovementControl(Vector2 position)
	{
		if(menuImg && menuImg.guiTexture) {
			if(menuImg.guiTexture.GetScreenRect().Contains( position))
			{
				if(LoadXML.imgLinkTo.Contains("referrer")){
					Application.OpenURL(LoadXML.imgLinkTo);
				}
				else
				{
					
				}
			}else
			{
				
			}
			
		}  
	}





	/// <summary>
	/// An 80 by 80 size on a 1920 by 1200 screen becomes 1920 * 80 / 1280 = 120 by 1200 * 80 / 800
	/// = 120 pixels.
	/// </summary>
	private void GuiTextureSizer( GUITexture guitextureName, float textureWidth, float textureHeight ){
		guitextureName.pixelInset = new Rect( 0, 0, Screen.width * ( textureWidth / buildTexPageWidth ), Screen.height * ( textureHeight / buildTexPageHeight ) );
	}
}
