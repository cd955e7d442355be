/*
 * Drives a croc selection screen: the player steps through five crocs with the next and previous
 * buttons, and this object slides to the matching position marker. Once it arrives, the shown croc
 * is raised and starts a slow bite animation. Unlock state lives in the PlayerPrefs keys
 * "CrocUStatus1" to "CrocUStatus5", where non-zero means unlocked, and crocs two to five can be
 * bought from the "TotalScore" balance. CheckCrocStatus refreshes the lock, price and buy button
 * after each index change or purchase. The flag field and the delayed resetCrocPos call let each
 * croc be raised once per visit.
 */
using System;
using UnityEngine;

public class SelectMe : MonoBehaviour {

	public GUITexture NextButton;
	public GUITexture PrevButton;
	public GUITexture BuyButn;
	public GUITexture Back;
	public GUITexture Lock;
	public GUITexture MoneyPatch;
	public GUITexture Title;
	public GUITexture HiddenSelector;
	public GUITexture upperDeck;
	public GUITexture lowerDeck;
	public GUITexture UnlockAllCrocsBtn;

	public Transform Pos1;
	public Transform Pos2;
	public Transform Pos3;
	public Transform Pos4;
	public Transform Pos5;
	
	public Transform Target;
	public Transform Target2;

	public Camera MyCamera;
	public static string SelectedCroc;
	private int CurrentnIndex ;

	public Texture2D Select;
	public Texture2D  Buy;

	/// <summary>
	/// Prices for crocs 2 to 5: the croc at index i costs CrocCost[i-2], so index 2 costs 2500 and
	/// index 5 costs 10000. Croc 1 has no entry because Start unlocks it.
	/// </summary>
	private int [] CrocCost = new int[]{2500,4000,7000,10000};

	public GameObject [] CrocType = new GameObject[5];

	public GUIText MoneyAvail;
	public GUIText PriceLable;
	public GUIText DollarLabel;
 
	/// <summary>
	/// Reference resolution the GUI sizes were authored for; GuiTextureSizer scales every size by
	/// the real screen against it.
	/// </summary>
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;

	/// <summary>
	/// Set once the current croc has been raised; resetCrocPos clears it so the next arrival raises
	/// the newly shown croc.
	/// </summary>
	private bool flag = false;

	void Start () {
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("INSTRUCTION PAGE_B4PLAY AREA"), GameObject.FindWithTag("MainCamera").transform.position);
		// Croc 1 is marked unlocked on every visit, so CheckCrocStatus never needs a price for it.
		PlayerPrefs.SetInt("CrocUStatus1",1);
		GuiTextureSizer(NextButton, 80f, 66f);
		GuiTextureSizer(PrevButton,80f,66f);
		GuiTextureSizer(BuyButn,158f,54f);
		GuiTextureSizer(Back,132f,60f);
		GuiTextureSizer(UnlockAllCrocsBtn,300f,75f);
		GuiTextureSizer(Lock,200f,200f);
		GuiTextureSizer(MoneyPatch,194f,60f);
		GuiTextureSizer(Title,494f,71f);
		GuiTextureSizer(HiddenSelector,800f,512f);
		GuiTextureSizer(upperDeck,1280f,151f);
		GuiTextureSizer(lowerDeck,1280f,151f);

		MoneyAvail.text = PlayerPrefs.GetInt("TotalScore").ToString();
		CurrentnIndex = 1;
		CheckCrocStatus(CurrentnIndex);
		MoneyAvail.fontSize = Mathf.RoundToInt(Screen.width * .025f );
		PriceLable.fontSize = Mathf.RoundToInt(Screen.width * .030f);
		DollarLabel.fontSize = Mathf.RoundToInt(Screen.width * .030f);

		// With every croc already unlocked the unlock-all button has nothing left to offer, so it
		// is hidden.
		if( PlayerPrefs.GetInt("CrocUStatus1")==1 &&
		    PlayerPrefs.GetInt("CrocUStatus2")==1 &&
		    PlayerPrefs.GetInt("CrocUStatus3")==1 &&
		    PlayerPrefs.GetInt("CrocUStatus4")==1 &&
		    PlayerPrefs.GetInt("CrocUStatus5")==1)
		{
			UnlockAllCrocsBtn.guiTexture.enabled = false;
		}
	}

	void Update ()
	{	
		MoneyAvail.text = PlayerPrefs.GetInt("TotalScore").ToString();
		InputActions();

		
		if(CurrentnIndex<=0)
		{
			CurrentnIndex= 1;
		}
		if(CurrentnIndex>5)
			CurrentnIndex = 5;

		if(CurrentnIndex==5)
		{
			NextButton.enabled = false;
		}
		else
		{			
			NextButton.enabled = true;		
		}

		if(CurrentnIndex==1)
		{			
			PrevButton.enabled = false;
		}
		else
		{
			PrevButton.enabled = true;
		}
		

		{
			if(CurrentnIndex==1)
				Target = Pos1;
			if(CurrentnIndex==2)
				Target = Pos2;
			if(CurrentnIndex==3)
				Target = Pos3;
			if(CurrentnIndex==4)
				Target = Pos4;
			if(CurrentnIndex==5)
				Target = Pos5;
			
			// Moves at 15 units per second; MoveTowards does not overshoot, so the object lands on
			// the target and the equality check below can become true.
			transform.position = Vector3.MoveTowards(transform.position, Target.position, 15 * Time.smoothDeltaTime);
			
			// Raises the croc only on the first frame of arrival; later frames see flag set and
			// skip it.
			if(transform.position == Target.transform.position && flag == false)
			{
				SetToCroCoUp(CrocType[CurrentnIndex-1]);
				flag = true;
			}		
		}
		
		// Escape, or Left Arrow in the editor, acts only in the croc selection state, where it
		// returns to the Menu scene.
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
			switch(GameManagerNew.Instance.currentState)
			{
				case PageState.MAIN_MENU:
				
				break;
				case PageState.SETTING:
				
				break;
				case PageState.HELP:
				
				break;
				case PageState.STORE:
					
				break;
				case PageState.LEVEL_SELECTION:
				
				break;
				case PageState.CROC_SELECTION:
				GameManagerNew.Instance.currentState = PageState.MAIN_MENU;
					Application.LoadLevel("Menu");		
				break;
			}
		}
	}

	/// <summary>
	/// Lowers every croc back to y 57.0 and clears flag; it runs 0.2 seconds after navigation so
	/// the newly chosen croc is raised when the mover arrives.
	/// </summary>
	void resetCrocPos()
	{
		for(int i = 0 ;i<5;i++)
			CrocType[i].transform.position = new Vector3 (CrocType[i].transform.position.x,57.0f,CrocType[i].transform.position.z);
		flag = false;
	}

	private void InputActions()
	{
		if(Input.GetMouseButtonDown(0) )
		{
			if(NextButton.GetScreenRect().Contains(Input.mousePosition))
			{
				CurrentnIndex++;
				if(CurrentnIndex > 5 )
					CurrentnIndex = 5;
				CheckCrocStatus(CurrentnIndex);
				Invoke("resetCrocPos",0.20f);
			}
			if(PrevButton.GetScreenRect().Contains(Input.mousePosition))
			{
				CurrentnIndex = CurrentnIndex - 1 ;
				if(CurrentnIndex <= 0 )
				{
					CurrentnIndex = 1;
					PriceLable.text = string.Empty;
				}
				PriceLable.text = string.Empty;
				CheckCrocStatus(CurrentnIndex);
				Invoke("resetCrocPos",0.20f);
				
			}
			
			// Buying needs the button to be active, which CheckCrocStatus allows only for locked
			// crocs 2 to 5, and a balance of at least the price; e.g. at index 3 with 5000 the
			// balance drops by 4000 to 1000 and "CrocUStatus3" becomes 1.
			if(BuyButn.GetScreenRect().Contains(Input.mousePosition) 
			   && BuyButn.gameObject.activeInHierarchy &&
				PlayerPrefs.GetInt("TotalScore")>= CrocCost[CurrentnIndex-2])
			{
				PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") - CrocCost[CurrentnIndex-2]);
				PlayerPrefs.SetInt("CrocUStatus"+CurrentnIndex,1);
				CheckCrocStatus(CurrentnIndex);
			}
			if(Back.GetScreenRect().Contains(Input.mousePosition))
			{
				GameManagerNew.Instance.currentState = PageState.MAIN_MENU ;
				Application.LoadLevel("Menu");		
				
			}

			if(UnlockAllCrocsBtn.GetScreenRect().Contains(Input.mousePosition))
			{
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
				print("this is all crocs unlock button ");

			}
			// Clicking the shown croc either starts play with it, storing "Croc"+index in
			// SelectedCroc and loading level selection through the Loading scene, or, if it is
			// still locked, sends the player to the Menu scene with the Store tween.
			if(HiddenSelector.GetScreenRect().Contains(Input.mousePosition))
			{
				if(PlayerPrefs.GetInt("CrocUStatus"+(CurrentnIndex)) != 0)
				{
					CrocType[CurrentnIndex-1].GetComponent<AnimSpeedLimitor>().enabled = false;
					
					GameManagerNew.unLockLevelCount++;
					GameManagerNew.Instance.currentState = PageState.LEVEL_SELECTION ;
					SelectedCroc = "Croc"+CurrentnIndex;
					Loading.LevelToGo = "LevelSelection";
					Application.LoadLevel("Loading");
				}
				else
				{
					GetComponent<AnimSpeedLimitor>().enabled = false;
					GameManagerNew.Instance.currentState = PageState.MAIN_MENU ;
					MenuHandler.InitTween = "Store"; 
					Application.LoadLevel("Menu");				
				}
			}
		}
	}

	/// <summary>
	/// Raises the croc to y 57.53 over one second, then starts that croc's idle bite.
	/// </summary>
	void SetToCroCoUp(GameObject croco)
	{
		iTween.MoveTo(croco, iTween.Hash("y", 57.53, "time", 1.0, "delay", .10, "easetype", iTween.EaseType.linear,"oncomplete","OnCompleteUP", "oncompletetarget" , gameObject, "oncompleteparams", croco)); 
	}
	
	void OnCompleteUP(GameObject croco)
	{
		croco.animation.Play("biteLow");
		croco.animation["biteLow"].speed = 0.1f;
	}



	/// <summary>
	/// Unlocked crocs hide the lock, price and buy button; locked crocs 2 to 5 show all three;
	/// index 1 shows none of them.
	/// </summary>
	void CheckCrocStatus(int CurIndex)
	{
		
		if(PlayerPrefs.GetInt("CrocUStatus"+CurIndex) !=0)
		{
			Lock.enabled = false;
			PriceLable.text = string.Empty;
			BuyButn.gameObject.SetActive(false);
		}
		else
		{
			Lock.enabled = true;
			if(CurrentnIndex != 1)
			{
				PriceLable.text = "Cost :$"+CrocCost[CurIndex-2];
				BuyButn.gameObject.SetActive(true);	
			}
			else
			{
				PriceLable.text = string.Empty;
				BuyButn.gameObject.SetActive(false);
				Lock.enabled = false;		
			}
				
		}
	}

	void LockAllCrocs()
	{
		for(int i = 1 ; i <=5;i++)
		{
			PlayerPrefs.SetInt("CrocUStatus"+i,0);
		}
	}
	/// <summary>
	/// Writes 1 into all five unlock keys; LockAllCrocs above does the same with 0.
	/// </summary>
	void UnlockLockAllCrocs()
	{
		for(int i = 1 ; i <=5;i++)
		{
			PlayerPrefs.SetInt("CrocUStatus"+i,1);
		}
	}
	/// <summary>
	/// Sets the pixel size from the reference layout; e.g. an 80 by 66 button on a 1920 by 1200
	/// screen becomes 120 by 99 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(
			   0f,
			   0f,
				(Screen.width * (textureWidth / buildTexPageWidth)),
			   (Screen.height * (textureHeight / buildTexPageHeight)));
	}

}
