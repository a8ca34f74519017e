/*
 * Runs a three-page sprite menu (main menu, settings, store) whose pages animate in and out with
 * iTween tweens. Clicks are found by raycasting from the main camera on left mouse down and up.
 * Update passes each press and release to ButtonDownEvent and ButtonUpEvent, which act only on the
 * page whose Is_..Page flag is true and identify buttons by the hit collider's GameObject name. A
 * press sets a per-button flag and gives visual feedback, and the release fires the action only if
 * that same button is still under the cursor; every release then clears all flags. A page change
 * clears the old page flag at once and sets the next one through a delayed Invoke, so clicks are
 * ignored during that delay.
 */
using UnityEngine;

/// <summary>
/// Both handlers use Camera.main, so the scene needs a camera tagged MainCamera. Physics.Raycast
/// only hits 3D colliders, so each button sprite needs one.
/// </summary>
public class MenuGUI : MonoBehaviour {

	//Main Menu Objects
	public GameObject Ttl_Panel;
	/// <summary>
	/// Title sprites are only tweened by MenuIn, MenuInFast and MenuOut and are never hit-tested.
	/// </summary>
	public GameObject Ttl_Extreme;
	public GameObject Ttl_Car;
	public GameObject Ttl_Stunts;
	/// <summary>
	/// These references are used for tinting and scaling. Clicks are matched by GameObject name
	/// instead, so the scene object behind Btn_Mg must be named "Btn_MG" for presses on it to
	/// register.
	/// </summary>
	public GameObject Btn_Play;
	public GameObject Btn_Mg;
	public GameObject Btn_Set;
	public GameObject Btn_Store;
	
	/// <summary>
	/// Gates all main-menu input in both handlers. It stays false until MakeTrueMenu runs.
	/// </summary>
	private bool Is_MenuPage = false;
	
	/// <summary>
	/// Press flags are set on mouse-down over the matching button and cleared on every mouse-up. A
	/// release therefore triggers an action only when the press began on that same button.
	/// </summary>
	private bool Is_BtnPlay = false;
	private bool Is_BtnMg = false;
	private bool Is_BtnSet = false;
	private bool Is_BtnStore = false;

	//Settings Objects
	public GameObject Panel_Set;
	/// <summary>
	/// Settings page objects, tweened by SettingsIn and SettingsOut. Credits is only scaled, never
	/// hit-tested.
	/// </summary>
	public GameObject Ttl_Set;
	public GameObject Credits;
	public GameObject Btn_Sound;
	public GameObject Btn_Mg_Set;
	public GameObject Btn_Home_Set;
	
	/// <summary>
	/// Set true only by MakeTrueSet, which is invoked 2 s after Settings is released on the main
	/// menu.
	/// </summary>
	private bool Is_SetPage = false;
	
	/// <summary>
	/// Press flags for the settings page, set and cleared like the main-menu flags.
	/// </summary>
	private bool Is_Btn_Mg_Set = false;
	private bool Is_Btn_Home_Set = false;
	private bool Is_Btn_Sound = false;
	
	//Store Objects
	public GameObject Ttl_Store;
	/// <summary>
	/// Only Home and MG are handled as input on the store page. The offer panels and buy buttons
	/// are just moved in and out by StoreIn and StoreOut.
	/// </summary>
	public GameObject Panel_Store;
	public GameObject Panel_NoAds;
	public GameObject Panel_UnLckAllCars;
	public GameObject Btn_Buy1;
	public GameObject Btn_Buy2;
	public GameObject Btn_Home_Store;
	public GameObject Btn_Mg_Store;
	
	/// <summary>
	/// Set true only by MakeTrueStore, 2 s after Store is released on the main menu.
	/// </summary>
	private bool Is_StorePage = false;
	
	private bool Is_BtnBuy1 = false;
	private bool Is_BtnBuy2 = false;
	/// <summary>
	/// Press flags for the store's two navigation buttons, handled like the main-menu flags.
	/// </summary>
	private bool Is_BtnHome_Store = false;
	private bool Is_BtnMg_Store = false;
	
	//Default Colors
	Color BtnDownColor = new Color(1, 1, 1, 0.25f);
	Color BtnUpColor = new Color(1, 1, 1, 1); 
	
	// Use this for initialization
	void Start () {
		
		// All pages start closed, so clicks during the intro animation do nothing.
		Is_MenuPage = false;
		Is_SetPage = false;
		Is_StorePage = false;
		
		// Main-menu input opens at 2.5 s. By then Play has finished growing (delay 1.5 s plus 1
		// s), while Set, Store and MG are still tweening until 3.75 s.
		Invoke("MakeTrueMenu", 2.5f);
		MenuIn();
	
	}
	
	/// <summary>
	/// Called through Invoke by name, so renaming this method or its two siblings breaks the Invoke
	/// strings without any compile error.
	/// </summary>
	void MakeTrueMenu()
	{
		Is_MenuPage = true;
	}
	
	void MakeTrueSet()
	{
		Is_SetPage = true;
	}
	
	void MakeTrueStore()
	{
		Is_StorePage = true;
	}
	
	// Update is called once per frame
	void Update () {
			// Detects left mouse button down event (code 0 = left mouse button)
	        if (Input.GetMouseButtonDown(0))
	        {
				// Press and release are tested separately. If both land in one frame, the press is
				// handled first and the release sees the flag it just set.
				ButtonDownEvent(Input.mousePosition);
				
				
	        }
	        
	        // Detects left mouse button up event (code 0 = left mouse button)
	        if (Input.GetMouseButtonUp(0))
	        {
				ButtonUpEvent(Input.mousePosition);
	        }
 	}
 	
 	void ButtonDownEvent(Vector2 position)
 	{
		// The ray goes from the main camera through the cursor. Each page section below casts it
		// up to 100 world units and looks only at the nearest collider it hits.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);  
		RaycastHit hit;
		
		//Main Menu
		if(Is_MenuPage)
		{
			// Only the first collider hit counts, so any collider placed in front of a button
			// blocks clicks on it.
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				// Play's rest scale is 1.5. A press grows it to 1.75 and shrinks the other three
				// from 1 to 0.75, all over 0.05 s.
				if(hit.collider.gameObject.name == "Btn_Play")
				{
					// The other buttons are dimmed so the pressed one stands out. They regain full
					// opacity on release while the menu stays open, or when MenuIn or MenuInFast
					// runs.
					Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1.75, "y", 1.75, "z", 1.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", .75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Is_BtnPlay = true;
				    print(""+hit.collider.gameObject.name);
				}
				
				// This checks the scene name "Btn_MG", not the field name. The pressed button
				// grows to 1.25, Play drops to 1 (below its 1.5 rest size), and the other two go
				// to 0.75.
				if(hit.collider.gameObject.name == "Btn_MG")
				{
					Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Is_BtnMg = true;
				    print(""+hit.collider.gameObject.name);
				}
				
				// Same pattern as the MG case, with Set as the button grown to 1.25.
				if(hit.collider.gameObject.name == "Btn_Set")
				{
					Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Is_BtnSet = true;
				    print(""+hit.collider.gameObject.name);
				}
				
				// Same pattern again, with Store as the grown button.
				if(hit.collider.gameObject.name == "Btn_Store")
				{
					Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Is_BtnStore = true;
				    print(""+hit.collider.gameObject.name);
				}
			}
		}
		
		//Settings
		if(Is_SetPage)
		{
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				// On a settings press, the pressed button grows to 1.25 and the other two dim and
				// shrink to 0.75 in x and y.
				if(hit.collider.gameObject.name == "Btn_Home_Set")
				{
					Is_Btn_Home_Set = true;
				    print(""+hit.collider.gameObject.name);
					
					Btn_Sound.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Mg_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				}
				
				// The string is "Btn_MG_Set" and must match the scene object's name exactly,
				// including case.
				if(hit.collider.gameObject.name == "Btn_MG_Set")
				{
					Is_Btn_Mg_Set = true;
				    print(""+hit.collider.gameObject.name);
					
					Btn_Sound.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Home_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				}
				
				if(hit.collider.gameObject.name == "Btn_Sound")
				{
					Is_Btn_Sound = true;
				    print(""+hit.collider.gameObject.name);
					
					Btn_Mg_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					Btn_Home_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 0.75, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
				}
			}
		}
		
		//Store
		if(Is_StorePage)
		{
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				// Only Home and MG are recognised on the store page. The pressed one grows to
				// 1.25, and the other dims and shrinks to 0.75.
				if(hit.collider.gameObject.name == "Btn_Home_Store")
				{
					Is_BtnHome_Store = true;
				    print(""+hit.collider.gameObject.name);
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Btn_Mg_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
				}
				
				// Matches the scene name "Btn_MG_Store" exactly.
				if(hit.collider.gameObject.name == "Btn_MG_Store")
				{
					Is_BtnMg_Store = true;
				    print(""+hit.collider.gameObject.name);
					
					iTween.ScaleTo(hit.collider.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "z", 1.25, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", 0.75, "y", 0.75, "z", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
					
					Btn_Home_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnDownColor;
				}
			}
		}
 	}
 	
 	void ButtonUpEvent(Vector2 position)
 	{
		// The ray is cast again from the cursor's position at release. Releasing away from the
		// pressed button hits another object or nothing, so no action fires.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);  
		RaycastHit hit;
		
		//Main Menu
		if(Is_MenuPage)
		{
			if (Physics.Raycast(ray, out hit, 100)) 
			{
					// After MenuOut, no page flag is set again by this class, so menu input
					// handled here ends.
					if(hit.collider.gameObject.name == "Btn_Play" && Is_BtnPlay)
					{
						Is_MenuPage = false;
						MenuOut();
						print(""+hit.collider.gameObject.name);
						
					}
					// Releasing MG only logs the name, and the menu stays open.
					if(hit.collider.gameObject.name == "Btn_MG" && Is_BtnMg)
					{
						print(""+hit.collider.gameObject.name);
					}
					if(hit.collider.gameObject.name == "Btn_Set" && Is_BtnSet)
					{
						// Is_MenuPage is cleared before the restore block below, which keeps that
						// block from re-scaling the buttons MenuOut is collapsing.
						Is_MenuPage = false;
						// Settings become interactive 2 seconds after release. SettingsIn's tweens
						// start after 0.5 seconds and run up to 1 second, so they finish by 1.5
						// seconds.
						Invoke("MakeTrueSet", 2);
						MenuOut();
						SettingsIn();
						print(""+hit.collider.gameObject.name);
					}
					if(hit.collider.gameObject.name == "Btn_Store" && Is_BtnStore)
					{
						// StoreIn and MenuOut tween different objects, so their call order does
						// not matter. The store opens to clicks after 2 s, once its scale-ups,
						// which start at 0.5 s or later, are done.
						Is_MenuPage = false;
						StoreIn();
						MenuOut();
						Invoke("MakeTrueStore", 2);
						print(""+hit.collider.gameObject.name);
						
					}
			}
		}
			
		// These flags are cleared on every release, hit or not, so a press never carries over to a
		// later click.
		Is_BtnPlay = false;
		Is_BtnMg = false;
		Is_BtnSet = false;
		Is_BtnStore = false;
		
		// This block runs only when the release did not leave the menu, and restores full opacity
		// and rest scales over 0.2 s. For example, pressing Set and releasing elsewhere takes Set
		// from 1.25 to 1, Play from 1 to 1.5, and Store and MG from 0.75 to 1.
		if(Is_MenuPage)
		{
			Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
			Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
			Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
			Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
			
			iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "z", 1.5, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
			iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				
		}
		
		//Settings
		if(Is_SetPage)
		{
			if (Physics.Raycast(ray, out hit, 100)) 
			{
					// Returning home uses MenuInFast, whose buttons are done by 2.75 s, while
					// SettingsOut collapses this page. The menu takes clicks again 2 s later.
					if(hit.collider.gameObject.name == "Btn_Home_Set" && Is_Btn_Home_Set)
					{
						MenuInFast();
						SettingsOut();
						// Is_SetPage is cleared before the restore block below so it does not
						// fight SettingsOut's shrink. The menu section above already ran with
						// Is_MenuPage false, so this release is not handled twice.
						Is_SetPage = false;
						Invoke("MakeTrueMenu", 2);
						
					}
					if(hit.collider.gameObject.name == "Btn_MG_Set" && Is_Btn_Mg_Set)
					{
						
					}
					if(hit.collider.gameObject.name == "Btn_Sound" && Is_Btn_Sound)
					{
						
					}
			}
		}
				
		// Cleared on every release, like the main-menu flags.
		Is_Btn_Home_Set = false;
		Is_Btn_Mg_Set = false;
		Is_Btn_Sound = false;
		
		// Only x and y are in the hash, so these tweens return x and y to 1 and leave z at
		// whatever the press set.
		if(Is_SetPage)
		{
				Btn_Sound.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
				Btn_Mg_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
				Btn_Home_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
				
				iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 1, "y", 1,  "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				
		}
		
		//Store
		if(Is_StorePage)
		{
			if (Physics.Raycast(ray, out hit, 100)) 
			{
					// Returning from the store uses the full MenuIn timeline, whose buttons finish
					// at 3.75 s, yet the menu reopens after the same 2 s as from settings.
					if(hit.collider.gameObject.name == "Btn_Home_Store" && Is_BtnHome_Store)
					{
						Is_StorePage = false;
						Invoke("MakeTrueMenu", 2);
						MenuIn();
						StoreOut();
					}
					if(hit.collider.gameObject.name == "Btn_MG_Store" && Is_BtnMg_Store)
					{
						
					}
					
			}
		}
		// Cleared on every release.
		Is_BtnHome_Store = false;
		Is_BtnMg_Store = false;
		
		// While the store stays open, both navigation buttons return to full opacity and an x and
		// y scale of 1.
		if(Is_StorePage)
		{
				Btn_Mg_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
				Btn_Home_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
				
				iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.05f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
				
		}
 	}
 	
 	//Menu
	void MenuIn()
	{
		// Colours are reset first because leaving through Settings or Store skips the restore
		// block, so the other buttons keep BtnDownColor until this point.
		Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
	
		// Timeline from the call: the panel grows over 0 to 1 s, Extreme drops in over 0.8 to 1.8
		// s, and Car and Stunts bounce in over 1 to 2 s. Play then grows from 1.5 s, followed by
		// Set at 2.25 s, Store at 2.5 s and MG at 2.75 s, each over 1 s, so the last tween ends at
		// 3.75 s. All targets are local.
		iTween.ScaleTo(Ttl_Panel.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "time", 1f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Extreme.gameObject, iTween.Hash("y", 4.29, "time", 1f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Car.gameObject, iTween.Hash("x", -3.25, "time", 1f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Ttl_Stunts.gameObject, iTween.Hash("x", 2, "time", 1f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "z", 1.5, "time", 1f, "islocal", true, "delay", 1.5, "easetype", iTween.EaseType.easeOutSine));
		// Scale and move run together. On a return, MenuOut has left these three at local (0,
		// -1.2) with zero x and y scale, so they fan out from there.
		iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 2.25, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", -2.3, "y", -2.5, "time", 1f, "islocal", true, "delay", 2.25, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 2.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", 0, "y", -3.45, "time", 1f, "islocal", true, "delay", 2.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 2.75, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 2.3, "y", -2.5, "time", 1f, "islocal", true, "delay", 2.75, "easetype", iTween.EaseType.easeOutSine));
	}
	
	void MenuInFast()
	{
		// Targets, easing and title timing match MenuIn, but the button delays are 1, 1.25, 1.5
		// and 1.75 s, so the buttons finish at 2.75 s instead of 3.75 s.
		Btn_Play.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Mg.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
	
		iTween.ScaleTo(Ttl_Panel.gameObject, iTween.Hash("x", 1.25, "y", 1.25, "time", 1f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Extreme.gameObject, iTween.Hash("y", 4.29, "time", 1f, "islocal", true, "delay", 0.8, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Car.gameObject, iTween.Hash("x", -3.25, "time", 1f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Ttl_Stunts.gameObject, iTween.Hash("x", 2, "time", 1f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "z", 1.5, "time", 1f, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 1.25, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", -2.3, "y", -2.5, "time", 1f, "islocal", true, "delay", 1.25, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 1.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", 0, "y", -3.45, "time", 1f, "islocal", true, "delay", 1.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 1.75, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 2.3, "y", -2.5, "time", 1f, "islocal", true, "delay", 1.75, "easetype", iTween.EaseType.easeOutSine));
	}
	
	void MenuOut()
	{
		// The exit has no delays. Titles leave over 0.5 s (panel to scale 0, Extreme up to y 12,
		// Car and Stunts out to x -15 and 25), and the buttons go in 0.25 s.
		iTween.ScaleTo(Ttl_Panel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Extreme.gameObject, iTween.Hash("y", 12, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Car.gameObject, iTween.Hash("x", -15, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Ttl_Stunts.gameObject, iTween.Hash("x", 25, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Play.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		// Set, Store and MG gather at local (0, -1.2) while shrinking, which is where MenuIn and
		// MenuInFast fan them out from.
		iTween.MoveTo(Btn_Set.gameObject, iTween.Hash("x", 0, "y", -1.2, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", 0, "y", -1.2, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x", 0, "y", -1.2, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	
	}
	
	//Settings
	
	void SettingsIn()
	{
		// Leaving through Home skips the settings restore block, so Sound and MG may still hold
		// BtnDownColor from that press until they are reset here.
		Btn_Sound.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Mg_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Home_Set.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		
		iTween.ScaleTo(Panel_Set.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Set.gameObject, iTween.Hash("y", 4.2, "time", 0.5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Credits.gameObject, iTween.Hash("x", 1.4, "y", 1.4, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", .5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		// Home and MG slide out to x -2 and x 2 over 0.5 s. Sound's scale and move take 1 s and
		// end at x 0.
		iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 2, "time", 0.5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", 0, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Home_Set.gameObject, iTween.Hash("x", -2, "time", 0.5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
	}
	
	void SettingsOut()
	{
		// This mirrors SettingsIn with no delay: the buttons shrink to 0 and gather at x 0 in 0.25
		// s, the title rises to y 10 in 0.5 s, and the panel and Credits shrink over 0.5 s and 1
		// s.
		iTween.ScaleTo(Panel_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Set.gameObject, iTween.Hash("y", 10, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Credits.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", .25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg_Set.gameObject, iTween.Hash("x", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Sound.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Home_Set.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Home_Set.gameObject, iTween.Hash("x", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	
	}
	
	//Store
	
	void StoreIn()
	{
		// Leaving through Home skips the store restore block, so MG may still be dimmed from that
		// press.
		Btn_Mg_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		Btn_Home_Store.gameObject.GetComponent<SpriteRenderer>().color = BtnUpColor;
		
		// Timeline: the panel and title start at 0.5 s, and the offer panels bounce in from the
		// sides over 1 to 2 s. The buy buttons drop to y -0.8 over 1.5 to 1.75 s, so everything
		// settles before the store takes clicks at 2 s.
		iTween.ScaleTo(Panel_Store.gameObject, iTween.Hash("x", 1.5, "y", 1.5, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Store.gameObject, iTween.Hash("y", 3.8, "time", 0.5f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Panel_NoAds.gameObject, iTween.Hash("x", -3, "time", 1, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Panel_UnLckAllCars.gameObject, iTween.Hash("x", 3, "time", 1, "islocal", true, "delay", 1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Btn_Buy1.gameObject, iTween.Hash("y", -0.8, "time", 0.25, "islocal", true, "delay", 1.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Buy2.gameObject, iTween.Hash("y", -0.8, "time", 0.25, "islocal", true, "delay", 1.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		// The navigation buttons slide to x ±2 at once, but their scale-ups start at 0.5 s, so
		// they only become visible as they grow.
		iTween.MoveTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 2, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "islocal", true, "delay", 0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Home_Store.gameObject, iTween.Hash("x", -2, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	}
	
	void StoreOut()
	{
		// Everything leaves with no delay, mostly in 0.25 s: the offer panels go to x ±15, the buy
		// buttons to y -8, and the title to y 12 over 0.5 s. This overlaps only MenuIn's panel
		// growth, since MenuIn's other tweens start at 0.8 s or later.
		iTween.ScaleTo(Panel_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Ttl_Store.gameObject, iTween.Hash("y", 12, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Panel_NoAds.gameObject, iTween.Hash("x", -15, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Panel_UnLckAllCars.gameObject, iTween.Hash("x", 15, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Btn_Buy1.gameObject, iTween.Hash("y", -8, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Buy2.gameObject, iTween.Hash("y", -8, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg_Store.gameObject, iTween.Hash("x", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Home_Store.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Home_Store.gameObject, iTween.Hash("x", 0, "time", 0.25f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutSine));
	}
}
