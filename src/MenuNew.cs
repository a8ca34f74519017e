/*
 * Runs a Unity front-end menu scene. A camera glides from a door pose to a menu pose, and
 * screen-space GUITexture elements slide or fade through title, menu, settings, store, car-select,
 * name-entry, emblem and free-view pages using iTween. ButtonDownEvent records which button a
 * touch started on, and acts at once for car icons, emblems, car raycasts and several panels.
 * ButtonUpEvent fires menu actions only when the release lands on that same button, then clears
 * the press flags. Boolean page flags decide which clicks take effect. Player name, emblem and
 * unlock counts go through PlayerPrefs, and the chosen car and emblem are written to static fields
 * on CarController_RS and PlayAreaScript before the "Loading" scene loads.
 */
using UnityEngine;


public class MenuNew : MonoBehaviour 
{

	/// <summary>
	/// Assigned in Start, so it refers to this menu only after this object's Start has run.
	/// </summary>
	public static MenuNew myScript;
	public GameObject MyCamera;
	
//Camera Transform poses	
	private bool Is_CamPosAtDoor1,Is_CamPosAtMenu,Is_CamBackToMenu;
	/// <summary>
	/// Camera target poses. Update lerps toward the door or menu pose, and DelayForCAmBack snaps
	/// straight to the menu pose.
	/// </summary>
	public GameObject CamPos_AtStart;
	public GameObject CamPos_AtDoor1;
	public GameObject CamPos_AtMenu;		
	public GameObject CamPos_AtFreeView;		
	
	public GameObject[] Door;//0-left,1-right
	public GameObject[] GlassDoor;
	public GameObject camPivot;

	
//Title Page______________________
	public GUITexture Btn_TapToCont;
	/// <summary>
	/// Press flag: set when a touch starts on the tap button and checked on release, so a tap
	/// counts only if it begins and ends on the button.
	/// </summary>
	private bool Is_Btn_TapToCont;
	/// <summary>
	/// Gate the repeating pulse loops BtnTapLoop and BtnPlayLoop. Is_PageMenu also stops
	/// CarIconLogic from sliding car details in while the menu is showing.
	/// </summary>
	private bool Is_PageTitle;
	private bool Is_PageMenu;
	private bool Is_PageSet;
	private bool Is_PageStore;
	
	
	
//Menu Page______________________
	public GUITexture Ttl_Extreme;
	public GUITexture Ttl_Car;
	public GUITexture Ttl_Stunts;
	public GUITexture PlayBar;
	public GUITexture Btn_Play;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Set;
	public GUITexture Btn_Store;
	
	
	/// <summary>
	/// Press flags for the main menu buttons, all cleared together in ButtonUpEvent after their
	/// checks.
	/// </summary>
	private bool Is_Btn_Play;
	private bool Is_Btn_Mg;
	private bool Is_Btn_Set;
	private bool Is_Btn_Store;
	/// <summary>
	/// True while the car select page is up; it gates car raycasts, the name label and the emblem
	/// buttons.
	/// </summary>
	private bool Is_CarSelPage;
	
	public GUITexture Btn_Home_Str;
	public GUITexture Btn_Mg_Str;
	public GUITexture Btn_Buy1_Str;
	public GUITexture Btn_Buy2_Str;
	public GUITexture Ttl_Store;
	public GUITexture Panel_Store;
	public GUITexture Panel_Noads;
	public GUITexture Panel_AllCars;
	
	
	
	
	private bool Is_Btn_Home_Str;
	private bool Is_Btn_Mg_Str;
	private bool Is_Btn_Buy1_Str;
	private bool Is_Btn_Buy2_Str;	
	
	public GUITexture Btn_Home_Set;
	public GUITexture Btn_Mg_Set;
	public GUITexture Btn_Sound_Set;
	public GUITexture Panel_Set;
	public GUITexture Ttl_Set;
	public GUITexture IntegerLogo;	
	public GUITexture PromoCode;	
	
	private bool Is_Btn_Home_Set;
	private bool Is_Btn_Mg_Set;
	
	public GameObject GlassSet;
	public GameObject CarBase;	
	

//Car Select Page______________________	
	public GUIText NAME_T;
	public GUITexture CarIconPanel;
	/// <summary>
	/// Indexed by car number 0 to 4; only the selected car's panel is slid on screen.
	/// </summary>
	public GUITexture[] CarDetails;
	/// <summary>
	/// CarIcons, CarIconsGrey and CarIconsGreen are parallel arrays of five, indexed by car number.
	/// </summary>
	public GUITexture[] CarIcons;
	public Texture[] CarIconsGrey;
	public Texture[] CarIconsGreen;
	/// <summary>
	/// Four lock icons, index-matched with CarUnLockText. CarLockCheck hides those whose index is
	/// below the unlocked car count.
	/// </summary>
	public GUITexture[] IconLocks;		
	
	public GUITexture EmblumPlate;
	/// <summary>
	/// Indexed by EmblumCount, which EmblumSelection uses to pick the plate texture, so it needs an
	/// entry for every emblem index 0 to 5.
	/// </summary>
	public Texture[] Emblumes;	
	public GUITexture[] UnlockCond;
	
	public GUITexture Btn_Menu_Cs;
	public GUITexture Btn_Start_Cs;	
	
	
	
	private bool Is_Btn_Menu_Cs;
	private bool Is_Btn_Start_Cs;
	
	
	private bool[] Is_CarIcon = new bool[5];
	/// <summary>
	/// Selected car, 0 to 4, always written together with CarController_RS.CarNum before
	/// CarIconLogic runs.
	/// </summary>
	private int CarIconNo;
	
	/// <summary>
	/// Five car models; CarIconLogic keeps only the selected one active.
	/// </summary>
	public GameObject[] MyCars;   
	
	/// <summary>
	/// Four unlock texts. Tapping car n (1 to 4) raises text n-1 to local y 0.12 and lowers the
	/// rest to -1.5.
	/// </summary>
	public GameObject[] CarUnLockText;
	
	
//Name panel Page______________________	
	public GUITexture NamePanel;
	public GUITexture Btn_Later;
	public GUITexture Btn_Edit;
	public GUITexture EmptyName;
	public Texture Btn_OkTex;
	public Texture Btn_EditTex;	
	public GUIText NameInPanel;
	public GUITexture Btn_BlankLable;
	/// <summary>
	/// True when the name panel was opened from the name label on the car select page. In that case
	/// "later" and "ok" return to car select instead of loading the game.
	/// </summary>
	private  bool Is_NameEditor;
	

	
//Emblume Selection Page______________________	
	
	public GUITexture Btn_Emblume;
	public GUITexture Btn_Ok_Emblume;
	public GUITexture[] EmblumIcons;
	
	
	public GUITexture Panel_Emblume;
	public GUITexture Ttl_Emblume;
	
	
	private bool Is_EmblumePage;
	/// <summary>
	/// EmblumCount is the chosen emblem index. EmblumUnL is how many emblems are unlocked, and
	/// icons with an index below it become selectable.
	/// </summary>
	private int EmblumCount,EmblumUnL;
	
	
	
	
//2nd Car camera Page______________________		
		public static bool Is_CameFromGame;
		public GameObject Title_3d;
		
//FreeIn_Cam Page______________________
		
		private int UnLockdCarCount;
		
		
		public GUITexture Btn_BackToCs;
		public GUITexture Ttl_FreeView;
		public GUITexture BlackPNG;
		
		
		/// <summary>
		/// While true, CamRotate stops spinning the pivot, car raycasts are ignored and the emblem
		/// button does nothing.
		/// </summary>
		private bool  Is_FreeView;
		/// <summary>
		/// Turned on by EnableCarSel 2.25 s after Play and off by the car-select menu button, so
		/// car raycasts are ignored until the icons have slid in.
		/// </summary>
		private bool Is_CarCanSel;
		
		public GameObject FreeParticle;
		
		
		public static int RetryCount ;
		
		/// <summary>
		/// Set by NamePanelIn and cleared by NamePanelOut; Update reads it to pick the edit or ok
		/// texture for Btn_Edit.
		/// </summary>
		public bool Is_NamePlatePage;
		
	
	
/// <summary>
/// Sets up the scene without waiting for a tap: the title page is dismissed immediately, the menu
/// slides in after 1 s, and the car select page is prepared with car 0 chosen.
/// </summary>
void Start()
{
	// These defaults must be written before the reads further down, so a first run sees the name
	// "Player", one unlocked emblem and emblem number 0.
	if(!PlayerPrefs.HasKey(MyEnum.DriverName))
	{
		PlayerPrefs.SetString(MyEnum.DriverName, "Player");
	}
	if(!PlayerPrefs.HasKey(MyEnum.UnLckdEmblumes))
	{
		PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes, 1);
	}
	if(!PlayerPrefs.HasKey(MyEnum.EmblumNo))
	{
		PlayerPrefs.SetInt(MyEnum.EmblumNo, 0);
	}
		
	
	
	
	if(RetryCount ==0)
	{
	}
		
	
	// PlayerPrefs.GetInt gives 0 for a missing key. With 0, only car 0 passes the CarIconNo <=
	// UnLockdCarCount test in CarIconLogic.
	UnLockdCarCount = PlayerPrefs.GetInt(MyEnum.UnLckCars);
	print("UnLockdCarCount: "+UnLockdCarCount);
		
		
	myScript = this;
	
   	Is_PageTitle = true;
	

	// Snaps the camera to the door pose. MenuPosTrue then switches the lerp target to the menu
	// pose 1 s later.
	MyCamera.transform.position = CamPos_AtDoor1.transform.position;
	MyCamera.transform.eulerAngles = CamPos_AtDoor1.transform.eulerAngles;
	Invoke("MenuPosTrue",1f);
		
	Invoke("MenuIn",1f);		
	// Called before CarIconLogic below, so Is_PageMenu is already true there and the car 0 details
	// panel is not slid in behind the menu.
	TitlePageOut();
		
	GameSounds.myScript.Sound_MenuIn.audio.Play();
	// Menu background music starts 2 s after the intro sound.
	Invoke("Sound_MenBGCall",2);
	
		
		
//Car Select page		
	 	CarIconNo =0;
		CarIconLogic();
		
		MyCars[0].gameObject.SetActive(true);
		
		for(int i=1 ;i<5; i++) 
		{MyCars[i].gameObject.SetActive(false) ;}
		
		// All unlock texts are hidden first. CarLockCheck below then re-activates the ones for
		// locked cars, so this order must be kept.
		for(int i=0 ;i<4; i++) 
		{CarUnLockText[i].gameObject.SetActive(false);}
				
		
		
		NAME_T.text = PlayerPrefs.GetString(MyEnum.DriverName);
		EmblumUnL = PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes);
		
		CarLockCheck();	
		
		
		EmblumCount= PlayerPrefs.GetInt(MyEnum.EmblumNo);
		// Copied to the static PlayAreaScript.EmblumCount so the saved emblem is used even if the
		// player never opens the emblem page.
		PlayAreaScript.EmblumCount = EmblumCount;
		EmblumSelection();	
		
		Is_FreeView= false;	
}

/// <summary>
/// Reads mouse or touch button 0 for clicks, moves the camera, and keeps the name panel's edit/ok
/// texture in step with the typed name.
/// </summary>
void Update()
{
	
			
	if( Input.GetMouseButtonDown(0) )
	{
		ButtonDownEvent(Input.mousePosition);
	}	
	if( Input.GetMouseButtonUp(0))
	{
		ButtonUpEvent(Input.mousePosition);
	}

	
	// Lerping by a frame-time fraction gives an easing approach. At 60 fps, deltaTime*2 is about
	// 0.033, so each frame covers roughly 3.3% of the remaining distance to the door pose, and
	// half that toward the menu pose.
	if(Is_CamPosAtDoor1 == true)
	{
		MyCamera.transform.position = Vector3.Lerp(MyCamera.transform.position,CamPos_AtDoor1.transform.position,Time.deltaTime*2);
	    MyCamera.transform.eulerAngles = Vector3.Lerp(MyCamera.transform.eulerAngles,CamPos_AtDoor1.transform.eulerAngles,Time.deltaTime*2);	
	}
	else if (Is_CamPosAtMenu == true)
	{
		MyCamera.transform.position = Vector3.Lerp(MyCamera.transform.position,CamPos_AtMenu.transform.position,Time.deltaTime);
	    MyCamera.transform.eulerAngles = Vector3.Lerp(MyCamera.transform.eulerAngles,CamPos_AtMenu.transform.eulerAngles,Time.deltaTime);
	}
	
	
	// Once the camera passes z -80, this runs every frame: both lerp flags stay cleared, the pivot
	// keeps rotating, and the door animators are held off with the doors at the origin.
	if(MyCamera.transform.position.z > -80)
	{
		Is_CamPosAtDoor1 = false;
		Is_CamPosAtMenu = false;
		
		CamRotate();
		CloseDoor1();
	}
		
	
	// Outside the editor, the default name "Player" or an empty name shows the edit texture; any
	// other name shows ok.
	if(Is_NamePlatePage == true && Is_NameEditor == false )
	{
		if(NAME_T.text == "Player" || NAME_T.text == string.Empty)
		{Btn_Edit.texture = Btn_EditTex;}
		else
		{Btn_Edit.texture = Btn_OkTex;}
	}	
		
	// Inside the editor, ok appears only when the typed text differs from the saved name, so an
	// unchanged name can't be "confirmed".
	if(Is_NamePlatePage == true && Is_NameEditor == true )
	{
		if(NAME_T.text != PlayerPrefs.GetString(MyEnum.DriverName))
		{Btn_Edit.texture = Btn_OkTex;}
		else
		{Btn_Edit.texture = Btn_EditTex;}
	}
		
		
		
		
				
		
}


void OpenDoor1()
{
	Door[0].GetComponent<Animator>().enabled = true;
	Door[1].GetComponent<Animator>().enabled = true;
}
/// <summary>
/// Disables the animators and then places both doors at world origin, which overrides any pose the
/// animation left them in.
/// </summary>
void CloseDoor1()
{
	Door[0].GetComponent<Animator>().enabled = false;
	Door[1].GetComponent<Animator>().enabled = false;
	
	Door[0].transform.position = Vector3.zero;
	Door[1].transform.position = Vector3.zero;

}

/// <summary>
/// Invoked 1 s after the start or the tap, switching the camera lerp from the door pose to the menu
/// pose.
/// </summary>
void MenuPosTrue() { Is_CamPosAtDoor1 = false; Is_CamPosAtMenu = true; }

/// <summary>
/// Rotates the pivot about the negative y axis at 5 degrees per second while not in free view.
/// </summary>
void CamRotate()
{
	if (Is_FreeView == false)
	{
		camPivot.transform.Rotate(Vector3.down * Time.deltaTime * 5);
	}
	
	else
	{
		if (this.GetComponent<TBDragOrbit>().enabled == false)
		{
		}		
		
	}

}

void GlassDoorOpen()
{
	GlassDoor[0].GetComponent<Animator>().enabled = true;
	GlassDoor[1].GetComponent<Animator>().enabled = true;
}




/// <summary>
/// Tests every button with no page check. Buttons parked off-screen by the slide-out tweens (around
/// ±1.5 in viewport units) have screen rects outside the display and can't be hit.
/// </summary>
void ButtonDownEvent(Vector2 position)
{
	if(Btn_TapToCont.GetScreenRect().Contains(position))
	{Is_Btn_TapToCont = true;GameSounds.myScript.Sound_Button.audio.Play();}	
	
	
	if(Btn_Play.GetScreenRect().Contains(position))
	{Is_Btn_Play = true;}	
	if(Btn_Set.GetScreenRect().Contains(position))
	{Is_Btn_Set = true;}	
	if(Btn_Store.GetScreenRect().Contains(position))
	{Is_Btn_Store = true;}	
	if(Btn_Mg.GetScreenRect().Contains(position))
	{Is_Btn_Mg = true;}	
	

	
	
	if(Btn_Home_Str.GetScreenRect().Contains(position))
	{Is_Btn_Home_Str = true;}	
	if(Btn_Mg_Str.GetScreenRect().Contains(position))
	{Is_Btn_Mg_Str = true;}	
	if(Btn_Buy1_Str.GetScreenRect().Contains(position))
	{Is_Btn_Buy1_Str = true;}
	if(Btn_Buy2_Str.GetScreenRect().Contains(position))
	{Is_Btn_Buy2_Str = true;}
	
	if(Btn_Home_Set.GetScreenRect().Contains(position))
	{Is_Btn_Home_Set = true;}	
	if(Btn_Mg_Set.GetScreenRect().Contains(position))
	{Is_Btn_Mg_Set = true;}	
	
	// Calls a static method on an Android Java class through AndroidJavaClass, passing a prompt
	// and a code string.
	if(PromoCode.GetScreenRect().Contains(position))
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
		jc.CallStatic("showPromoCode", "Enter Promo code to Unlock All Cars", "PROMO2015");
	}

	

	
	
	// Car icons act on press rather than release. Each case sets the car number, refreshes icons
	// and models, and moves the unlock texts. Only locked cars' texts show, since CarLockCheck
	// deactivates the others.
	for(int i=0 ;i<5; i++) 
	{
		if(CarIcons[i].GetScreenRect().Contains(position))
		{
		  GameSounds.myScript.Sound_CarSelBtn.audio.Play();
		
		  // Car 0 has no unlock text, so all four texts are lowered.
		  if(i==0)
		 {
			print("LevelNumbers -1- Is Pressed");
		   CarIconNo =0;CarController_RS.CarNum =0;	CarIconLogic();
		   for(int j=0 ;j<4; j++) 
		   {iTween.MoveTo(CarUnLockText[j].gameObject,iTween.Hash("y",-1.5, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}
					
		}
		 if(i==1)
		 {
				print("LevelNumbers -2- Is Pressed");
			CarIconNo =1;CarController_RS.CarNum =1;	CarIconLogic();
			for(int j=0 ;j<4; j++) 
		   {
					if(j==0)
					{ iTween.MoveTo(CarUnLockText[0].gameObject,iTween.Hash("y",0.12, "time",0.5,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}
					else
					{ iTween.MoveTo(CarUnLockText[j].gameObject,iTween.Hash("y",-1.5, "time",0.5,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}	
		   }			
		}
		 if(i==2)
		 { 
				  print("LevelNumbers -3- Is Pressed");
				CarIconNo =2;CarController_RS.CarNum =2;	CarIconLogic();
				for(int j=0 ;j<4; j++) 
				{
						if(j==1)
						{iTween.MoveTo(CarUnLockText[1].gameObject,iTween.Hash("y",0.12, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}
						else
						{iTween.MoveTo(CarUnLockText[j].gameObject,iTween.Hash("y",-1.5, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}		   
				}			
		}
		 if(i==3)
		 {
				 print("LevelNumbers -4- Is Pressed" );
			CarIconNo =3;CarController_RS.CarNum =3;	CarIconLogic();
			for(int j=0 ;j<4; j++) 
		   	{
					if(j==2)
					{iTween.MoveTo(CarUnLockText[2].gameObject,iTween.Hash("y",0.12, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}
					else
					{iTween.MoveTo(CarUnLockText[j].gameObject,iTween.Hash("y",-1.5, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}	
		   	}
		}
		 if(i==4)
		 {
				 print("LevelNumbers -5- Is Pressed");
			CarIconNo =4; CarController_RS.CarNum =4; CarIconLogic();
			
			for(int j=0 ;j<4; j++) 
		   	{
					if(j==3)
					{iTween.MoveTo(CarUnLockText[3].gameObject,iTween.Hash("y",0.12, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}
					else
					{iTween.MoveTo(CarUnLockText[j].gameObject,iTween.Hash("y",-1.5, "time",1,"islocal", true,"delay", 0, "easetype", iTween.EaseType.easeOutSine));}	
		   	}
			
		}
	}		

	}

	
	if(Btn_Menu_Cs.GetScreenRect().Contains(position))
	{Is_Btn_Menu_Cs = true;}	
	if(Btn_Start_Cs.GetScreenRect().Contains(position))
	{Is_Btn_Start_Cs = true;}	
	
	
	
	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	
	if(Is_CarSelPage == true && Is_CarCanSel == true)
	{
		// Exact comparison: it matches only after the slide-in tween has landed the start button
		// at x 0.795, so car taps during the slide are ignored.
		if(Btn_Start_Cs.transform.position.x == 0.795f)
		{
		
			RaycastHit hit;
			
			// Each of the five tagged-car blocks has the same effect. The first match sets
			// Is_FreeView, which fails the later blocks' conditions, so at most one runs per
			// press. The overlay flashes to alpha 0.5 over 0.5 s, then fades to 0 over 1 s.
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.tag == "Car_01" && Is_FreeView == false && Is_NameEditor == false && Is_EmblumePage == false)
			{
		    	CarSelOut(); FreeViewIn();
				Is_FreeView = true;Is_CarSelPage = false;
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
				Invoke("EnableFreeView",0.5f);
			}
			
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.tag == "Car_02" && Is_FreeView == false && Is_NameEditor == false && Is_EmblumePage == false)
			{
		    	CarSelOut(); FreeViewIn();
				Is_FreeView= true;Is_CarSelPage = false;
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
				Invoke("EnableFreeView",0.5f);
			}
			
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.tag == "Car_03" && Is_FreeView == false && Is_NameEditor == false && Is_EmblumePage == false)
			{
		    	CarSelOut(); FreeViewIn();
				Is_FreeView= true;Is_CarSelPage = false;
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
				Invoke("EnableFreeView",0.5f);
			}
			
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.tag == "Car_04" && Is_FreeView == false && Is_NameEditor == false && Is_EmblumePage == false)
			{
		    	CarSelOut(); FreeViewIn();
				Is_FreeView= true;Is_CarSelPage = false;
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
				Invoke("EnableFreeView",0.5f);
			}
			
			
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.tag == "Car_05" && Is_FreeView == false && Is_NameEditor == false && Is_EmblumePage == false)
			{
		    	CarSelOut(); FreeViewIn();
				Is_FreeView= true;Is_CarSelPage = false;
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
				iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
				Invoke("EnableFreeView",0.5f);
			}
			
		}
	}
		
	
	// Acts only when Btn_Later's alpha is exactly 0.5, the value NamePanelIn fades it to, so it is
	// dead while the panel is hidden.
	if(Btn_Later.GetScreenRect().Contains(position))
	{
		// In the editor this discards the typed name by restoring the saved one into NameFeild,
		// the label and the panel text. Otherwise it stores "Player" and starts the game.
		if(Btn_Later.color.a == 0.5f)
		{
			if(Is_NameEditor == true)
			{
				NameFeild.myScript.StringToEdit = PlayerPrefs.GetString(MyEnum.DriverName);
				NAME_T.text = PlayerPrefs.GetString(MyEnum.DriverName);
				NameInPanel.text = PlayerPrefs.GetString(MyEnum.DriverName);
				CarSelInFast();NamePanelOut(); Is_NameEditor = false;
				print("This One");
			}
			
			else
			{
			PlayerPrefs.SetString(MyEnum.DriverName,"Player");
			// Loading_RS.levelName must be set before loading "Loading" so that scene knows which
			// level to load next.
			Loading_RS.levelName = "Game";Application.LoadLevel("Loading"); print("Later Clicked");
			}
			
		}
		
		
	
	}	
	
	if(Btn_Edit.GetScreenRect().Contains(position))
	{
		// The texture set each frame in Update decides the action here: outside the editor, "ok"
		// on the name panel saves the name and loads the game; inside the editor, it saves the name
		// and returns to car select.
		if(Btn_Edit.texture == Btn_OkTex && Is_NameEditor == false && Is_NamePlatePage == true)
		{
			PlayerPrefs.SetString(MyEnum.DriverName, NAME_T.text);
			Loading_RS.levelName = "Game";Application.LoadLevel("Loading");
			
		}
		else if (Btn_Edit.texture == Btn_OkTex && Is_NameEditor == true)
		{
		PlayerPrefs.SetString(MyEnum.DriverName,NAME_T.text);
		CarSelInFast();NamePanelOut(); Is_NameEditor = false;
		}
		
	}	
	
	
	// Opens the name editor only from the car select page and not while the emblem page is up.
	if(Btn_BlankLable.GetScreenRect().Contains(position))
	{ 
		if( Is_CarSelPage == true && Is_EmblumePage == false)
		{
		Is_NameEditor = true;
		print("Enter Your Profile Name");
		CarSelOut(); NamePanelIn();
		}
	}	
	
	
	
//Emblume Selection
	if(Btn_Emblume.GetScreenRect().Contains(position))
	{
		if(Is_CarSelPage == true && Is_FreeView == false)
		{
			// Is_EmblumePage is set before CarSelOut so the emblem plate and name label stay on
			// screen while the rest of car select slides away.
			Is_EmblumePage = true;CarSelOut(); EmblemSelIn();
		}
	}
	
	
	
	
	if(Btn_Ok_Emblume.GetScreenRect().Contains(position))
	{
		if(Is_CarSelPage == true && Is_EmblumePage == true)
		{
			Is_EmblumePage = false; CarSelInFast(); EmblemSelOut();
		}
	}
	
	
	// An emblem icon is selectable only when its alpha is at least 0.5. EmblumLockCheck sets that
	// for indices below EmblumUnL, and EmblemSelOut fades all icons to 0, so hidden icons can't be
	// picked.
	for(int i=0; i<6;i++)
	{
		if(EmblumIcons[i].GetScreenRect().Contains(position))
		{
			if(i==0)
			{
				// Selecting saves the index to PlayerPrefs, mirrors it to PlayAreaScript and
				// updates the plate. For example, with EmblumUnL 1 only icon 0 passes.
				if( EmblumIcons[0].color.a >= 0.5f)
				{EmblumCount =0;PlayAreaScript.EmblumCount =0; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}
			}
			if(i==1)
			{
				if( EmblumIcons[1].color.a >= 0.5f)
				{EmblumCount =1;PlayAreaScript.EmblumCount =1; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}

			}
			if(i==2)
			{
				if( EmblumIcons[2].color.a >= 0.5f)
				{EmblumCount =2;PlayAreaScript.EmblumCount =2; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}
			}
			if(i==3)
			{
				if( EmblumIcons[3].color.a >= 0.5f)
				{EmblumCount =3;PlayAreaScript.EmblumCount =3; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}
			}
			if(i==4)
			{
				if( EmblumIcons[4].color.a >= 0.5f)
				{EmblumCount =4;PlayAreaScript.EmblumCount =4; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}
			}
			if(i==5)
			{
				if( EmblumIcons[5].color.a >= 0.5f)
				{EmblumCount =5;PlayAreaScript.EmblumCount =5; PlayerPrefs.SetInt(MyEnum.EmblumNo,EmblumCount);EmblumSelection();}
			}
		}
	}
	
	
	
//FreeView
	if(Btn_BackToCs.GetScreenRect().Contains(position))
	{
		// The camera snap waits 0.2 s, landing while the black overlay set to alpha 0.5 here still
		// covers the view.
		Invoke("DelayForCAmBack",0.2f);
		
		CarSelInFast();FreeViewOut(); Is_FreeView = false; Is_CarSelPage = true;
		iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0.5,"time",0,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.FadeTo(BlackPNG.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine));
		
		// Orbit control is disabled at once, so it no longer moves the camera before the delayed
		// snap.
		this.GetComponent<TBDragOrbit>().enabled = false;
		Title_3d.gameObject.transform.eulerAngles = new Vector3(0, 180f, 0);
	}
		
}

/// <summary>
/// Places the camera exactly on the menu pose, undoing any free-view orbit.
/// </summary>
void DelayForCAmBack()
{
	MyCamera.transform.position = CamPos_AtMenu.transform.position;
	MyCamera.transform.eulerAngles = CamPos_AtMenu.transform.eulerAngles;
	print(" Y Angle : " + MyCamera.transform.localEulerAngles.y);
}

/// <summary>
/// Invoked 0.5 s after entering free view, when the overlay fade-in has reached its half-alpha
/// peak.
/// </summary>
void EnableFreeView()
{this.GetComponent<TBDragOrbit>().enabled = true;}



/// <summary>
/// Each action needs both the release inside the button and the press flag from ButtonDownEvent.
/// The flags are then cleared whether or not they matched, so dragging off a button cancels it.
/// </summary>
void ButtonUpEvent(Vector2 position)
{
	// Same intro sequence as Start, with the doors opened first.
	if(Btn_TapToCont.GetScreenRect().Contains(position)  && Is_Btn_TapToCont==true)
	{
		OpenDoor1();
		Invoke("MenuPosTrue",1f);
		
		Invoke("MenuIn",1f);		
		TitlePageOut();
		GameSounds.myScript.Sound_MenuIn.audio.Play();
		
		Invoke("Sound_MenBGCall",2);
	}
	
	Is_Btn_TapToCont =false;
	
	if(Btn_Play.GetScreenRect().Contains(position) && Is_Btn_Play==true)
	{
		// Ignored once MenuOut has faded the play button fully to alpha 0.
		if(Btn_Play.guiTexture.color.a > 0)
		{
		MenuOut(); CarSelIn(); Is_CarSelPage = true;
		GameSounds.myScript.Sound_GlassDown.audio.Play();
		// The last car icon starts at 1.1 + 0.4 = 1.5 s and takes 0.75 s, ending at 2.25 s, the
		// same delay used here.
		Invoke("EnableCarSel",1+1.25f);
		}
	}	
	if(Btn_Set.GetScreenRect().Contains(position) && Is_Btn_Set==true)
	{
		MenuOut(); SettingsIn();
	}	
	if(Btn_Store.GetScreenRect().Contains(position) && Is_Btn_Store==true)
	{
		MenuOut(); StoreIn();
	}	
	if(Btn_Mg.GetScreenRect().Contains(position) && Is_Btn_Store==true)
	{
	}	
	
	Is_Btn_Play = false;Is_Btn_Set = false; Is_Btn_Store = false;Is_Btn_Mg = false;
	
	
	
	// Is_PageMenu must be true before BtnPlayLoop fires, or the pulse loop stops at once.
	if(Btn_Home_Str.GetScreenRect().Contains(position) && Is_Btn_Home_Str==true)
	{
		
		Is_PageMenu = true;
		Invoke("BtnPlayLoop",2.5f);
		StoreOut();
		MenuIn();
	}	
	if(Btn_Mg_Str.GetScreenRect().Contains(position) && Is_Btn_Mg_Str==true)
	{
		
	}	
	if(Btn_Buy1_Str.GetScreenRect().Contains(position) && Is_Btn_Buy1_Str==true)
	{
		
	}
	
	if(Btn_Buy2_Str.GetScreenRect().Contains(position) && Is_Btn_Buy2_Str==true)
	{
		
	}
	Is_Btn_Home_Str = false;Is_Btn_Mg_Str = false; Is_Btn_Buy1_Str = false; Is_Btn_Buy2_Str = false;
	
	
	
	
	if(Btn_Home_Set.GetScreenRect().Contains(position) && Is_Btn_Home_Set==true)
	{
		// Refreshes the unlock count and lock icons from PlayerPrefs before returning to the menu.
		UnLockdCarCount = PlayerPrefs.GetInt(MyEnum.UnLckCars);
		CarLockCheck();
		SettingsOut();MenuIn();
		Is_PageMenu = true;
		Invoke("BtnPlayLoop",2.5f);
	}	
	if(Btn_Mg_Set.GetScreenRect().Contains(position) && Is_Btn_Mg_Set==true)
	{
		
	}	
	
	Is_Btn_Home_Set = false;Is_Btn_Mg_Set = false;
	
	
	// Leaving car select resets to car 0, so the page always reopens on the first car.
	if(Btn_Menu_Cs.GetScreenRect().Contains(position) == true && Is_Btn_Menu_Cs == true)
	{
		MyCars[0].gameObject.SetActive(true);
		for(int i=1 ;i<5; i++) 
		{MyCars[i].gameObject.SetActive(false) ;}
		
		CarIconNo =0;CarController_RS.CarNum =0;	CarIconLogic();
		
		Is_CarSelPage = false;
		CarSelOut();MenuIn();
		
		Is_CarCanSel = false;
	}	
	if(Btn_Start_Cs.GetScreenRect().Contains(position) == true && Is_Btn_Start_Cs == true)
	{
		// Start works only at alpha exactly 0.5, which CarIconLogic sets for unlocked cars; locked
		// ones get 0.2.
		if(Btn_Start_Cs.guiTexture.color.a == 0.5f)
		{
		
		NameCheck();
		
		
		
		}
	}
	
	
	
	
	
	
	
	
	
		Is_Btn_Menu_Cs = false;
		Is_Btn_Start_Cs = false;
	
	
}



/// <summary>
/// The particle is activated and then jumped to local x 0 after 1 s with a zero-length tween; the
/// title and back button slide in after 0.2 s.
/// </summary>
void FreeViewIn()
{
	FreeParticle.gameObject.SetActive(true);
	iTween.MoveTo(FreeParticle.gameObject,iTween.Hash("x",0, "time",0,"islocal", true,"delay",0+1, "easetype", iTween.EaseType.easeOutSine));
	
	
	iTween.MoveTo(Ttl_FreeView.gameObject,iTween.Hash("y",0.935f, "time",1,"islocal", true,"delay",0.2f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_BackToCs.gameObject,iTween.Hash("x",0, "time",1,"islocal", true,"delay",0.2f, "easetype", iTween.EaseType.easeOutSine));
}

/// <summary>
/// Deactivates the particle and parks it at x 1000 so the next FreeViewIn starts it from
/// off-screen.
/// </summary>
void FreeViewOut()
{
	FreeParticle.gameObject.SetActive(false);
	iTween.MoveTo(FreeParticle.gameObject,iTween.Hash("x",1000, "time",0,"islocal", true,"delay",0+1, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Ttl_FreeView.gameObject,iTween.Hash("y",1.5f, "time",0.5,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_BackToCs.gameObject,iTween.Hash("x",-1, "time",0.5,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
}

void EnableCarSel() { Is_CarCanSel =true; }


/// <summary>
/// The default name "Player" sends the player to the name panel. Any other name is saved and the
/// game loads.
/// </summary>
void NameCheck()
{
	if(NAME_T.text == "Player" )
		   {
			print("Enter Your Profile Name");
			
			
			CarSelOut(); NamePanelIn();
		   }
		   else
		   {
			PlayerPrefs.SetString(MyEnum.DriverName,NAME_T.text);
			Loading_RS.levelName = "Game";Application.LoadLevel("Loading");
		   }
	
}


/// <summary>
/// Fades the panel parts to alpha 0.5. Btn_Later becomes clickable only once it reaches exactly
/// that value.
/// </summary>
void NamePanelIn()
{  
	Is_NamePlatePage = true;
	iTween.FadeTo(NamePanel.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Later.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Edit.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(EmptyName.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	
	// Zero time with a 0.25 s delay makes the panel text jump into place once the fade is
	// underway.
	iTween.MoveTo(NameInPanel.gameObject,iTween.Hash("x",0.44, "time",0,"islocal", true,"delay",0.25, "easetype", iTween.EaseType.easeOutSine));
	
}

void NamePanelOut()
{
	Is_NamePlatePage = false;
	iTween.FadeTo(NamePanel.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Later.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Edit.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(EmptyName.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.MoveTo(NameInPanel.gameObject,iTween.Hash("x",-0.5, "time",0,"islocal", true,"delay",0.25, "easetype", iTween.EaseType.easeOutSine));
	
}

/// <summary>
/// Enables the CarBase animator.
/// </summary>
void BarGateDown()
{
	CarBase.GetComponent<Animator>().enabled = true;
}

/// <summary>
/// One pulse per cycle: fade in over 0.75 s, fade out from 1.5 s, and reschedule at 2.25 s. It
/// stops once Is_PageTitle is false.
/// </summary>
void BtnTapLoop()
{
	if(Is_PageTitle == true)
	{
	iTween.FadeTo(Btn_TapToCont.gameObject,iTween.Hash("alpha",0.5f,"time",0.75f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_TapToCont.gameObject,iTween.Hash("alpha",0,"time",0.75f,"delay",0+1.5f,"easetype",iTween.EaseType.easeOutSine));
		Invoke("BtnTapLoop",0.75f+1.5f);
	}
}

/// <summary>
/// Same 2.25 s pulse on the play button, stopped when MenuOut clears Is_PageMenu.
/// </summary>
void BtnPlayLoop()
{
	if(Is_PageMenu == true)
	{
	iTween.FadeTo(Btn_Play.gameObject,iTween.Hash("alpha",0.5f,"time",0.75f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Play.gameObject,iTween.Hash("alpha",0,"time",0.75f,"delay",0+1.5f,"easetype",iTween.EaseType.easeOutSine));
		Invoke("BtnPlayLoop",0.75f+1.5f);
	}
}




	


/// <summary>
/// Drops the tap button to y -1 at once. The 2.5 s delay matches MenuIn's play-button fade, which
/// starts at 1.5 s and lasts 1 s.
/// </summary>
void TitlePageOut()
{
	
	iTween.MoveTo(Btn_TapToCont.gameObject,iTween.Hash("y",-1, "time",0,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	Is_PageTitle = false;	Is_PageMenu =true; Invoke("BtnPlayLoop",2.5f);
	
}

/// <summary>
/// Slides the titles and buttons to their on-screen viewport positions and fades the play button
/// and bar to alpha 0.5.
/// </summary>
void MenuIn()
{ 
	
	
	iTween.MoveTo(Ttl_Extreme.gameObject,iTween.Hash("y",0.75f, "time",1,"islocal", true,"delay",0.2f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Ttl_Car.gameObject,iTween.Hash("x",0.22f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));
	iTween.MoveTo(Ttl_Stunts.gameObject,iTween.Hash("x",0.45f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));
	iTween.MoveTo(Title_3d.gameObject,iTween.Hash("y",-13.5f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.FadeTo(Btn_Play.gameObject,iTween.Hash("alpha",0.5f,"time",1f,"delay",0+1.5f,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(PlayBar.gameObject,iTween.Hash("alpha",0.5f,"time",1f,"delay",0+1f,"easetype",iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Set.gameObject,iTween.Hash("x",0, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Store.gameObject,iTween.Hash("y",0.05f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg.gameObject,iTween.Hash("x",0.745f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
}

/// <summary>
/// Clears Is_PageMenu first, which stops the play pulse and lets CarIconLogic slide car details in.
/// </summary>
void MenuOut()
{
	
	Is_PageMenu =false;
	
	iTween.MoveTo(Ttl_Extreme.gameObject,iTween.Hash("y",1.5f, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Ttl_Car.gameObject,iTween.Hash("x",-1.5f, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutBounce));
	iTween.MoveTo(Ttl_Stunts.gameObject,iTween.Hash("x",1.5f, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutBounce));
	
	iTween.FadeTo(Btn_Play.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0+0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(PlayBar.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Set.gameObject,iTween.Hash("x",-1.5f, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Store.gameObject,iTween.Hash("y",-1, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg.gameObject,iTween.Hash("x",1.5f, "time",0.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Title_3d.gameObject,iTween.Hash("y",100, "time",1,"islocal", true,"delay",0.2f, "easetype", iTween.EaseType.easeOutSine));
}

/// <summary>
/// Scales the store panel to zero scale, then fades the two offer panels and slides the title and
/// buy buttons in after 0.5 s.
/// </summary>
void StoreIn()
{
	
	
	iTween.MoveTo(Btn_Home_Str.gameObject,iTween.Hash("x",0f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg_Str.gameObject,iTween.Hash("x",0.745f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
	
	iTween.ScaleTo(Panel_Store.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.FadeTo(Panel_Noads.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Panel_AllCars.gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));
	iTween.MoveTo(Ttl_Store.gameObject,iTween.Hash("y",0.7f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Buy1_Str.gameObject,iTween.Hash("x",0.253f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));
	iTween.MoveTo(Btn_Buy2_Str.gameObject,iTween.Hash("x",0.553f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutBounce));
}
void StoreOut()
{
	
	
	iTween.MoveTo(Btn_Home_Str.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg_Str.gameObject,iTween.Hash("x",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.ScaleTo(Panel_Store.gameObject,iTween.Hash("x",-0.6f,"y",-0.55,"time",0.5f,"islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.FadeTo(Panel_Noads.gameObject,iTween.Hash("alpha",0,"time",1f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Panel_AllCars.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Ttl_Store.gameObject,iTween.Hash("y",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Buy1_Str.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutBounce));
	iTween.MoveTo(Btn_Buy2_Str.gameObject,iTween.Hash("x",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutBounce));
}

/// <summary>
/// Shows the settings panel, buttons, sound button, promo button and logo after a 0.5 s delay.
/// </summary>
void SettingsIn()
{
	
	
	iTween.ScaleTo(Panel_Set.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"islocal",true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Ttl_Set.gameObject,iTween.Hash("y",0.7f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Home_Set.gameObject,iTween.Hash("x",0f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg_Set.gameObject,iTween.Hash("x",0.745f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Sound_Set.gameObject,iTween.Hash("y",0.15f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
iTween.MoveTo(PromoCode.gameObject,iTween.Hash("y",0.05f, "time",1,"islocal", true,"delay",0.5f, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.FadeTo(IntegerLogo.gameObject,iTween.Hash("alpha",0.5,"time",0.75f,"delay",0.5,"easetype",iTween.EaseType.easeOutSine));
	
}
void SettingsOut()
{
	
	iTween.ScaleTo(Panel_Set.gameObject,iTween.Hash("x",-0.6f,"y",-0.55,"time",0.5f,"islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Ttl_Set.gameObject,iTween.Hash("y",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(Btn_Home_Set.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Mg_Set.gameObject,iTween.Hash("x",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Sound_Set.gameObject,iTween.Hash("y",-0.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.FadeTo(IntegerLogo.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(PromoCode.gameObject,iTween.Hash("y",-0.5f, "time",0.5,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
}

/// <summary>
/// Icons are staggered by i/10 s: icon 0 starts at 1.1 s and icon 4 at 1.5 s. The four lock icons
/// move alongside their matching icons.
/// </summary>
void CarSelIn()
{
	iTween.MoveTo(CarIconPanel.gameObject,iTween.Hash("y",0.22f, "time",1.5f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	iTween.MoveTo(EmblumPlate.gameObject,iTween.Hash("x",0.02f, "time",1,"islocal", true,"delay",0+ 1, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(NAME_T.gameObject,iTween.Hash("x",0.12f, "time",1,"islocal", true,"delay",0+ 1, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Menu_Cs.gameObject,iTween.Hash("x",0.02f, "time",1,"islocal", true,"delay",0+ 1, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Start_Cs.gameObject,iTween.Hash("x",0.795f, "time",1,"islocal", true,"delay",0+ 1, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(CarDetails[0].gameObject,iTween.Hash("x",0.02f, "time",1,"islocal", true,"delay",0+ 1, "easetype", iTween.EaseType.easeOutSine));
	
	for(int i=0 ;i<5; i++) 
	{
		 iTween.MoveTo(CarIcons[i].gameObject,iTween.Hash("x",0.81f, "time",0.75f,"islocal", true,"delay",0+ 1.1+(i/10f), "easetype", iTween.EaseType.easeOutSine));
		if(i<4)
	    {iTween.MoveTo(IconLocks[i].gameObject,iTween.Hash("x",0.8625f, "time",0.75f,"islocal", true,"delay",0+ 1.1+(i/10f), "easetype", iTween.EaseType.easeOutSine));}
    }
	
	
	
	
}
/// <summary>
/// Shorter variant used when returning from the name panel, emblem page or free view: the panels
/// start at 0.25 s and the icons between 0.35 and 0.75 s.
/// </summary>
void CarSelInFast()
{
	iTween.MoveTo(CarIconPanel.gameObject,iTween.Hash("y",0.22f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine)); 
	
	iTween.MoveTo(EmblumPlate.gameObject,iTween.Hash("x",0.02f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(NAME_T.gameObject,iTween.Hash("x",0.12f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Menu_Cs.gameObject,iTween.Hash("x",0.02f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Start_Cs.gameObject,iTween.Hash("x",0.795f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(CarDetails[0].gameObject,iTween.Hash("x",0.02f, "time",0.5,"islocal", true,"delay",0+.25, "easetype", iTween.EaseType.easeOutSine));
	
	for(int i=0 ;i<5; i++) 
	{
		 iTween.MoveTo(CarIcons[i].gameObject,iTween.Hash("x",0.81f, "time",0.5,"islocal", true,"delay",0+.35+(i/10f), "easetype", iTween.EaseType.easeOutSine));
		if(i<4)
	    {iTween.MoveTo(IconLocks[i].gameObject,iTween.Hash("x",0.8625f, "time",0.5,"islocal", true,"delay",0+.35+(i/10f), "easetype", iTween.EaseType.easeOutSine));}
    }
}



void CarSelOut()
{
	// The emblem plate and name label stay when the emblem page is open, since that page is shown
	// over them.
	if(Is_EmblumePage == false)
	{
		iTween.MoveTo(EmblumPlate.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(NAME_T.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	}
	iTween.MoveTo(Btn_Menu_Cs.gameObject,iTween.Hash("x",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	iTween.MoveTo(Btn_Start_Cs.gameObject,iTween.Hash("x",1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
	
	for(int i=0 ;i<5; i++) 
	{
		iTween.MoveTo(CarIcons[i].gameObject,iTween.Hash("x",1.5f, "time",0.75f,"islocal", true,"delay",0+ i/10f, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(CarDetails[i].gameObject,iTween.Hash("x",-1.5f, "time",0.75f,"islocal", true,"delay",0+ 0, "easetype", iTween.EaseType.easeOutSine));
		if(i<4)
	    {iTween.MoveTo(IconLocks[i].gameObject,iTween.Hash("x",1.5f, "time",0.75f,"islocal", true,"delay",0+ (i/10f)+0.1f, "easetype", iTween.EaseType.easeOutSine));}
    }
	
	iTween.MoveTo(CarIconPanel.gameObject,iTween.Hash("y",1.5f, "time",0.5,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine)); 
	for(int i=0 ;i<4; i++) 
	{
		 iTween.MoveTo(CarUnLockText[i].gameObject,iTween.Hash("y",-1.5f, "time",1,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine)); 
	}
}

/// <summary>
/// Marks the selected icon green, activates only its car model and, outside the title and menu
/// pages, slides its details in. It then sets the start button's alpha to 0.5 or 0.2 by comparing
/// CarIconNo with UnLockdCarCount.
/// </summary>
void CarIconLogic()
{
	for(int i=0 ;i<5; i++) 
	{
		if(i== CarIconNo)
		{
		CarIcons[CarIconNo].guiTexture.texture = CarIconsGreen[CarIconNo];
		
		MyCars[CarIconNo].gameObject.SetActive(true);
			
		
			
			
				if (Is_PageMenu == false && Is_PageTitle == false)
				{iTween.MoveTo(CarDetails[CarIconNo].gameObject,iTween.Hash("x",0.02f, "time",0.75f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));}
		
		}
		else
		{
		CarIcons[i].guiTexture.texture = CarIconsGrey[i];
		
		MyCars[i].gameObject.SetActive(false);
		iTween.MoveTo(CarDetails[i].gameObject,iTween.Hash("x",-1.5f, "time",0.75f,"islocal", true,"delay",0, "easetype", iTween.EaseType.easeOutSine));}
		
		// For example, with UnLockdCarCount 2, cars 0 to 2 get alpha 0.5 and can start, while cars
		// 3 and 4 get 0.2.
		if(CarIconNo <= UnLockdCarCount)
		{Btn_Start_Cs.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);}
		
		else
		{Btn_Start_Cs.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f);}
	}
}



/// <summary>
/// The panel parts fade in; the icon alphas are set directly by EmblumLockCheck.
/// </summary>
void EmblemSelIn()
{
	iTween.FadeTo(Panel_Emblume.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0.2f,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Ok_Emblume.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0.2f,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Ttl_Emblume.gameObject,iTween.Hash("alpha",0.5,"time",0.5f,"delay",0.2f,"easetype",iTween.EaseType.easeOutSine));
	EmblumLockCheck();
	
}

void EmblemSelOut()
{
	iTween.FadeTo(Panel_Emblume.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Btn_Ok_Emblume.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	iTween.FadeTo(Ttl_Emblume.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	
	for(int i=0; i<6;i++)
	{
	iTween.FadeTo(EmblumIcons[i].gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1f+(i/10.0f),"easetype",iTween.EaseType.easeOutSine));	
	}
}

/// <summary>
/// EmblumCount must be a valid index into Emblumes.
/// </summary>
void EmblumSelection()
{
	EmblumPlate.guiTexture.texture = Emblumes[EmblumCount];
}

/// <summary>
/// Icons below EmblumUnL get alpha 0.5 (selectable); the rest get 0.2, which fails the 0.5 test in
/// ButtonDownEvent.
/// </summary>
void EmblumLockCheck()
{
	print(" EmblumUnL : " + EmblumUnL);
	for(int i=0; i< 6 ; i++)
	{
		if(i<EmblumUnL)
		{
			EmblumIcons[i].color = new Color(0.5f,0.5f,0.5f,0.5f);
			print(" EmblumUnL : " + EmblumUnL);
		}
		else
		{
			EmblumIcons[i].color = new Color(0.5f,0.5f,0.5f,0.2f);
		}
	}
	
}

/// <summary>
/// With UnLockdCarCount 2, locks and texts 0 and 1 are hidden, while 2 and 3 stay active.
/// </summary>
void CarLockCheck()
{
	for(int i=0 ;i<4; i++) 
	{	
	if(i<UnLockdCarCount)
	{	IconLocks[i].gameObject.SetActive(false); CarUnLockText[i].gameObject.SetActive(false); }
	else
	{	IconLocks[i].gameObject.SetActive(true); CarUnLockText[i].gameObject.SetActive(true); }
	}
}

/// <summary>
/// Invoked 2 s after the intro sound to start the menu background track.
/// </summary>
void Sound_MenBGCall()
{  GameSounds.myScript.Sound_MenuBG.audio.Play(); }


}
