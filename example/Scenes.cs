// The scenes, built as their scene files would hold them: objects, names, tags, positions and the
// public fields the inspector sets. Art is blank placeholders. A panel's hidden spot is off screen
// along the axis it slides, its other coordinate on screen.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>The engine's scene hook; LevelSelection, LevelFail and any other name load empty.</summary>
	public static bool Build(string level)
	{
		// Load logs any false return as an empty scene.
		switch (level)
		{
			case "Splash":
				Splash();
				return true;
			case "Menu":
				Menu();
				return true;
			case "CrocSelection":
				CrocSelection();
				return true;
			case "Loading":
				Loading();
				return true;
			case "Level":
				Level();
				return true;
		}
		return false;
	}

	/// <summary>The sounds the scripts load, as blank clips, and the Bullet prefab.</summary>
	public static void AddAssets()
	{
		// Resources.Add names each clip after its path, so AudioSource.Play logs these names.
		foreach (string sound in new[] { "LoadingSound", "CROCODILE WALK", "CROCODILE SWIM", "PEOPLE SCREAM", "HitMuliple", "INSTRUCTION PAGE_B4PLAY AREA" })
			Resources.Add(sound, new AudioClip());
		// The kinematic Bullet leaves the scene list when registered, so Named and Show never find
		// it.
		GameObject bullet = new GameObject();
		bullet.tag = "Bullet";
		bullet.AddComponent<Rigidbody>().isKinematic = true;
		Resources.Add("Bullet", bullet);
	}

	/// <summary>The first object with that name, active or not.</summary>
	public static GameObject Named(string name)
	{
		// Searches in creation order, so objects kept from earlier scenes, such as SplashScreen,
		// are checked first.
		foreach (GameObject g in Engine.objects)
			if (g.name == name)
				return g;
		throw new ArgumentException("no object named " + name);
	}

	static void Splash()
	{
		GUITexture splash = Tex("SplashScreen", 0, 0);
		// SplasLoading gets the very texture it sits on.
		splash.gameObject.AddComponent<SplasLoading>().SplasScreen = splash;
		Object.DontDestroyOnLoad(splash);
		Obj("LoadXML").AddComponent<LoadXML>();
		ImageLoaderDaldalor promo = Obj("ImageLoader").AddComponent<ImageLoaderDaldalor>();
		promo.closeBtnGui = Tex("CloseBtn", 0.92f, 0.88f);
		promo.menuLevelName = "Menu";
		Obj("GSConfig").AddComponent<GSConfig>();
		Obj("AdsManager").AddComponent<OBMENOAdsManager>();
	}

	static void Menu()
	{
		Obj("MyCamera").tag = "MainCamera";
		Tex("Title", -0.6f, 0.18f);
		// "Play" at x 1.2 lands at 1536 pixels, past the 1280-pixel screen edge, until a script
		// slides it in.
		Tex("Play", 1.2f, 0.035f);
		Tex("MGamesMenu", 0.4f, -0.2f);
		Tex("RateUS_btn", 0.45f, 1.2f);
		Tex("store_btn", 0.88f, 1.2f);
		Tex("setting_btn", -0.3f, 0.035f);
		Tex("removeadds_btn", 1.2f, 0.21f);
		Tex("upperstrip", 0, 1.1f);
		Tex("downstrip", 0, -0.3f);
		Text("MoneyAvail", 0.12f, 0.96f);
		Text("DollarSign", 0.1f, 0.96f);
		Tex("HomeSet", -0.5f, 0.91f);
		Tex("SoundSet", -0.5f, 0.05f);
		Tex("MGamesSet", 1.3f, 0.05f);
		Tex("LogoSet", -0.9f, 0.25f);
		Tex("promo_btn", 1.3f, 0.055f);
		Tex("HomeStore", -0.5f, 0.91f);
		// Alpha 0 keeps these hidden in Show until a script raises it.
		Tex("storeTitle", 0.4f, 0.85f).color = Clear();
		Tex("black_bg", 0.3f, 0.25f).color = Clear();
		// The four cards fade in place, side by side; their buy buttons rise along y under them.
		string[] cards = { "NoAdds", "UnlockCrocs", "UnlockLvls", "UnlockCnL" };
		string[] labels = { "noAddTxt", "UnlockCrocTxt", "UnlockLevelsTxt", "UnlockCrocNLvlTxt" };
		for (int i = 0; i < 4; i++)
		{
			// Cards sit at x 0.02, 0.27, 0.52 and 0.77. Their buy buttons start at y -0.2, below
			// the screen.
			Tex(cards[i], 0.02f + 0.25f * i, 0.3f).color = Clear();
			Tex(labels[i], 0.05f + 0.25f * i, 0.74f).color = Clear();
			Tex("Buy" + (i + 1), 0.049f + 0.25f * i, -0.2f);
		}
		JStore store = Obj("Store").AddComponent<JStore>();
		// Set by hand because the field names btn1 to btn4 match no object, so Link could not fill
		// them.
		store.btn1 = Named("Buy1").guiTexture;
		store.btn2 = Named("Buy2").guiTexture;
		store.btn3 = Named("Buy3").guiTexture;
		store.btn4 = Named("Buy4").guiTexture;
		store.storeObj = store.gameObject;
		SoundOnOff sound = Named("SoundSet").AddComponent<SoundOnOff>();
		sound.onTexture = Blank("SoundOn");
		sound.OffTexture = Blank("SoundOff");
		// Linked last, once every object exists. Link only finds objects already created.
		Link(Obj("Menu").AddComponent<MenuHandler>());
	}

	static void CrocSelection()
	{
		GameObject camera = Obj("MyCamera", 20, 62, -20);
		camera.tag = "MainCamera";
		Tex("NextButton", 0.92f, 0.45f);
		Tex("PrevButton", 0.01f, 0.45f);
		Tex("BuyButn", 0.44f, 0.05f);
		Tex("Back", 0.02f, 0.9f);
		Tex("Lock", 0.42f, 0.4f);
		Tex("MoneyPatch", 0.3f, 0.9f);
		Tex("Title", 0.31f, 0.82f);
		Tex("HiddenSelector", 0.1875f, 0.18f);
		Tex("upperDeck", 0, 0.81f);
		Tex("lowerDeck", 0, 0);
		Tex("UnlockAllCrocsBtn", 0.74f, 0.88f);
		Text("MoneyAvail", 0.38f, 0.95f);
		Text("PriceLable", 0.42f, 0.2f);
		Text("DollarLabel", 0.35f, 0.95f);
		GameObject[] crocs = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Each point sits at x 0, 10 ... 40, y 60, z -10, and its crocodile sits 3 lower at z
			// 0.
			Obj("Pos" + (i + 1), 10 * i, 60, -10);
			crocs[i] = Obj("Croc" + (i + 1), 10 * i, 57, 0);
			crocs[i].AddComponent<Animation>();
			crocs[i].AddComponent<AnimSpeedLimitor>();
		}
		// Starts at the first point's spot.
		GameObject selector = Obj("Selector", 0, 60, -10);
		selector.AddComponent<AnimSpeedLimitor>();
		SelectMe select = selector.AddComponent<SelectMe>();
		Link(select);
		// These are set after Link, so they win over anything it set. A Camera field is never
		// filled by Link.
		select.MyCamera = camera.AddComponent<Camera>();
		select.CrocType = crocs;
		select.Select = Blank("Select");
		select.Buy = Blank("Buy");
	}

	static void Loading()
	{
		Obj("MainCamera").tag = "MainCamera";
		Tex("LoadingBG", 0, 0);
		Tex("BG", 0, 0);
		Tex("Loader", 0.45f, 0.1f);
		Text("TaskText", 0.1f, 0.5f);
		Text("taskTitle", 0.1f, 0.6f);
		GameObject screen = Obj("LoadingScreen");
		// The type needs global:: because inside this class the plain name means the Loading
		// method.
		global::Loading loading = screen.AddComponent<global::Loading>();
		Link(loading);
		loading.LoaderImg = new Texture[] { Blank("Loader") };
		loading.LoadingBar = new Texture[] { Blank("BarFrame"), Blank("BarFill") };
		loading.fontStyle = new GUIStyle();
		LoadingHandler handler = screen.AddComponent<LoadingHandler>();
		Link(handler);
		// Both scripts share one array instance, so a change made through either one shows in the
		// other.
		handler.LoadingBar = loading.LoadingBar;
		handler.fontStyle = new GUIStyle();
		GameObject croc = Obj("LoadingCroc", -6, 0, 0);
		croc.AddComponent<Animation>();
		croc.AddComponent<LoadingCrocAnim>().target = Obj("CrocTarget");
	}

	static void Level()
	{
		// Level selection is not in this code: the level chosen is the stored "Level".
		TaskTextManager.levelnoForTask = PlayerPrefs.GetInt("Level");
		// GetInt gives 0 when "Level" is unset or stored as a string.
		Tex("blackBG", 0, 0);
		Tex("Upper_Strip", 0, 0.878f);
		Tex("HealthBarFill", 0.02f, 0.92f);
		Tex("HealthBarFrame", 0.02f, 0.92f);
		Tex("HealthCroc", 0.2f, 0.92f);
		Tex("TimerIcon", 0.45f, 0.92f);
		Tex("CounterIcon", 0.62f, 0.92f);
		Tex("ScoreIcon", 0.78f, 0.92f);
		Tex("TaskPatch", 0.22f, 0.45f);
		Tex("TaskClose", 0.78f, 0.52f);
		Tex("AttackButn", 0.88f, 0.05f);
		// Only these two get an inset here. navigationBtn lands at (38.4, 40) with a 150-pixel
		// size, so it shows from the start.
		Tex("navigationBtn", 0.03f, 0.05f).pixelInset = new Rect(0, 0, 150, 150);
		Tex("pauseHud", 0.94f, 0.88f).pixelInset = new Rect(0, 0, 64, 64);
		Text("ScorePop", 0.5f, 0.4f);
		Text("TaskText", 0, 0);
		Text("DebugText", 0.47f, 0.93f);
		GameObject help = Obj("HelpObjects");
		GUITexture[] screens = new GUITexture[5];
		for (int i = 0; i < 5; i++)
		{
			screens[i] = Tex("HelpScreen" + i, 0.3f, 0.3f);
			// All the help screens sit under HelpObjects, so deactivating it hides them all
			// through activeInHierarchy.
			screens[i].transform.parent = help.transform;
		}
		Obj("Ground").tag = "Ground";
		Obj("Water", 0, -1, 20).tag = "Water";

		GameObject croc = Obj("Crocodile");
		// The Player tag is what the runner's hit and stay commands look up.
		croc.tag = "Player";
		croc.AddComponent<Animation>();
		croc.AddComponent<AudioSource>();
		croc.AddComponent<Rigidbody>();
		// The crocodile stands at the origin, so these offsets are the same in world and parent
		// space.
		Child("CamLookAt", croc, 0, 2, 0);
		Child("NewCamPos", croc, 0, 5, -10);
		Child("ShooterTarget", croc, 0, 0, 0);
		Controller controller = croc.AddComponent<Controller>();
		Link(controller);
		controller.helpScreens = screens;

		GameObject camera = Obj("MainCamera", 0, 5, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<SmooothCamera>();

		GameObject enemy = Obj("Enemy", 0, 0, 40);
		// The two-second Shoot clip plays for 100 frames, while other states get one-second clips.
		enemy.AddComponent<Animation>().AddClip(new AnimationClip { length = 2 }, "Shoot");
		Child("SpawnPoint", enemy, 0, 1.5f, 0.5f);
		Link(enemy.AddComponent<Shooter>());

		GameObject walker = Obj("Walker", 10, 0, 10);
		// Pos2 lies 3 units along x from Pos1, where the walker starts.
		Obj("Pos1", 10, 0, 10);
		Obj("Pos2", 13, 0, 10);
		Link(walker.AddComponent<Walk>());
		// Added last, after levelnoForTask was set at the top of this method.
		Text("LevelTask", 0.05f, 0.7f).gameObject.AddComponent<TaskTextManager>();
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static void Child(string name, GameObject parent, float x, float y, float z)
	{
		Obj(name, x, y, z).transform.parent = parent.transform;
	}

	/// <summary>A GUITexture at a viewport position, showing a blank texture of its name; scripts size most insets.</summary>
	static GUITexture Tex(string name, float x, float y)
	{
		GUITexture t = Obj(name, x, y).AddComponent<GUITexture>();
		t.texture = Blank(name);
		return t;
	}

	static GUIText Text(string name, float x, float y)
	{
		return Obj(name, x, y).AddComponent<GUIText>();
	}

	static Texture2D Blank(string name)
	{
		// A 1 by 1 size is enough, since only the name is ever read back.
		return new Texture2D(1, 1) { name = name };
	}

	static Color Clear()
	{
		// Mid-grey with alpha 0, while a new GUITexture starts at alpha 0.5.
		return new Color(0.5f, 0.5f, 0.5f, 0);
	}

	/// <summary>As the inspector links them: each public object, transform, GUITexture or GUIText field to the scene object of its name.</summary>
	static void Link(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Takes the first object of that name in creation order. A field with no matching
			// object, or of another type such as an array, keeps its value, and a GUITexture or
			// GUIText field gets null when the object lacks that component.
			GameObject g = Engine.objects.Find(o => o.name == f.Name);
			if (g == null)
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, g);
			else if (f.FieldType == typeof(Transform))
				f.SetValue(script, g.transform);
			else if (f.FieldType == typeof(GUITexture))
				f.SetValue(script, g.guiTexture);
			else if (f.FieldType == typeof(GUIText))
				f.SetValue(script, g.guiText);
		}
	}
}
