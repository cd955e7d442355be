/*
 * Drives a player-controlled crocodile. Each frame, Update reads keyboard, virtual-axis and touch
 * input to move, turn and jump the character, picks the walk, swim, bite and death animations, and
 * starts or stops the movement sounds. Collision callbacks set the inWater/onGround flags that
 * choose the animation and audio clip, award random points for hitting "Objects", and take health
 * for each "Bullet". Start sizes the HUD against a 1280x800 layout and then schedules either the
 * level-1 tutorial (WaitForHelp) or a task pop-up that pauses time (PauseforTask). The tutorial is
 * a state machine held in btnClick: clicking the highlighted HUD element advances it, and
 * highlighted elements are brought forward by setting their z to 2 and put back at 0.
 */
using UnityEngine;
	
public class Controller : MonoBehaviour {
	
	public float MoveSpeed;
	public float RotateSpeed;
	CharacterController Player;
	Vector3 MoveDir;
	Vector3 JumpDir;
	GUITexture blackBg;
	public GUIText DebugText;
	public GUIText ScorePop;
	public GUIText TaskText;
	
	/// <summary>
	/// Static so other scripts can read it. Start resets it to 100, each bullet hit takes 10, and
	/// at or below 0 Update plays the death sequence.
	/// </summary>
	public static int Health;
	
	public  bool onGround;
	public  bool inWater;
	public  bool Jumping;
	public  bool isrunning;
	public  bool MovingForward;
	public  bool MovingBackward;
	
	public  GUITexture HealthBar;
	public GUITexture HealthBarFrame;
	public  GUITexture HealthCroc;
	public GUITexture CounterIcon;
	public GUITexture TimerIcon;
	public  GUITexture ScoreIcon;
	public GUITexture TaskPatch;
	public GUITexture TaskClose;
	public GUITexture upperStrip;
	public GameObject HelpObj;
	
	public GUITexture AttackButtn;
	public GUITexture navigationBtn;
	public GUITexture pauseHud;

	/// <summary>
	/// Static; set when a jump starts and cleared by ResetJump two seconds later.
	/// </summary>
	public static bool Attacking;
	/// <summary>
	/// Static colour for ScorePop. Update lowers its alpha while a score shows, and it is reset to
	/// 1 when it reaches 0 or a new object is hit.
	/// </summary>
	public static Color ScorePopColor;
	
	
	bool PlayScreamSound;
	public AudioClip Walk;
	public AudioClip Swim;
	bool MoveAudioTrigger;
	bool CanPlaySwim;
	
	/// <summary>
	/// Tutorial steps in the order tutorial() walks them. Each step from jumpBtnDisplay to
	/// healthBarDisplay waits for a click on one HUD element. targetDisplay ends the tutorial at
	/// once, and normalGame has no case, so it does nothing.
	/// </summary>
	public enum tutorialPopUp
	{
		defaultState,
		jumpBtnDisplay,
		slideBtnDisplay,
		pauseBtnDisplay,
		timerDisplay,
		healthBarDisplay,
		targetDisplay,
		normalGame
	}
	

	/// <summary>
	/// Static; true while a tutorial step is waiting for its click.
	/// </summary>
	public static bool tutorialMode = false;
	public static tutorialPopUp btnClick;
	
	public GUITexture[] helpScreens = new GUITexture[4];
	
	/// <summary>
	/// Reference resolution for the pixel sizes passed to GuiTextureSizer, which scales them to the
	/// real screen.
	/// </summary>
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;
	
	/// <summary>
	/// Looks up HUD objects by name, so the scene must hold objects with these exact names before
	/// any sizing or positioning can work.
	/// </summary>
	void Start () {
		MoveAudioTrigger = false;
		Walk = Resources.Load("CROCODILE WALK") as AudioClip;	
		Swim = Resources.Load("CROCODILE SWIM") as AudioClip;	
		ScorePop = GameObject.Find("ScorePop").guiText;
		ScorePopColor = Color.yellow;
		PlayScreamSound = false;
		TaskPatch = GameObject.Find("TaskPatch").guiTexture;
		TaskClose = GameObject.Find("TaskClose").guiTexture;
		TaskText = GameObject.Find("TaskText").guiText;
		blackBg = GameObject.Find("blackBG").guiTexture;
		upperStrip = GameObject.Find("Upper_Strip").guiTexture;
		
		HealthBar = GameObject.Find("HealthBarFill").guiTexture;
		GuiTextureSizer(HealthBar,212,46);
		HealthBarFrame = GameObject.Find("HealthBarFrame").guiTexture;
		GuiTextureSizer(HealthBarFrame,212,46);
		HealthCroc = GameObject.Find("HealthCroc").guiTexture;
		CounterIcon = GameObject.Find("CounterIcon").guiTexture;
		TimerIcon = GameObject.Find("TimerIcon").guiTexture;
		ScoreIcon = GameObject.Find("ScoreIcon").guiTexture;
		
		GuiTextureSizer(HealthCroc,113,38);
		GuiTextureSizer(CounterIcon,140,46);
		GuiTextureSizer(TimerIcon,140,46);
		GuiTextureSizer(ScoreIcon,145,46);
		GuiTextureSizer(TaskClose,46,46);
		GuiTextureSizer(TaskPatch,700,95);
		GuiTextureSizer(blackBg,1280,800);
		GuiTextureSizer(upperStrip,1280,98);
		
		// Places the task text at an offset from the patch; the extra 10 in z draws the text in
		// front of the patch.
		TaskText.gameObject.transform.position = new Vector3(TaskPatch.transform.position.x + 0.14f,
												TaskPatch.transform.position.y + 0.038f,TaskPatch.transform.position.z+10);
		TaskText.text = string.Empty;
		// Font scales with screen width; a 1280-pixel-wide screen gives 25.6, rounded to 26.
		TaskText.fontSize = Mathf.RoundToInt(Screen.width * 0.02f);
		TaskPatch.gameObject.SetActive(false);
		TaskClose.gameObject.SetActive(false);
		
		// The level number stored in PlayerPrefs picks the path. Level 1 shows the tutorial after
		// 2 seconds; other levels show the task after 1 second and pause time.
		if(PlayerPrefs.GetInt("Level") == 1)
		{
			
			GuiTextureSizer(helpScreens[0],512,256);
			GuiTextureSizer(helpScreens[1],512,256);
			GuiTextureSizer(helpScreens[2],235,91);
			GuiTextureSizer(helpScreens[3],256,110);
			GuiTextureSizer(helpScreens[4],256,110);
			
			// HelpObjects stays hidden until WaitForHelp shows it.
			if(GameObject.Find("HelpObjects"))
			{
				HelpObj = GameObject.Find("HelpObjects");
				HelpObj.gameObject.SetActive(false);
			}

			Invoke("WaitForHelp", 2);
		}
		else
			Invoke("PauseforTask", 1);
		
		
	
			Health = 100;
		
		// Score for this level starts at zero; OnCollisionEnter adds to it.
		PlayerPrefs.SetInt("LevelScore",0);
		
		Jumping = false;
		isrunning = false;
		MovingForward = false;
		MovingBackward = false;
		Attacking = false;
		
		AttackButtn = GameObject.Find("AttackButn").guiTexture;
		GuiTextureSizer(AttackButtn,122,122);

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		MoveSpeed = 8;
		
		// Score pop text is twice the task text scale, e.g. 51 on a 1280-wide screen.
		ScorePop.fontSize = Mathf.RoundToInt(Screen.width * 0.04f);
	}
	
	/// <summary>
	/// Called from Update every frame. Each waiting state checks for a mouse release inside the
	/// highlighted element. On a hit it shows the help screen whose index matches the next step,
	/// puts the current element back to z 0, brings the next one forward to z 2, and advances
	/// btnClick. At most one step moves per frame.
	/// </summary>
	void tutorial()
	{

		switch(btnClick)
		{
		case tutorialPopUp.defaultState:
			tutorialMode = false;
		break;
		
		case tutorialPopUp.jumpBtnDisplay:
			tutorialMode = true;
			if(Input.GetMouseButtonUp(0))
			{
				if(AttackButtn.GetScreenRect().Contains(Input.mousePosition))
				{	
					for(int i = 0; i < 5; i++)
					{
						if(i != 1)
							helpScreens[i].guiTexture.enabled = false;
						else
							helpScreens[i].guiTexture.enabled = true;
					}
					AttackButtn.gameObject.transform.position = new Vector3(AttackButtn.gameObject.transform.position.x,
													AttackButtn.gameObject.transform.position.y,0);
					
					navigationBtn.gameObject.transform.position = new Vector3(navigationBtn.gameObject.transform.position.x,
													navigationBtn.gameObject.transform.position.y,2);
					btnClick = tutorialPopUp.slideBtnDisplay;
					
				}
			}
			break;
		
		case tutorialPopUp.slideBtnDisplay:
			tutorialMode = true;
			if(Input.GetMouseButtonUp(0))
			{
					if(navigationBtn.GetScreenRect().Contains(Input.mousePosition))
				{	
					for(int i = 0; i < 5; i++)
					{
						if(i != 2)
							helpScreens[i].guiTexture.enabled = false;
						else
							helpScreens[i].guiTexture.enabled = true;
					}
					
					navigationBtn.gameObject.transform.position = new Vector3(navigationBtn.gameObject.transform.position.x,
													navigationBtn.gameObject.transform.position.y,0);
					
					pauseHud.gameObject.transform.position = new Vector3(pauseHud.gameObject.transform.position.x,
													pauseHud.gameObject.transform.position.y,2);
					
					btnClick = tutorialPopUp.pauseBtnDisplay;
				}
			}
			break;
		
		case tutorialPopUp.pauseBtnDisplay:
			tutorialMode = true;
			if(Input.GetMouseButtonUp(0))
			{
					if(pauseHud.GetScreenRect().Contains(Input.mousePosition))
				{	
					for(int i = 0; i < 5; i++)
					{
						if(i != 3)
							helpScreens[i].guiTexture.enabled = false;
						else
							helpScreens[i].guiTexture.enabled = true;
					}
					pauseHud.gameObject.transform.position = new Vector3(pauseHud.gameObject.transform.position.x,
													pauseHud.gameObject.transform.position.y,0);
					TimerIcon.gameObject.transform.position = new Vector3(TimerIcon.gameObject.transform.position.x,
													TimerIcon.gameObject.transform.position.y,2);
					DebugText.gameObject.transform.position = new Vector3(DebugText.gameObject.transform.position.x,
													DebugText.gameObject.transform.position.y,2);
					btnClick = tutorialPopUp.timerDisplay;
				}
			}
			break;
		
		case tutorialPopUp.timerDisplay:
			tutorialMode = true;
			if(Input.GetMouseButtonUp(0))
			{
					if(TimerIcon.GetScreenRect().Contains(Input.mousePosition))
				{	
					for(int i = 0; i < 5; i++)
					{
						if(i != 4)
							helpScreens[i].guiTexture.enabled = false;
						else
							helpScreens[i].guiTexture.enabled = true;
					}
					TimerIcon.gameObject.transform.position = new Vector3(TimerIcon.gameObject.transform.position.x,
													TimerIcon.gameObject.transform.position.y,0);
					DebugText.gameObject.transform.position = new Vector3(DebugText.gameObject.transform.position.x,
													DebugText.gameObject.transform.position.y,0);
					HealthBar.gameObject.transform.position = new Vector3(HealthBar.gameObject.transform.position.x,
													HealthBar.gameObject.transform.position.y,2);
					HealthBarFrame.gameObject.transform.position = new Vector3(HealthBarFrame.gameObject.transform.position.x,
													HealthBarFrame.gameObject.transform.position.y,2);
					btnClick = tutorialPopUp.healthBarDisplay;
				}
			}
			break;
		
		case tutorialPopUp.healthBarDisplay:
			tutorialMode = true;
			if(Input.GetMouseButtonUp(0))
			{
				// Either the fill or the frame counts as a click on the health bar.
				if(HealthBar.GetScreenRect().Contains(Input.mousePosition) || HealthBarFrame.GetScreenRect().Contains(Input.mousePosition))
				{	
					helpScreens[4].guiTexture.enabled = false;
					HealthBar.gameObject.transform.position = new Vector3(HealthBar.gameObject.transform.position.x,
													HealthBar.gameObject.transform.position.y,0);
					HealthBarFrame.gameObject.transform.position = new Vector3(HealthBarFrame.gameObject.transform.position.x,
													HealthBarFrame.gameObject.transform.position.y,0);
					
					btnClick = tutorialPopUp.targetDisplay;
				}
			}
			break;
		
		// Runs without waiting for input. It restores the attack button, hides every help screen,
		// shows the task panel, then moves to normalGame, so later frames skip the switch.
		case tutorialPopUp.targetDisplay:
			tutorialMode = false;
			AttackButtn.gameObject.transform.position = new Vector3(AttackButtn.gameObject.transform.position.x,
													AttackButtn.gameObject.transform.position.y,0);
			for(int i = 0; i < 5; i++)
			{
				helpScreens[i].guiTexture.enabled = false;
			}
			TaskPatch.gameObject.SetActive(true);
		    TaskClose.gameObject.SetActive(true);
			TaskText.text = "TASK : Kill " + GameManager.TargetRef + " people";	
			btnClick = tutorialPopUp.normalGame;
			break;
		}
	}
	

	
	/// <summary>
	/// Order per frame: tutorial, audio state, tilt correction, movement, jump, idle handling,
	/// clicks, touches, death, bite recovery, then the score pop fade.
	/// </summary>
	void Update () {
		tutorial();
		
		if(inWater)
		{
			if(audio.loop)
				audio.loop = false;
		}
		
		if(onGround)
		{
			if(!PlayScreamSound)
			{
				AudioSource.PlayClipAtPoint(Resources.Load("PEOPLE SCREAM") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				PlayScreamSound = true;
				Debug.Log("People Screeaming");
			}
		}

		
		// eulerAngles run from 0 to 360, so a small negative roll reads as about 355 and is also
		// cleared here. Only the yaw is kept.
		if(transform.eulerAngles.z > 5)
			transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
		
		if(transform.rotation.z >= 20)
			transform.localRotation = Quaternion.Euler(0, 0, 0);
		
		// The vertical axis sign sets the direction, so MoveForward and MoveBackward both
		// translate along this vector. With MoveSpeed 8 and full axis, MoveForward's MoveSpeed/5
		// factor gives 8/5 * 8 = 12.8 units per second.
		MoveDir = CrossPlatformInput.GetAxis("Vertical") * transform.TransformDirection(Vector3.forward) * MoveSpeed;
		// Recomputed every frame as forward at twice MoveSpeed; Jump adds the upward part.
		JumpDir = transform.TransformDirection(Vector3.forward) * (2* MoveSpeed);
		 
		if(Input.GetKey(KeyCode.UpArrow) || CrossPlatformInput.GetAxis("Vertical") > 0.1f)
						{
							MoveForward();							
						}
		else
			MovingForward = false;
		if(Input.GetKey(KeyCode.DownArrow) || CrossPlatformInput.GetAxis("Vertical") < -0.1f)
							MoveBackward();
		else
			MovingBackward = false;
		
		if(Input.GetKey(KeyCode.LeftArrow) || CrossPlatformInput.GetAxis("Horizontal") < -0.2f)
		   MoveLeft();
		if(Input.GetKey(KeyCode.RightArrow) || CrossPlatformInput.GetAxis("Horizontal") > 0.2f)
			MoveRight();
		// Jumping stays true until ResetJump fires 2 seconds later, so a new jump can start at
		// most once per 2 seconds.
		if(Input.GetKeyDown(KeyCode.Space) && !Jumping)
		{
				Jumping = true;
				Jump();
			
				Attacking = true;
			
		}	
		
		// && binds tighter than ||, so this reads as (no key held and getHit not playing) or
		// vertical axis within ±0.1. Either case stops the movement sound and re-arms the swim
		// sound.
		if(!Input.anyKey 
			&& !animation.IsPlaying("getHit") || (CrossPlatformInput.GetAxis("Vertical")<0.1f && CrossPlatformInput.GetAxis("Vertical") > -0.1f))
		{
			animation.wrapMode = WrapMode.Once;
			MoveAudioTrigger = false;
			audio.Stop();
			CanPlaySwim = true;

		}
		
		if(Input.GetMouseButtonDown(0))
		{
			InputControll(Input.mousePosition);
		}
		// A touch that begins on the attack button jumps the same way as Space. The timeScale
		// check blocks this while the task pop-up has time paused.
		for(int ctr = 0; ctr < Input.touchCount; ctr++)
		{
		    Touch touch = Input.GetTouch(ctr);
		    switch(touch.phase)
		    {
		 	case TouchPhase.Began:
		            if(AttackButtn.GetScreenRect().Contains(touch.position) && !Jumping && Time.timeScale>0)
					{
						Jumping = true;
						Jump();
						Attacking = true;
					}
					
		            	break;
		    }
		}
				
		// Runs every frame while health is at or below 0 and the level is not complete. It keeps
		// the death animation fading in and flags the level as failed.
		if(Health <= 0 && !GameManager.LevelCompleted)
		{
			animation.CrossFade("deathcrok",0.1f);
			animation["deathcrok"].speed = 0.6f;
			TimeManager.LevelFailed = true;
		}
		
		// Loads the LevelFail scene once the death animation is past 90%.
		if(animation.IsPlaying("deathcrok"))
		{
			if (animation["deathcrok"].normalizedTime > 0.9f)
			{
				Application.LoadLevel("LevelFail");
			}
		}
		
		// Past 85% of the bite, it fades back to a looping idle.
		if(animation.IsPlaying("biteHigh"))
		{
			if (animation["biteHigh"].normalizedTime > 0.85f)
			{
				animation.CrossFade("idle",0.5f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		
		// Alpha drops 0.8 per second, so a fresh pop at alpha 1 fades in about 1.25 seconds. The
		// next block then clears the text, resets alpha and position, and stops the tween.
		if(ScorePop.text != string.Empty)
		{
			iTween.MoveTo(ScorePop.gameObject, iTween.Hash("x",0.58,"y", 0.9, "time", 1.5, "delay", 0.1, "easetype", "spring"));
			ScorePopColor.a -= Time.deltaTime * 0.8f;
			ScorePop.color = ScorePopColor;
		}
		if(ScorePopColor.a <= 0)
		{
			ScorePop.text = string.Empty;
			ScorePopColor.a = 1;
			ScorePop.gameObject.transform.position = new Vector2(0.5f,0.4f);
			iTween.Stop(ScorePop.gameObject);
		}

	}
	
	/// <summary>
	/// Walk or swim animation is skipped while jumping and never interrupts getHit. The walk clip
	/// restarts whenever it stops. The swim clip plays once per arming of CanPlaySwim.
	/// </summary>
	void MoveForward()
	{
		MovingForward = true;
		RotateSpeed = 10;
		transform.Translate(MoveSpeed/5 * MoveDir * Time.deltaTime,Space.World);
		if(!Jumping)
		{
			animation.wrapMode = WrapMode.Once;
			if(inWater)
			{
				if(!animation.IsPlaying("getHit"))
				{
					animation.CrossFade("swim",0.2f);
					animation["swim"].speed = 0.6f;
				}
			}
			else
			{
				if(!animation.IsPlaying("getHit"))
				{
					animation.CrossFade("walk",0.2f);
					animation["walk"].speed = 0.6f;
				}
			}
		}
		if(!audio.isPlaying && audio.clip == Walk)
			audio.Play();
		if(!audio.isPlaying && audio.clip == Swim && CanPlaySwim)
		{
			audio.Play();
			CanPlaySwim = false;
		}
	}
	
	/// <summary>
	/// Plays the same clips reversed at -0.5 speed and looping. Unlike MoveForward, it does not
	/// check Jumping first.
	/// </summary>
	void MoveBackward()
	{
		MovingBackward = true;
		animation.wrapMode = WrapMode.Loop;
		RotateSpeed = 10;
		transform.Translate(MoveSpeed/5 * MoveDir * Time.deltaTime,Space.World);
		if(inWater)
		{
			if(!animation.IsPlaying("getHit"))
			{
				animation.CrossFade("swim",0.2f);
				animation["swim"].speed = -0.5f;
			}
		}
		else
		{
			if(!animation.IsPlaying("getHit"))
			{
				animation.CrossFade("walk",0.2f);
				animation["walk"].speed = -0.5f;
			}
		}
		if(!audio.isPlaying && audio.clip == Walk)
			audio.Play();
		if(!audio.isPlaying && audio.clip == Swim  && CanPlaySwim)
		{
			audio.Play();
			CanPlaySwim = false;
		}
	}
	
	/// <summary>
	/// Moves the character in one frame's step along JumpDir with 25 added to y, scaled by
	/// MoveSpeed/2. With MoveSpeed 8 the vector is 4 * (forward 16, up 25) * deltaTime. It also
	/// schedules ResetJump to end the jump.
	/// </summary>
	void Jump()
	{
		JumpDir.y += 25;
		transform.Translate(MoveSpeed/2 * JumpDir * Time.deltaTime,Space.World);
		animation.CrossFade("biteHigh",0.2f);
		animation["biteHigh"].speed = 0.5f;
		animation.wrapMode = WrapMode.Once;
		Invoke("ResetJump", 2);
	}
	/// <summary>
	/// Yaw of 40 degrees per second, scaled by deltaTime.
	/// </summary>
	void MoveLeft()
	{
		RotateSpeed = 40;
		transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
	}
	void MoveRight()
	{
		RotateSpeed = 40;
		transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
	}
	
	/// <summary>
	/// Handles clicks on the task pop-up. In level 1, clicking the close button closes help and the
	/// task and restarts the timer. The second test closes the pop-up and sets timeScale back to 1
	/// on a close click while paused, or on any click on the patch while the close button is
	/// active.
	/// </summary>
	void InputControll(Vector2 Pos)
	{
		if(PlayerPrefs.GetInt("Level") == 1 )
		{
			if(TaskClose.GetScreenRect().Contains(Pos))
			{
				if(TaskClose.gameObject.activeInHierarchy)
				{
					HelpObj.gameObject.SetActive(false);
					TaskPatch.gameObject.SetActive(false);
					TaskClose.gameObject.SetActive(false);
					TaskText.text = string.Empty;
					blackBg.guiTexture.enabled = false;
					TimeManager.timerfalse = false;
				}
			}
		}
			
		
		
		if(TaskClose.GetScreenRect().Contains(Pos) && TaskClose.gameObject.activeInHierarchy && Time.timeScale == 0 
		   || TaskPatch.GetScreenRect().Contains(Pos) && TaskClose.gameObject.activeInHierarchy)
		{
			
			if(PlayerPrefs.GetInt("Level") == 1)
			{
				HelpObj.gameObject.SetActive(false);
				TaskPatch.gameObject.SetActive(false);
				TaskClose.gameObject.SetActive(false);
				TaskText.text = string.Empty;
				blackBg.guiTexture.enabled = false;
				Time.timeScale = 1;
				TimeManager.timerfalse = false;
			}
			else
			{
				TaskPatch.gameObject.SetActive(false);
				TaskClose.gameObject.SetActive(false);
				TaskText.text = string.Empty;
				blackBg.guiTexture.enabled = false;
				Time.timeScale = 1;
				TimeManager.timerfalse = false;
			}
		}
		
		
	}
	
	
	
	/// <summary>
	/// Invoked 2 seconds after Jump. It allows the next jump and zeroes the jump vector.
	/// </summary>
	void ResetJump()
	{
		Jumping = false;
		Attacking = false;
		JumpDir = new Vector3(0, 0, 0);
	}
	
	/// <summary>
	/// For "Objects", it clears any running pop, then awards points. The int overload of
	/// Random.Range excludes its maximum, so points are 10, 20 or 30. The hit object is pushed
	/// along MoveDir plus 10 up, times 50.
	/// </summary>
	void OnCollisionEnter(Collision ObjBody)
	{
		if(ObjBody.gameObject.tag == "Objects")
		{
			
			iTween.Stop(ScorePop.gameObject);
			ScorePopColor.a = 1;
			ScorePop.text = string.Empty;
			ScorePop.gameObject.transform.position = new Vector2(0.5f,0.4f);
			
			int points = (Mathf.RoundToInt(Random.Range(1,4)) * 10);
			ScorePop.text = "+" + points.ToString();
			ObjBody.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + 10,MoveDir.z) * 50);
			PlayerPrefs.SetInt("LevelScore",PlayerPrefs.GetInt("LevelScore") + points);
			Debug.Log("Force added");
			Invoke("ResetSCorePop",2.1f);
			 // Retagging makes an object score only once; later hits take the NoScore branch.
			 ObjBody.gameObject.tag = "NoScore";
			AudioSource.PlayClipAtPoint((Resources.Load("HitMuliple") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);
		}
		
		else if(ObjBody.gameObject.tag == "NoScore")
		{
			ObjBody.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + 10,MoveDir.z) * 50);
			Debug.Log("Force added");
			AudioSource.PlayClipAtPoint((Resources.Load("HitMuliple") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);
		}
		
		// Each bullet takes 10 health and shrinks the bar to 2.12 pixels per point in the 1280
		// layout, e.g. 90 health gives 190.8 of the full 212.
		if(ObjBody.gameObject.tag == "Bullet")
		{
			Destroy(ObjBody.gameObject);
			Health -= 10;
			Debug.Log("Bullet Got hit" + Health);
			GuiTextureSizer(HealthBar,2.12f * Health,46);		
			animation.CrossFade("getHit",0.1f);
		}
	}
	
	
	/// <summary>
	/// The flags switch only on a change of surface, which swaps the audio clip: swim plays once,
	/// walk loops. Entering water re-arms the scream, so the next ground contact screams again.
	/// Objects in contact get a small upward push every physics step.
	/// </summary>
	void OnCollisionStay(Collision hit)
	{
		if(!inWater && hit.gameObject.tag == "Water")
		{
			inWater = true;
			onGround = false;
			PlayScreamSound = false;
			MoveAudioTrigger = true;
			audio.clip = Swim;
			audio.loop = false;
			CanPlaySwim = true;
		}
		if(!onGround && hit.gameObject.tag == "Ground")
		{
			inWater = false;
			onGround = true;
			MoveAudioTrigger = true;
			audio.clip = Walk;
			audio.loop = true;
			
		}
		
		
		if(hit.gameObject.tag == "Objects")
		{
			hit.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + Random.Range(10,15),MoveDir.z));
			Debug.Log("Force added");
		}
	}
	
	/// <summary>
	/// Shows help screen 0, brings the attack button forward, starts the tutorial and sets
	/// TimeManager.timerfalse. The firstTime key is set to 0 on the first call and to 1 on the
	/// second. From the third call on, the tutorial jumps straight to targetDisplay.
	/// </summary>
	void WaitForHelp()
	{
		HelpObj.gameObject.SetActive(true);
		for(int i = 0; i < 5; i++)
		{
			if(i != 0)
				helpScreens[i].guiTexture.enabled = false;
			else
				helpScreens[i].guiTexture.enabled = true;
		}
		AttackButtn.gameObject.transform.position = new Vector3(AttackButtn.gameObject.transform.position.x,
												AttackButtn.gameObject.transform.position.y,2);
		btnClick = tutorialPopUp.jumpBtnDisplay;
		TimeManager.timerfalse = true;
		
		if(PlayerPrefs.GetInt("firstTime") == 1)
			btnClick = tutorialPopUp.targetDisplay;
		
		if(PlayerPrefs.HasKey("firstTime"))
			PlayerPrefs.SetInt("firstTime",1);
		else
			PlayerPrefs.SetInt("firstTime",0);
		
	}
	
	/// <summary>
	/// Freezes time until InputControll closes the task pop-up.
	/// </summary>
	void PauseforTask()
	{
		TaskPatch.gameObject.SetActive(true);
		TaskClose.gameObject.SetActive(true);
		TaskText.text = "TASK : Kill " + GameManager.TargetRef + " people";
		Time.timeScale = 0;
	
	}
	
	/// <summary>
	/// Invoked 2.1 seconds after a scoring hit to clear the pop.
	/// </summary>
	void ResetSCorePop()
	{
		ScorePop.text = string.Empty;
		ScorePop.gameObject.transform.position = new Vector2(0.5f,0.4f);
	}
	
	/// <summary>
	/// Scales a reference size to the screen, e.g. a 212-wide texture on a 1920-wide screen gets
	/// 1920 * 212 / 1280 = 318 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f,0f,
										Screen.width * (textureWidth/buildTexPageWidth),
										Screen.height * (textureHeight/ buildTexPageHeight));
	
	}
}
