/*
 * Drives an animated main menu built from GUITextures, with settings and store pages that slide or
 * fade in over it. Start records each element's resting position as its hidden position, scales
 * every texture from a 1280x800 design size, then animates in either the main page or, when
 * InitTween is "Store", the store page. Each page has a Tween method that moves or fades its
 * elements to fixed viewport targets and a DeTween method that returns them to the recorded
 * positions. Update turns mouse releases and Escape into page changes, and keeps
 * GameManagerNew.Instance.currentState matching the page being shown.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour
{
    // GUITextures
    public GUITexture Title;
    public GUITexture Play;
    public GUITexture MGamesMenu;
	public GUITexture RateUS_btn;
    public GUITexture setting_btn;
    public GUITexture store_btn;
    public GUITexture promo_btn;
    public GUITexture upperstrip;
    public GUITexture downstrip;
	public GUITexture removeadds_btn;
	
	public GUIText MoneyAvail;
	public GUIText DollarSign;
	/// <summary>
	/// When this holds "Store" as Start runs, the scene opens directly on the store page instead of
	/// the main menu; TweenMainMenu resets it to empty, so only the first entry into the scene is
	/// affected.
	/// </summary>
	public static string InitTween = "";
    
    /// <summary>
    /// Hidden positions, filled in Start from each element's transform before anything is tweened;
    /// the DeTween methods move elements back to these.
    /// </summary>
    Vector2 PlayPrePos;
    Vector2 SettingsPrePos;
    Vector2 StorePrePos;
    Vector2 MGamesMenuPrePos;
    Vector2 ShareMenuuPrePos;
    Vector2 upperStripPrePos;
    Vector2 downStripPrePos;
	Vector2 removeaddPrePos;
    Vector2 titlePrePos;

    /// <summary>
    /// On-screen targets in viewport fractions, where 0 is the left or bottom edge and 1 the right
    /// or top; most tweens use only the x or only the y of these values.
    /// </summary>
    Vector2 PlayPos = new Vector2(0.8f, 0.035f);
    Vector2 SettingsPos = new Vector2(0.05f, 0.035f);
    Vector2 StorePos = new Vector2(0.88f, 0.93f);
    Vector2 MGamesMenuPos = new Vector2(0.4f, 0.035f);
	Vector2 ShareMenuPos = new Vector2(0.45f, 0.93f);
    Vector2 upperStripPos = new Vector2(0.0f, 0.878f);
    Vector2 downStripPos = new Vector2(0.0f, 0);
    Vector2 removeAddPos = new Vector2(0.78f, 0.21f);
    Vector2 TitlePos = new Vector2(0.03f, 0.18f);


    
    // settings GUITextures
    public GUITexture HomeSet;
    public GUITexture SoundSet;
    public GUITexture MGamesSet;
    public GUITexture LogoSet;

    Vector2 HomeSetPrePos;
    Vector2 SoundSetPrePos;
    Vector2 PromoSetPrePos;
    Vector2 MGamesSetPrePos;
    Vector2 LogoSetPrePos;

    Vector2 HomeSetPos = new Vector2(0.17f, 0.91f);
    Vector2 SoundSetPos = new Vector2(0.05f, 0.05f);
    Vector2 PromoSetPos = new Vector2(0.4f, 0.055f);
    Vector2 MGamesSetPos = new Vector2(0.7f, 0.05f);
    Vector2 LogoSetPos = new Vector2(0.17f, 0.25f);

    // Store GUITextures
    public GUITexture HomeStore;
    public GUITexture storeTitle;
    public GUITexture NoAdds;
    public GUITexture UnlockCrocs;
    public GUITexture UnlockLvls;
    public GUITexture UnlockCnL;
    public GUITexture Buy1;
    public GUITexture Buy2;
    public GUITexture Buy3;
    public GUITexture Buy4;
    public GUITexture black_bg;
    public GUITexture noAddTxt;
    public GUITexture UnlockCrocTxt;
    public GUITexture UnlockLevelsTxt;
    public GUITexture UnlockCrocNLvlTxt;


    Vector2 HomeStorePrePos;
    Vector2 NoAddsPrePos;
    Vector2 UnlockCrocsPrePos;
    Vector2 UnlockCnLPrePos;
    Vector2 Buy1PrePos;
    Vector2 Buy2PrePos;
    Vector2 Buy3PrePos;
    Vector2 Buy4PrePos;

    Vector2 HomeStorePos = new Vector2(0.17f, 0.91f);
    Vector2 NoAddsPos = new Vector2(0.1f, 0.3f);
    Vector2 UnlockCrocsPos = new Vector2(0.4f, 0.3f);
    Vector2 UnlockLvlsPos = new Vector2(0.4f, 0.3f);
    Vector2 UnlockCnLPos = new Vector2(0.7f, 0.3f);
    Vector2 Buy1Pos = new Vector2(0.125f, 0.04f);
    Vector2 Buy2Pos = new Vector2(0.425f, 0.04f);
    Vector2 Buy3Pos = new Vector2(0.725f, 0.04f);
    Vector2 Buy4Pos = new Vector2(0.725f, 0.04f);
    
    // main cameras
    public GameObject MyCamera;
    public Transform CamPosSet;
    public Transform CamPosStore;
    public Transform CamPosMain;


    // other vars

    public static int showedtimes = 0;


	/// <summary>
	/// Clears the coin labels so nothing shows until displayCoins runs, and scales fonts to screen
	/// width: at 1280 pixels wide that gives 32 and 38.
	/// </summary>
	void Awake()
	{
		MoneyAvail.text = "";
		DollarSign.text = "";

        MoneyAvail.fontSize = Mathf.RoundToInt(Screen.width * 0.025f);
		DollarSign.fontSize = Mathf.RoundToInt(Screen.width * 0.03f);
	}
	
	/// <summary>
	/// Every PrePos capture must run before any tween starts, otherwise the recorded hidden
	/// position would be a point partway through an animation.
	/// </summary>
	void Start()
	{
        // The ad call is made only when an OBMENOAdsManager instance exists, so the menu still
        // works in a scene that has none.
        if (OBMENOAdsManager.Instance)
        {
            OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
        }

        titlePrePos = Title.transform.position;
        PlayPrePos = Play.transform.position;
        MGamesMenuPrePos = MGamesMenu.transform.position;
		ShareMenuuPrePos = RateUS_btn.transform.position;
        upperStripPrePos = upperstrip.transform.position;
        downStripPrePos = downstrip.transform.position;
		removeaddPrePos =removeadds_btn.transform.position;
        titlePrePos = Title.transform.position;
        StorePrePos = store_btn.transform.position;
        SettingsPrePos = setting_btn.transform.position;

        HomeSetPrePos = HomeSet.transform.position;
        SoundSetPrePos = SoundSet.transform.position;
        PromoSetPrePos = promo_btn.transform.position;
        MGamesSetPrePos = MGamesSet.transform.position;
        LogoSetPrePos = LogoSet.transform.position;

        HomeStorePrePos = HomeStore.transform.position;
        NoAddsPrePos = NoAdds.transform.position;
        UnlockCnLPrePos = UnlockCnL.transform.position;
        UnlockCrocsPrePos = UnlockCrocs.transform.position;
        Buy1PrePos = Buy1.transform.position;
        Buy2PrePos = Buy2.transform.position;
        Buy3PrePos = Buy3.transform.position;
        Buy4PrePos = Buy4.transform.position;

        // The sizes are the textures' pixel sizes on the 1280x800 design page and are rescaled to
        // the current screen by GuiTextureSizer.
        GuiTextureSizer(Title, 633f, 586f);
		GuiTextureSizer(Play, 183f, 55f);
		GuiTextureSizer(MGamesMenu, 317f, 58f);
		GuiTextureSizer(RateUS_btn, 180, 58);
		GuiTextureSizer(setting_btn, 234f, 71f);
		GuiTextureSizer(removeadds_btn, 242, 43);
		GuiTextureSizer(store_btn, 63f, 52f);
        GuiTextureSizer(upperstrip, 1280f, 98f);
        GuiTextureSizer(downstrip, 1280f, 151f);
        GuiTextureSizer(promo_btn, 287, 60);
        

        GuiTextureSizer(HomeStore,132,60);
        GuiTextureSizer(NoAdds, 233, 338);
        GuiTextureSizer(UnlockCnL, 233, 338);
        GuiTextureSizer(UnlockCrocs, 233, 338);
        GuiTextureSizer(UnlockLvls, 233, 338);
        GuiTextureSizer(Buy1, 158, 64);
        GuiTextureSizer(Buy2, 158, 64);
        GuiTextureSizer(Buy3, 158, 64);
        GuiTextureSizer(Buy4, 158, 64);
        GuiTextureSizer(noAddTxt, 104, 30);
        GuiTextureSizer(UnlockCrocTxt, 155, 50);
        GuiTextureSizer(UnlockLevelsTxt, 110, 50);
        GuiTextureSizer(UnlockCrocNLvlTxt, 240, 55);
        GuiTextureSizer(black_bg, 500, 340);
        GuiTextureSizer(storeTitle, 239, 56);

        GuiTextureSizer(HomeSet, 132, 60);
        GuiTextureSizer(LogoSet, 842, 433);
        GuiTextureSizer(SoundSet, 256, 64);
        GuiTextureSizer(MGamesSet, 317f, 58f);

        
        // On the store path TweenMainMenu still runs first, but because InitTween is "Store" it
        // only slides in the top and bottom strips; the store then animates in and DeTweenMainMenu
        // keeps the main buttons at their hidden positions.
        if (InitTween == "Store")
        {
            MenuShowing = "Main";
            TweenMainMenu();
            JStore.jstoreObj.checkLocks();
            GameManagerNew.Instance.currentState = PageState.STORE;
            MenuShowing = "Store";
            TweenStore();
            DeTweenMainMenu();
            
        }
        else
        {
            MenuShowing = "Main";
            // The half-second Invoke delays the opening animation after the scene loads; the store
            // path above runs with no such delay.
            Invoke("TweenMainMenu", 0.5f);
        }
	}
	
	void Update()
	{
        // Clicks are ignored while the ads manager reports IsExitShowing, but the Escape handling
        // below still runs in that case.
        if (!OBMENOAdsManager.Instance || OBMENOAdsManager.Instance.IsExitShowing == false)
        {
            InputActions();
        }
		// In the editor the left arrow key stands in for Escape; only the SETTING and STORE states
		// react, returning to the main menu, while every other state ignores the key.
		if(Input.GetKeyDown(KeyCode.Escape) || (Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow)))
		{
			switch(GameManagerNew.Instance.currentState)
			{
				case PageState.MAIN_MENU:
					break;
				case PageState.SETTING:

                        GameManagerNew.Instance.currentState = PageState.MAIN_MENU;
                        MenuShowing = "Main";
                        DeTweenSettings();
                        // TweenMainMenu is started one second later, while the settings elements
                        // are still moving out, so the two animations overlap.
                        Invoke("TweenMainMenu", 1f);
					break;
				case PageState.HELP:
					break;
				case PageState.STORE:
					
                        GameManagerNew.Instance.currentState = PageState.MAIN_MENU;
                        MenuShowing = "Main";
                        DeTweenStore();
                        Invoke("TweenMainMenu", 1f);

					break;
				case PageState.LEVEL_SELECTION:
					break;
					
				case PageState.CROC_SELECTION:
					break;
					
			}
		}
		
		
	}
	
    
    /// <summary>
    /// Each button is tested on its own rather than in an else-if chain, so every button whose
    /// screen rect holds the pointer on release fires, whichever page is showing at the time.
    /// </summary>
    void InputActions()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // GetScreenRect gives the texture's rectangle in screen pixels, which is the same
            // space Input.mousePosition uses.
            if (MGamesMenu.GetScreenRect().Contains(Input.mousePosition))
            {
                print("more games");
                if (OBMENOAdsManager.Instance)
                    OBMENOAdsManager.Instance.ShowMoreGames();
            }

            if (RateUS_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                print("rate us");

                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crocodilegame&hl=en");
            }

            if (Play.GetScreenRect().Contains(Input.mousePosition))
            {
                // Play raises the static unLockCrocodileCount before loading the CrocSelection
                // scene, so the value goes up by one on every press.
                GameManagerNew.unLockCrocodileCount++;
                
                GameManagerNew.Instance.currentState = PageState.CROC_SELECTION;
                Application.LoadLevel("CrocSelection");
            }
            
            if (setting_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                GameManagerNew.Instance.currentState = PageState.SETTING;
                MenuShowing = "Settings";
                TweenSettings();
                DeTweenMainMenu();
            }

			if(removeadds_btn.GetScreenRect().Contains(Input.mousePosition))
			{
                Debug.Log("remove ads");
				// Starts a purchase of the first entry in OBMENOInApps.Instance.allSkus; nothing
				// in this method checks the result.
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
			}
			
            if (store_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                // checkLocks runs before the store animates in, so the store can refresh its lock
                // state before it is shown.
                JStore.jstoreObj.checkLocks();
                GameManagerNew.Instance.currentState = PageState.STORE;
                MenuShowing = "Store";
                TweenStore();
                DeTweenMainMenu();
            }
            // HomeSet and HomeStore do the same job as Escape for their pages: they set the state
            // back to MAIN_MENU, move their page out and bring the main menu back after one
            // second.
            if(HomeSet.GetScreenRect().Contains(Input.mousePosition))
            {
                GameManagerNew.Instance.currentState = PageState.MAIN_MENU;
                MenuShowing = "Main";
                DeTweenSettings();
                Invoke("TweenMainMenu", 1f);
            }
            if (HomeStore.GetScreenRect().Contains(Input.mousePosition))
            {
                GameManagerNew.Instance.currentState = PageState.MAIN_MENU;
                MenuShowing = "Main";
                DeTweenStore();
                Invoke("TweenMainMenu", 1f);
            }
            if (MGamesSet.GetScreenRect().Contains(Input.mousePosition))
            {
                Debug.Log("More Games");
                if (OBMENOAdsManager.Instance)
                    OBMENOAdsManager.Instance.ShowMoreGames();
            }
        }
    }




    /// <summary>
    /// Brings the main page in. The strips always slide to their y targets, but the buttons, title
    /// and coin display come in only when InitTween is not "Store".
    /// </summary>
    void TweenMainMenu()
    {
        // showedtimes counts calls to this method, including the short version used on the store
        // path in Start.
        showedtimes++;

        iTween.MoveTo(upperstrip.gameObject, iTween.Hash("y", upperStripPos.y, "time", 1, "delay", 0.1, "easetype", " easeOutExpo"));
        iTween.MoveTo(downstrip.gameObject, iTween.Hash("y", downStripPos.y, "time", 1, "delay", 0.1, "easetype", " easeOutExpo"));
        if (InitTween != "Store")
        {
            iTween.MoveTo(Play.gameObject, iTween.Hash("x", PlayPos.x, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(MGamesMenu.gameObject, iTween.Hash("y", MGamesMenuPos.y, "time", 2.2, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(RateUS_btn.gameObject, iTween.Hash("y", ShareMenuPos.y, "time", 2.4, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(store_btn.gameObject, iTween.Hash("y", StorePos.y, "time", 2.4, "delay", 0.1, "easetype", "easeOutExpo"));
		    iTween.MoveTo(setting_btn.gameObject, iTween.Hash("x", SettingsPos.x, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(removeadds_btn.gameObject, iTween.Hash("x", removeAddPos.x, "time", 2.4, "delay", 0.1, "easetype", "easeOutExpo"));
            // The title uses an elastic ease that waits a full second, so it arrives after the
            // buttons have started moving.
            iTween.MoveTo(Title.gameObject, iTween.Hash("x", TitlePos.x, "time", 0.5, "delay", 1, "easetype", "easeInElastic"));
            // Coins appear one second in, around when the buttons have mostly reached their
            // targets.
            Invoke("displayCoins",1f);
        }


        // Clearing InitTween here means later returns from settings or the store run the full
        // main-page animation.
        InitTween = "";
    }
	
	/// <summary>
	/// Reads the saved TotalScore; PlayerPrefs.GetInt returns 0 when the key is missing, so a new
	/// player sees 0.
	/// </summary>
	void displayCoins()
	{
		MoneyAvail.text = PlayerPrefs.GetInt("TotalScore").ToString();
		DollarSign.text = "$";
	}
	
    /// <summary>
    /// The coin labels are cleared at once rather than animated, so they vanish as soon as the main
    /// page starts to leave; the strips are not moved back and stay visible under the other pages.
    /// </summary>
    void DeTweenMainMenu()
    {
		MoneyAvail.text = "";
		DollarSign.text = "";
        iTween.MoveTo(Play.gameObject, iTween.Hash("x", PlayPrePos.x, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(MGamesMenu.gameObject, iTween.Hash("y", MGamesMenuPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(RateUS_btn.gameObject, iTween.Hash("y", ShareMenuuPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(store_btn.gameObject, iTween.Hash("y", StorePrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(setting_btn.gameObject, iTween.Hash("x", SettingsPrePos.x, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(removeadds_btn.gameObject, iTween.Hash("x", removeaddPrePos.x, "time", 2.4, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Title.gameObject, iTween.Hash("x", titlePrePos.x, "time", 0.5, "delay", 0.1, "easetype", "easeOutExpo"));

    }

    /// <summary>
    /// Settings elements move on both axes, from their recorded positions to the fixed targets, all
    /// with the same timing so they arrive together.
    /// </summary>
    void TweenSettings()
    {
        iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x", HomeSetPos.x, "y", HomeSetPos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(MGamesSet.gameObject, iTween.Hash("x", MGamesSetPos.x, "y", MGamesSetPos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x", SoundSetPos.x, "y", SoundSetPos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(LogoSet.gameObject, iTween.Hash("x", LogoSetPos.x, "y", LogoSetPos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(promo_btn.gameObject, iTween.Hash("x", PromoSetPos.x, "y", PromoSetPos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));

    }
    /// <summary>
    /// Mirrors TweenSettings, sending the same elements back to the positions recorded in Start.
    /// </summary>
    void DeTweenSettings()
    {
        iTween.MoveTo(HomeSet.gameObject, iTween.Hash("x", HomeSetPrePos.x, "y", HomeSetPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(MGamesSet.gameObject, iTween.Hash("x", MGamesSetPrePos.x, "y", MGamesSetPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(SoundSet.gameObject, iTween.Hash("x", SoundSetPrePos.x, "y", SoundSetPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(LogoSet.gameObject, iTween.Hash("x", LogoSetPrePos.x, "y", LogoSetPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(promo_btn.gameObject, iTween.Hash("x", PromoSetPrePos.x, "y", PromoSetPrePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
    }

    /// <summary>
    /// The store title and dark backdrop fade in over 0.2 seconds; the backdrop stops at alpha 0.45
    /// so the menu behind stays partly visible.
    /// </summary>
    void TweenStore()
    {
        iTween.FadeTo(storeTitle.gameObject, iTween.Hash("alpha", 1, "time", 0.2));
        iTween.FadeTo(black_bg.gameObject, iTween.Hash("alpha", 0.45, "time", 0.2));
        iTween.MoveTo(HomeStore.gameObject, iTween.Hash("x", HomeStorePos.x, "y", HomeStorePos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        // The product panels and their captions are not moved; they only fade in over two seconds,
        // so they stay where they were placed in the scene.
        iTween.FadeTo(NoAdds.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockLvls.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockCnL.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockCrocs.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(noAddTxt.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockLevelsTxt.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockCrocTxt.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        iTween.FadeTo(UnlockCrocNLvlTxt.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.1));
        // The buy buttons slide only vertically to y 0.04, keeping their scene x positions.
        iTween.MoveTo(Buy1.gameObject, iTween.Hash("y", Buy1Pos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Buy2.gameObject, iTween.Hash("y", Buy2Pos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Buy3.gameObject, iTween.Hash("y", Buy3Pos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Buy4.gameObject, iTween.Hash("y", Buy4Pos.y, "time", 1.9, "delay", 0.1, "easetype", "easeOutExpo"));

    }
    /// <summary>
    /// Undoes TweenStore. Fades take 0.5 seconds instead of 2, and the moving parts use spring
    /// easing, so they overshoot slightly before settling at their recorded positions.
    /// </summary>
    void DeTweenStore()
    {
        iTween.FadeTo(storeTitle.gameObject, iTween.Hash("alpha", 0, "time", 0.2));
        iTween.FadeTo(black_bg.gameObject, iTween.Hash("alpha", 0, "time", 0.2));
        iTween.MoveTo(HomeStore.gameObject, iTween.Hash("x", HomeStorePrePos.x, "y", HomeStorePrePos.y, "time", 1.9, "delay", 0.1, "easetype", "spring"));
        iTween.FadeTo(NoAdds.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockLvls.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockCnL.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockCrocs.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(noAddTxt.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockLevelsTxt.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockCrocTxt.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.FadeTo(UnlockCrocNLvlTxt.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
        iTween.MoveTo(Buy1.gameObject, iTween.Hash("y", Buy1PrePos.y, "time", 1.9, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Buy2.gameObject, iTween.Hash("y", Buy2PrePos.y, "time", 1.9, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Buy3.gameObject, iTween.Hash("y", Buy3PrePos.y, "time", 1.9, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Buy4.gameObject, iTween.Hash("y", Buy4PrePos.y, "time", 1.9, "delay", 0.1, "easetype", "spring"));
    }

    /// <summary>
    /// The design page size that every width and height passed to GuiTextureSizer is measured
    /// against.
    /// </summary>
    float buildTexPageWidth = 1280;
    float buildTexPageHeight = 800;


    /// <summary>
    /// Scales a texture by the ratio of the screen to the 1280x800 design page, with the inset
    /// starting at the texture's own position. For example, Play at 183x55 on a 1920x1080 screen
    /// becomes 1920*183/1280 = 274.5 by 1080*55/800 = 74.25 pixels. Width and height are scaled
    /// separately, so the aspect ratio stretches when the screen shape differs from 16:10.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }


    /// <summary>
    /// Set to "Main", "Settings" or "Store" whenever the page changes.
    /// </summary>
    string MenuShowing = "";
}
