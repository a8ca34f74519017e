// The game's scenes as the Unity editor would hold them, built in code: objects named like the
// fields that hold them, blank textures, every public field a script reads filled. GUI positions
// are viewport units (0 to 1) and sizes are pixels of the 1280 × 800 layout.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each static builder here fills one scene with its objects, and Register hands them to Engine
/// under the names that Application.LoadLevel(string) and the host's load command look up. Tex
/// records every GUITexture it makes in the shared made list, so a builder can pass one page's
/// textures on to that page's GUI script.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("MenuScene", MenuScene);
		Engine.AddScene("Game", Game);
		Engine.AddScene("MenuGUI", MenuGUI);
	}

	/// <summary>
	/// Every GUITexture made by Tex since the last Clear. Builders clear it first and again after
	/// copying it into a script's MyGUITextures, so each array holds one page's textures only; in
	/// Game, for example, GUIFixer ends up with just the two unlock pop-ups made after the
	/// level-fail panel's Clear.
	/// </summary>
	static List<GUITexture> made = new List<GUITexture>();

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		// The position is set after the parent, as a local position, so for a child x, y and z are
		// offsets from its parent.
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// A texture with only a name and a size; Tex takes its pixelInset from that size, and
	/// SoundButton sizes the off texture to match the on one.
	/// </summary>
	static Texture Blank(string name, int width, int height) { return new Texture { name = name, width = width, height = height }; }

	/// <summary>A GUITexture sized by its pixelInset (local scale 0, 0, 1), its lower left corner at (x, y).</summary>
	static GUITexture Tex(string name, float x, float y, int width, int height, float alpha = 0.5f, GameObject parent = null)
	{
		GameObject g = Obj(name, x, y, 0, parent);
		g.transform.localScale = new Vector3(0, 0, 1);
		GUITexture texture = g.AddComponent<GUITexture>();
		texture.texture = Blank(name, width, height);
		texture.pixelInset = new Rect(0, 0, width, height);
		// Alpha defaults to 0.5, and builders pass 0 for parts that start unseen. Host.Look leaves
		// out a texture whose alpha is 0, yet Host.Point still finds it by name when its middle is
		// on screen.
		texture.color.a = alpha;
		made.Add(texture);
		return texture;
	}

	/// <summary>A GUITexture hidden by a negative scale, as the scripts hide panels and pop-ups.</summary>
	static GUITexture Panel(string name, float x, float y, int width, int height, float scaleX, float scaleY, GameObject parent = null)
	{
		GUITexture texture = Tex(name, x, y, width, height, 0.5f, parent);
		// Only the x and y scale change from what Tex set; the inset, the alpha of 0.5 and the
		// entry in made stay, so a panel goes to its page's GUI script with the rest of the page.
		texture.transform.localScale = new Vector3(scaleX, scaleY, 1);
		return texture;
	}

	static GUIText Text(string name, float x, float y, string text = "", GameObject parent = null)
	{
		// A GUIText takes no part in made; labels reach the GUI scripts through their Texts arrays
		// instead.
		GUIText label = Obj(name, x, y, 0, parent).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static GameObject Sound(string name, GameObject parent)
	{
		GameObject g = Obj(name, 0, 0, 0, parent);
		// An object with an AudioSource and nothing else; Game later starts three of them through
		// their audio property.
		g.AddComponent<AudioSource>();
		return g;
	}

	static Collider Box(string name, float x, float y, float z, Vector3 size, string tag, bool trigger, GameObject parent = null)
	{
		GameObject g = Obj(name, x, y, z, parent);
		// The tag is what tells these boxes apart: cars get Car_01 to Car_05, tunnel bars
		// TunnelTrigger, obstacle slots ObstcleObj and their triggers ObstcleTrigger. Host.Look
		// prints it beside each collider it lists.
		g.tag = tag;
		Collider box = g.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Animated(string name)
	{
		GameObject g = Obj(name);
		g.AddComponent<Animator>().enabled = false;
		return g;
	}

	static GameSounds Sounds()
	{
		// Each call makes a fresh GameSounds object, and both MenuScene and Game call it, so each
		// of those scenes has its own eleven sources, each a child named after the field that
		// holds it.
		GameObject g = Obj("GameSounds");
		GameSounds sounds = g.AddComponent<GameSounds>();
		sounds.MenuStartSound = Sound("MenuStartSound", g);
		sounds.Sound_MenuIn = Sound("Sound_MenuIn", g);
		sounds.Sound_MenuBG = Sound("Sound_MenuBG", g);
		sounds.Sound_Button = Sound("Sound_Button", g);
		sounds.Sound_Amb = Sound("Sound_Amb", g);
		sounds.Sound_GlassDown = Sound("Sound_GlassDown", g);
		sounds.Sound_CarSelBtn = Sound("Sound_CarSelBtn", g);
		sounds.Sound_PlayArea = Sound("Sound_PlayArea", g);
		sounds.Sound_Crash = Sound("Sound_Crash", g);
		sounds.Sound_Fail = Sound("Sound_Fail", g);
		sounds.Sound_Accel = Sound("Sound_Accel", g);
		return sounds;
	}

	static Sound_RS SoundButton(GUITexture button)
	{
		// Sound_RS goes on the button's own object; its on texture is the button's texture as
		// made, its off texture a blank named Sound_Off of the same size, 128 × 128 on the
		// settings page and 128 × 96 on the pause page.
		Sound_RS sound = button.gameObject.AddComponent<Sound_RS>();
		sound.Sound_Btn = button;
		sound.Sound_On_Texture = button.texture;
		sound.Sound_Off_Texture = Blank("Sound_Off", button.texture.width, button.texture.height);
		return sound;
	}

	static GUITexture MoreGames(GUITexture button)
	{
		// Returns the same button, so a call can wrap Tex inline.
		button.gameObject.AddComponent<MoreGamesBtn>();
		return button;
	}

	static void Loading()
	{
		made.Clear();
		GameObject g = Obj("Loading");
		// Loading_RS, LoadingText and SoundReset all sit on the one Loading object.
		Loading_RS loading = g.AddComponent<Loading_RS>();
		// At 0, 0 and 1280 × 800 pixels, loading_Gui covers the whole screen of the layout.
		loading.loading_Gui = Tex("loading_Gui", 0, 0, 1280, 800);
		LoadingText text = g.AddComponent<LoadingText>();
		text.Text_Loading = Obj("Text_Loading", 0.45f, 0.1f).AddComponent<TextMesh>();
		g.AddComponent<SoundReset>();
	}

	static void MenuScene()
	{
		made.Clear();
		// The camera starts at z -90, the CamPos_AtDoor1 spot; CamPos_AtStart is at -100, and the
		// menu and free-view spots at -75.
		GameObject camera = Obj("MainCamera", 0, 0, -90);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// TBDragOrbit starts disabled, so a drag does not turn the camera until it is enabled.
		camera.AddComponent<TBDragOrbit>().enabled = false;
		MenuNew menu = camera.AddComponent<MenuNew>();
		menu.MyCamera = camera;
		menu.CamPos_AtStart = Obj("CamPos_AtStart", 0, 0, -100);
		menu.CamPos_AtDoor1 = Obj("CamPos_AtDoor1", 0, 0, -90);
		menu.CamPos_AtMenu = Obj("CamPos_AtMenu", 0, 0, -75);
		menu.CamPos_AtFreeView = Obj("CamPos_AtFreeView", 0, 0, -75);
		menu.Door = new[] { Animated("Door_Left"), Animated("Door_Right") };
		menu.GlassDoor = new[] { Animated("GlassDoor_Left"), Animated("GlassDoor_Right") };
		menu.camPivot = Obj("camPivot");
		menu.CarBase = Animated("CarBase");
		menu.GlassSet = Obj("GlassSet");
		menu.Title_3d = Obj("Title_3d", 0, 100, -50);
		// FreeParticle lies far to the side at x 1000 and starts inactive.
		menu.FreeParticle = Obj("FreeParticle", 1000, 0, -70);
		menu.FreeParticle.SetActive(false);
		Sounds();

		// Title and menu page
		menu.Btn_TapToCont = Tex("Btn_TapToCont", 0.4f, 0.15f, 256, 64);
		// An x or y of -1.5, -1, -0.5 or 1.5 lies outside the 0-to-1 viewport, so such titles and
		// buttons start off screen, where Host.Point cannot find them.
		menu.Ttl_Extreme = Tex("Ttl_Extreme", 0.3f, 1.5f, 512, 96);
		menu.Ttl_Car = Tex("Ttl_Car", -1.5f, 0.62f, 256, 96);
		menu.Ttl_Stunts = Tex("Ttl_Stunts", 1.5f, 0.62f, 384, 96);
		menu.PlayBar = Tex("PlayBar", 0.3f, 0.28f, 512, 160, 0);
		// A lower left corner at (0.4, 0.3) of 1280 × 800 is pixel 512, 240, so the 256 × 128
		// Btn_Play has its middle at 640, 304, where "tap Btn_Play" presses; its alpha of 0 keeps
		// it out of Host.Look's list.
		menu.Btn_Play = Tex("Btn_Play", 0.4f, 0.3f, 256, 128, 0);
		menu.Btn_Set = Tex("Btn_Set", -1.5f, 0.05f, 128, 128);
		menu.Btn_Store = Tex("Btn_Store", 0.45f, -1, 128, 128);
		menu.Btn_Mg = MoreGames(Tex("Btn_Mg", 1.5f, 0.05f, 128, 128));

		// Store page
		menu.Btn_Home_Str = Tex("Btn_Home_Str", -1.5f, 0.05f, 128, 128);
		menu.Btn_Mg_Str = MoreGames(Tex("Btn_Mg_Str", 1.5f, 0.05f, 128, 128));
		// Panel_Store and Panel_Set share one layout and one negative scale.
		menu.Panel_Store = Panel("Panel_Store", 0.2f, 0.2f, 768, 480, -0.6f, -0.55f);
		menu.Panel_Noads = Tex("Panel_Noads", 0.22f, 0.3f, 320, 256, 0);
		menu.Panel_AllCars = Tex("Panel_AllCars", 0.52f, 0.3f, 320, 256, 0);
		menu.Ttl_Store = Tex("Ttl_Store", 0.4f, 1.5f, 256, 96);
		menu.Btn_Buy1_Str = Tex("Btn_Buy1_Str", -1.5f, 0.32f, 192, 80);
		menu.Btn_Buy2_Str = Tex("Btn_Buy2_Str", 1.5f, 0.32f, 192, 80);
		Store_RS store = Obj("Store").AddComponent<Store_RS>();
		// Store_RS gets the very GUITexture objects held in the menu's buy fields, so both scripts
		// work on the same two buttons.
		store.Btn_Buy_NoAds = menu.Btn_Buy1_Str;
		store.Btn_Buy_UnLckAllTrucks = menu.Btn_Buy2_Str;

		// Settings page
		menu.Panel_Set = Panel("Panel_Set", 0.2f, 0.2f, 768, 480, -0.6f, -0.55f);
		menu.Ttl_Set = Tex("Ttl_Set", 0.4f, 1.5f, 256, 96);
		menu.Btn_Home_Set = Tex("Btn_Home_Set", -1.5f, 0.05f, 128, 128);
		menu.Btn_Mg_Set = MoreGames(Tex("Btn_Mg_Set", 1.5f, 0.05f, 128, 128));
		menu.Btn_Sound_Set = Tex("Btn_Sound_Set", 0.45f, -0.5f, 128, 128);
		SoundButton(menu.Btn_Sound_Set);
		menu.PromoCode = Tex("PromoCode", 0.25f, -0.5f, 192, 80);
		menu.IntegerLogo = Tex("IntegerLogo", 0.6f, 0.5f, 256, 128, 0);
		menu.BlackPNG = Tex("BlackPNG", 0, 0, 1280, 800, 0);
		GUIMenu guiMenu = Obj("GUIMenu").AddComponent<GUIMenu>();
		// made now holds every texture of the title, store and settings pages since the Clear at
		// the start of MenuScene, BlackPNG included, which is also the only entry in FullScreens.
		guiMenu.MyGUITextures = made.ToArray();
		guiMenu.FullScreens = new[] { menu.BlackPNG };
		// Clearing here sends the car-select, emblem, name and free-view textures to GUICarSel
		// below instead of GUIMenu.
		made.Clear();

		// Car select page
		menu.CarIconPanel = Tex("CarIconPanel", 0.78f, 1.5f, 256, 600);
		menu.EmblumPlate = Tex("EmblumPlate", -1.5f, 0.78f, 96, 96);
		menu.NAME_T = Text("NAME_T", -1.5f, 0.85f);
		menu.Btn_Menu_Cs = Tex("Btn_Menu_Cs", -1.5f, 0.05f, 192, 96);
		menu.Btn_Start_Cs = Tex("Btn_Start_Cs", 1.5f, 0.05f, 192, 96);
		menu.CarDetails = new GUITexture[5];
		menu.CarIcons = new GUITexture[5];
		menu.CarIconsGrey = new Texture[5];
		menu.CarIconsGreen = new Texture[5];
		// The car arrays have five entries, the lock and unlock-text arrays four, for cars 2 to 5
		// only, and UnlockCond none.
		menu.MyCars = new GameObject[5];
		menu.IconLocks = new GUITexture[4];
		menu.CarUnLockText = new GameObject[4];
		menu.UnlockCond = new GUITexture[0];
		for (int i = 0; i < 5; i++)
		{
			menu.CarDetails[i] = Tex("CarDetails_" + (i + 1), -1.5f, 0.3f, 320, 192);
			menu.CarIcons[i] = Tex("CarIcon_" + (i + 1), 1.5f, 0.7f - 0.13f * i, 96, 96);
			menu.CarIconsGrey[i] = Blank("CarIconGrey_" + (i + 1), 96, 96);
			menu.CarIconsGreen[i] = Blank("CarIconGreen_" + (i + 1), 96, 96);
			// All five cars share one spot and one solid 3 × 1.5 × 3 box; z -70 lies ahead of the
			// camera at -90, which Host.Look needs before it lists a collider.
			menu.MyCars[i] = Box("MyCar_" + (i + 1), 0, 2.5f, -70, new Vector3(3, 1.5f, 3), "Car_0" + (i + 1), false).gameObject;
			// Car 1 has no lock: each lock is named for car i + 2, and the last pass skips. At i =
			// 0, IconLock_2 sits at y 0.7 − 0.13 = 0.57, the height of CarIcon_2, so each lock
			// lies on the icon of the car it locks.
			if (i == 4) continue;
			menu.IconLocks[i] = Tex("IconLock_" + (i + 2), 1.5f, 0.7f - 0.13f * (i + 1), 48, 48);
			menu.CarUnLockText[i] = Text("CarUnLockText_" + (i + 2), 0.3f, -1.5f, "Unlocks on the road").gameObject;
		}
		menu.Btn_BlankLable = Tex("Btn_BlankLable", 0.1f, 0.88f, 256, 64);
		menu.Btn_Emblume = Tex("Btn_Emblume", 0.02f, 0.78f, 96, 96);
		menu.Emblumes = new Texture[6];
		menu.EmblumIcons = new GUITexture[6];
		for (int i = 0; i < 6; i++)
		{
			menu.Emblumes[i] = Blank("Emblume_" + i, 96, 96);
			// Six icons step 0.1 across from x 0.2 to 0.7 at y 0.4, all at alpha 0.
			menu.EmblumIcons[i] = Tex("EmblumIcon_" + i, 0.2f + 0.1f * i, 0.4f, 96, 96, 0);
		}
		menu.Panel_Emblume = Tex("Panel_Emblume", 0.15f, 0.3f, 896, 320, 0);
		menu.Ttl_Emblume = Tex("Ttl_Emblume", 0.4f, 0.72f, 256, 64, 0);
		menu.Btn_Ok_Emblume = Tex("Btn_Ok_Emblume", 0.45f, 0.25f, 128, 64, 0);

		// Name panel
		menu.NamePanel = Tex("NamePanel", 0.25f, 0.4f, 640, 320, 0);
		menu.Btn_Later = Tex("Btn_Later", 0.3f, 0.55f, 160, 64, 0);
		menu.Btn_Edit = Tex("Btn_Edit", 0.5f, 0.55f, 160, 64, 0);
		menu.Btn_EditTex = menu.Btn_Edit.texture;
		menu.Btn_OkTex = Blank("Btn_Ok", 160, 64);
		menu.EmptyName = Tex("EmptyName", 0.35f, 0.68f, 384, 64, 0);
		menu.NameInPanel = Text("NameInPanel", -0.5f, 0.7f);
		NameFeild name = Obj("NameFeild").AddComponent<NameFeild>();
		// NameFeild works on the same objects as the menu: NAME_T as Name, NameInPanel as
		// NameMain, and the Edit button with its starting texture.
		name.Name = menu.NAME_T;
		name.NameMain = menu.NameInPanel;
		name.Btn_Edit = menu.Btn_Edit;
		name.Btn_EditText = menu.Btn_EditTex;

		// Free view
		menu.Btn_BackToCs = Tex("Btn_BackToCs", -1, 0.9f, 128, 64);
		menu.Ttl_FreeView = Tex("Ttl_FreeView", 0.4f, 1.5f, 256, 64);
		GUICarSel guiCarSel = Obj("GUICarSel").AddComponent<GUICarSel>();
		// made holds what was built since the Clear above: car details, icons and locks, the
		// emblem and name panels and the free-view pair.
		guiCarSel.MyGUITextures = made.ToArray();
		guiCarSel.Texts = new[] { menu.NAME_T, menu.NameInPanel };
	}

	static void Game()
	{
		made.Clear();
		// PlayerCar carries the body, its box and six scripts on one object; the three fields set
		// below all point at it.
		GameObject car = Obj("PlayerCar");
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>().size = new Vector3(1.5f, 1, 3);
		car.AddComponent<CarController>();
		CarController_RS driver = car.AddComponent<CarController_RS>();
		car.AddComponent<Swipe_RS>().Is_NeedBreak = true;
		PlayAreaScript playArea = car.AddComponent<PlayAreaScript>();
		TunnelLoop tunnel = car.AddComponent<TunnelLoop>();
		car.AddComponent<TunnelTrigger>();
		driver.MyCar = tunnel.MyCar = playArea.PlayerCar = car;
		driver.Cars = new GameObject[5];
		// The five car models are children at the car's origin, so they move with it; Car_1 also
		// serves as TunnelLoop's CarModel.
		for (int i = 0; i < 5; i++) driver.Cars[i] = Obj("Car_" + (i + 1), 0, 0, 0, car);
		// A child of the car, two up and six behind, so the camera moves with it.
		GameObject camera = Obj("MainCamera", 0, 2, -6, car);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Skybox>();
		tunnel.CarModel = driver.Cars[0];
		tunnel.CarFireBall = Obj("CarFireBall", 0, 0, 0, car);
		tunnel.Smoke = Obj("Smoke", 0, 0, -2, car);
		tunnel.CarFire = Obj("CarFire", 0, 0, 0, car);
		// The wreck piece, with its own Rigidbody and WreckForce, sits under CarFire, which starts
		// inactive.
		GameObject wreck = Obj("WreckPiece", 0, 0.5f, 0, tunnel.CarFire);
		wreck.AddComponent<Rigidbody>();
		wreck.AddComponent<WreckForce>();
		tunnel.CarFire.SetActive(false);

		// The tunnel: two pieces 450 long and two bars that move them ahead, the first bar ahead of the car
		GameObject tunnelObj = Obj("TunnelObj");
		// TunnelLoop and CarController_RS share the one tunnel object.
		tunnel.TunnelObj = driver.MyTunnel = tunnelObj;
		tunnel.TunnelMain1 = Obj("TunnelMain1", 0, 0, 0, tunnelObj);
		// The second piece starts one length, 450, ahead of the first. The bars are 20 × 20 × 1
		// trigger boxes: the first at z 30, ahead of the car at the origin, the second at 470, 440
		// further on.
		tunnel.TunnelMain2 = Obj("TunnelMain2", 0, 0, 450, tunnelObj);
		tunnel.TunnelBar1 = Box("TunnelBar1", 0, 0, 30, new Vector3(20, 20, 1), "TunnelTrigger", true, tunnelObj).gameObject;
		tunnel.TunnelBar2 = Box("TunnelBar2", 0, 0, 470, new Vector3(20, 20, 1), "TunnelTrigger", true, tunnelObj).gameObject;

		// Two obstacle holders 75 apart, four slots across the lane and a trigger just past them
		tunnel.Obstacle1 = Obj("Obstacle1", 0, 0, 150);
		// Obstacle2 sits 75 past Obstacle1 at 150; unlike the tunnel pieces, the holders have no
		// parent.
		tunnel.Obstacle2 = Obj("Obstacle2", 0, 0, 225);
		tunnel.ObstaclesObj1 = Slots(tunnel.Obstacle1, 0);
		// Slot 0 shows in the first holder and slot 3 in the second, the two outer lanes.
		tunnel.ObstaclesObj2 = Slots(tunnel.Obstacle2, 3);

		// The HUD
		GameObject hud = Obj("PlayAreaObj");
		playArea.PlayAreaObj = hud;
		playArea.Btn_Pause = Tex("Btn_Pause", 0.9f, 0.85f, 96, 96, 0.5f, hud);
		playArea.Panel_Dist = Tex("Panel_Dist", 0.02f, 0.9f, 256, 64, 0.5f, hud);
		playArea.Panel_Speed = Tex("Panel_Speed", 0.74f, 0.9f, 256, 64, 0.5f, hud);
		playArea.Panel_Time = Tex("Panel_Time", 0.42f, 0.9f, 192, 64, 0.5f, hud);
		playArea.Emblem = Tex("Emblem", 0.02f, 0.75f, 64, 64, 0.5f, hud);
		driver.RightTurn = Tex("RightTurn", 0.85f, 0.1f, 160, 160, 0.5f, hud);
		driver.LeftTurn = Tex("LeftTurn", 0.02f, 0.1f, 160, 160, 0.5f, hud);
		driver.HelpHands = new[] { Tex("HelpHand_Right", 0.85f, 0.32f, 128, 128, 0.5f, hud).gameObject, Tex("HelpHand_Left", 0.02f, 0.32f, 128, 128, 0.5f, hud).gameObject };
		// Both help hands are built, then switched off at once.
		foreach (GameObject hand in driver.HelpHands) hand.SetActive(false);
		playArea.Distance_T = Text("Distance_T", 0.04f, 0.95f, "", hud);
		playArea.Speed_T = Text("Speed_T", 0.76f, 0.95f, "", hud);
		// One time label serves three scripts: PlayAreaScript gets its object, TimeScript and
		// GUIPlayArea the GUIText itself.
		GUIText timeText = Text("TimeText", 0.44f, 0.95f, "", hud);
		playArea.TimeText = timeText.gameObject;
		playArea.PlayerName = Text("PlayerName", 0.07f, 0.8f, "", hud);
		playArea.Emblems = new Texture[6];
		for (int i = 0; i < 6; i++) playArea.Emblems[i] = Blank("Emblem_" + i, 64, 64);
		TimeScript time = Obj("TimeScript").AddComponent<TimeScript>();
		time.MyTimeText = timeText;
		GUIPlayArea guiPlayArea = Obj("GUIPlayArea").AddComponent<GUIPlayArea>();
		// made holds only the HUD textures made since the Clear at the start of Game; Box
		// colliders never enter it.
		guiPlayArea.MyGUITextures = made.ToArray();
		guiPlayArea.Texts = new[] { playArea.Distance_T, playArea.Speed_T, timeText, playArea.PlayerName };
		guiPlayArea.FullTex = new GUITexture[0];
		made.Clear();

		// The pause page
		GameObject pausePage = Obj("PausePage");
		playArea.PausePage = pausePage;
		PauseScript pause = pausePage.AddComponent<PauseScript>();
		pause.PausePage = pausePage;
		pause.PlayAreaObj = hud;
		// Every pause part is a child of PausePage. While the page is off, Host.Point and
		// Host.Look skip them, so "tap Btn_Retry" reaches the level-fail button instead, if that
		// is on screen.
		pause.Panel_Pause = Tex("Panel_Pause", 0.2f, 0.2f, 768, 480, 0.5f, pausePage);
		pause.Btn_Retry = Tex("Btn_Retry", 0.3f, 0.5f, 128, 96, 0.5f, pausePage);
		pause.Btn_Play = Tex("Btn_Play", 0.45f, 0.5f, 128, 96, 0.5f, pausePage);
		pause.Btn_Home = Tex("Btn_Home", 0.6f, 0.5f, 128, 96, 0.5f, pausePage);
		pause.Btn_Sound = Tex("Btn_Sound", 0.38f, 0.3f, 128, 96, 0.5f, pausePage);
		SoundButton(pause.Btn_Sound);
		pause.Btn_Mg = MoreGames(Tex("Btn_Mg", 0.52f, 0.3f, 128, 96, 0.5f, pausePage));
		GUIPause guiPause = Obj("GUIPause").AddComponent<GUIPause>();
		guiPause.MyGUITextures = made.ToArray();
		guiPause.Texts = new GUIText[0];
		guiPause.FullTex = new GUITexture[0];
		made.Clear();
		// Switched off last, after its textures are in made and GUIPause has them.
		pausePage.SetActive(false);

		// The level-fail panel, laid out off screen
		LevelFailScript fail = Obj("LevelFail").AddComponent<LevelFailScript>();
		// Apart from this panel, hidden by its negative scale, and BtnBar at alpha 0, the
		// level-fail parts start past the viewport's edges; FullTexPng covers the screen but
		// starts inactive.
		fail.Panle_LF = Panel("Panle_LF", 0.2f, 0.15f, 768, 560, -0.6f, -0.7f);
		fail.Ttl_LF = Tex("Ttl_LF", 0.4f, 1.5f, 256, 96);
		fail.Ttl_Score = Tex("Ttl_Score", -1, 0.6f, 192, 48);
		fail.Ttl_BestScore = Tex("Ttl_BestScore", 1.5f, 0.6f, 192, 48);
		fail.Panel_Score = Tex("Panel_Score", -1, 0.5f, 256, 96);
		fail.Panel_BestScore = Tex("Panel_BestScore", 1.5f, 0.5f, 256, 96);
		fail.Panel_Time = Tex("Panel_Time", 0.42f, -1, 192, 64);
		fail.BtnBar = Tex("BtnBar", 0, 0.03f, 1280, 128, 0);
		fail.Btn_Retry = Tex("Btn_Retry", 0.45f, -1, 128, 96);
		fail.Btn_Home = Tex("Btn_Home", -1, 0.05f, 128, 96);
		fail.Btn_Mg = MoreGames(Tex("Btn_Mg", 1.5f, 0.05f, 96, 96));
		fail.Btn_Fb = Tex("Btn_Fb", -1, 0.05f, 96, 96);
		fail.Btn_Watsap = Tex("Btn_Watsap", 1.5f, 0.05f, 96, 96);
		fail.Btn_Twitter = Tex("Btn_Twitter", -1, 0.05f, 96, 96);
		fail.Btn_FbMsg = Tex("Btn_FbMsg", 1.5f, 0.05f, 96, 96);
		fail.Score_T = Text("Score_T", -1, 0.52f);
		fail.BestScore_T = Text("BestScore_T", 1.5f, 0.52f);
		fail.TravelTime_T = Text("TravelTime_T", 0.45f, -1);
		GUITexture fullTex = Tex("FullTexPng", 0, 0, 1280, 800);
		fail.FullTexPng = fullTex.gameObject;
		fail.FullTexPng.SetActive(false);
		// A bare object at x 20 with no component.
		fail.AdsFreeBtn = Obj("AdsFreeBtn", 20, 0, 0);
		GUILevelFail guiLevelFail = Obj("GUILevelFail").AddComponent<GUILevelFail>();
		guiLevelFail.MyGUITextures = made.ToArray();
		guiLevelFail.Texts = new[] { fail.Score_T, fail.BestScore_T, fail.TravelTime_T };
		// FullTexPng goes both into MyGUITextures, through made, and into FullTex.
		guiLevelFail.FullTex = new[] { fullTex };
		made.Clear();

		// Unlock pop-ups, the sounds, the theme and the screen fitting
		UnLockPopUps popUps = Obj("UnLockPopUps").AddComponent<UnLockPopUps>();
		// Both pop-ups share one spot and scale; their texture arrays hold five car and six emblem
		// pictures, matching the five cars and six emblems of the menu.
		popUps.CarUnLockGUI = Panel("CarUnLockGUI", 0.35f, 0.4f, 384, 192, -0.465f, -0.2f);
		popUps.EmblumUnLOckGUI = Panel("EmblumUnLOckGUI", 0.35f, 0.4f, 384, 192, -0.465f, -0.2f);
		popUps.CarUnLockTex = new Texture[5];
		for (int i = 0; i < 5; i++) popUps.CarUnLockTex[i] = Blank("CarUnLock_" + i, 384, 192);
		popUps.EmblumeTex = new Texture[6];
		for (int i = 0; i < 6; i++) popUps.EmblumeTex[i] = Blank("EmblumUnLock_" + i, 384, 192);
		GUIFixer fixer = Obj("GUIFixer").AddComponent<GUIFixer>();
		// Only CarUnLockGUI and EmblumUnLOckGUI are in made at this point.
		fixer.MyGUITextures = made.ToArray();
		fixer.Texts = new GUIText[0];
		fixer.FullScreenTex = new GUITexture[0];
		GameSounds sounds = Sounds();
		// This scene's own GameSounds; the ambient, play-area and acceleration sources start as
		// the scene is built.
		sounds.Sound_Amb.audio.Play();
		sounds.Sound_PlayArea.audio.Play();
		sounds.Sound_Accel.audio.Play();
		TheamManager theme = Obj("TheamManager").AddComponent<TheamManager>();
		theme.GameTunnel = new Material { name = "GameTunnel" };
		theme.Obstcle = new Material { name = "Obstcle" };
		// By name, each theme's tunnel texture, obstacle texture and skybox share a place in their
		// arrays: 0 red or day, 1 blue or dusk, 2 green or night.
		theme.TunnelTex = new[] { Blank("Tunnel_Red", 512, 512), Blank("Tunnel_Blue", 512, 512), Blank("Tunnel_Green", 512, 512) };
		theme.ObstcleTex = new[] { Blank("Obstcle_Red", 256, 256), Blank("Obstcle_Blue", 256, 256), Blank("Obstcle_Green", 256, 256) };
		theme.Skyboxes = new[] { new Material { name = "Sky_Day" }, new Material { name = "Sky_Dusk" }, new Material { name = "Sky_Night" } };
	}

	/// <summary>Four obstacle slots across the lane, only the given one shown, and the trigger just past them.</summary>
	static GameObject[] Slots(GameObject holder, int shown)
	{
		GameObject[] slots = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// x = -2.7 + 1.8 i gives -2.7, -0.9, 0.9 and 2.7; at 1.8 wide, the four solid slots
			// meet edge to edge from -3.6 to 3.6.
			slots[i] = Box(holder.name + "_Slot" + i, -2.7f + 1.8f * i, 0, 0, new Vector3(1.8f, 2, 1), "ObstcleObj", false, holder).gameObject;
			// Only the chosen slot is active; the other three exist but are off.
			slots[i].SetActive(i == shown);
		}
		// The 20 × 20 trigger sits 5 past the slots, inside the holder.
		Box(holder.name + "_Trigger", 0, 0, 5, new Vector3(20, 20, 1), "ObstcleTrigger", true, holder);
		return slots;
	}

	static GameObject Sprite(string name, float x, float y, float scale, float width = 0, float height = 0)
	{
		GameObject g = Obj(name, x, y, 0);
		// Host.Look skips a collider whose x scale is 0, so the scale-0 buttons go unlisted,
		// though Host.Point, which does not test scale, can still tap them.
		g.transform.localScale = new Vector3(scale, scale, scale);
		g.AddComponent<SpriteRenderer>();
		// Only sprites given a width get a box, width × height × 0.2, which Host.Point needs to
		// find a 3D object by name; titles and panels have none.
		if (width > 0) g.AddComponent<Collider>().size = new Vector3(width, height, 0.2f);
		return g;
	}

	static void MenuGUI()
	{
		// Camera at z -10, with the background behind the sprites at z 5.
		GameObject camera = Obj("MainCamera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		MenuGUI menu = Obj("MenuGUI").AddComponent<MenuGUI>();
		menu.Ttl_Panel = Sprite("Ttl_Panel", 0, 3, 0);
		menu.Ttl_Extreme = Sprite("Ttl_Extreme", 0, 12, 1);
		menu.Ttl_Car = Sprite("Ttl_Car", -15, 3, 1);
		menu.Ttl_Stunts = Sprite("Ttl_Stunts", 25, 3, 1);
		menu.Btn_Play = Sprite("Btn_Play", 0, 0, 0, 2, 1);
		menu.Btn_Set = Sprite("Btn_Set", 0, -1.2f, 0, 1.5f, 1);
		menu.Btn_Store = Sprite("Btn_Store", 0, -1.2f, 0, 1.5f, 1);
		menu.Btn_Mg = Sprite("Btn_MG", 0, -1.2f, 0, 1.5f, 1);
		menu.Panel_Set = Sprite("Panel_Set", 0, 0, 0);
		menu.Ttl_Set = Sprite("Ttl_Set", 0, 10, 1);
		menu.Credits = Sprite("Credits", 0, 0, 0);
		menu.Btn_Sound = Sprite("Btn_Sound", 0, -2.5f, 0, 1.5f, 1);
		menu.Btn_Mg_Set = Sprite("Btn_MG_Set", 0, -2.5f, 0, 1.5f, 1);
		menu.Btn_Home_Set = Sprite("Btn_Home_Set", 0, -2.5f, 0, 1.5f, 1);
		menu.Panel_Store = Sprite("Panel_Store", 0, 0, 0);
		menu.Ttl_Store = Sprite("Ttl_Store", 0, 12, 1);
		menu.Panel_NoAds = Sprite("Panel_NoAds", -15, 0, 1);
		menu.Panel_UnLckAllCars = Sprite("Panel_UnLckAllCars", 15, 0, 1);
		menu.Btn_Buy1 = Sprite("Btn_Buy1", -3, -8, 1, 1.5f, 1);
		menu.Btn_Buy2 = Sprite("Btn_Buy2", 3, -8, 1, 1.5f, 1);
		menu.Btn_Home_Store = Sprite("Btn_Home_Store", 0, -2.5f, 0, 1.5f, 1);
		menu.Btn_Mg_Store = Sprite("Btn_MG_Store", 0, -2.5f, 0, 1.5f, 1);
		Obj("BackGround", 0, 0, 5).AddComponent<BackGround>();
		StoreDrag drag = Obj("StoreDrag").AddComponent<StoreDrag>();
		drag.dragObj = menu.Panel_Store;
		// StoreDrag moves the store panel sprite, with Is_LevelSel set.
		drag.Is_LevelSel = true;
		TimerScript timer = Obj("TimerScript").AddComponent<TimerScript>();
		timer.myFont = new Font { name = "Timer" };
		timer.Xval = 2.5f;
		timer.Yval = 20;
	}
}
