/*
 * Handles the pause menu's buttons. A press inside Retry or Play arms a flag, and only a release
 * inside the same button acts on it. Acting undoes the pause that PlayAreaScript sets up:
 * Is_Paused is cleared, time scale goes back to 1, and the listener volume is restored from
 * Sound_RS.Sound. Home acts on release alone and loads the loading scene with the menu as its
 * target.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour
{
	public static PauseScript myScript;
	public GUITexture Panel_Pause;
	public GUITexture Btn_Play, Btn_Mg,Btn_Retry,Btn_Sound,Btn_Home;
	bool Is_Btn_Play,Is_Btn_Mg,Is_Btn_Retry,Is_Btn_Sound,Is_Btn_Home;	
	
	public GameObject PausePage;
	public GameObject PlayAreaObj;
	// Use this for initialization
	void Start ()
	{
		myScript = this;
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			ButtonDownEvent(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			ButtonUpEvent(Input.mousePosition);
		}		
	}
	
	void ButtonDownEvent(Vector2 position)
	{
		if (Btn_Retry.GetScreenRect().Contains(position)) 
			{
				// Retry resets the clock reference as soon as the button is pressed, before the
				// release decides whether the reload happens.
				TimeScript.Start_Time = Time.time;
				Is_Btn_Retry = true;
			}
		if (Btn_Play.GetScreenRect().Contains(position)) 
			{
				Is_Btn_Play = true;
			}		
	}
	
	void ButtonUpEvent(Vector2 position)
	{
		if (Btn_Retry.GetScreenRect().Contains(position) && Is_Btn_Retry && Btn_Retry.gameObject.activeInHierarchy)
			{
				PlayAreaScript.myScript.Is_Paused = false;
				Time.timeScale = 1;
				// LoadLevel takes effect at the end of the frame, so the volume lines below still
				// run before the scene changes.
				Application.LoadLevel(Application.loadedLevel);
				if (Sound_RS.Sound)
				{
					AudioListener.volume = 1;
				}
				else 
				{
					AudioListener.volume = 0;
				}
			}
		if (Btn_Play.GetScreenRect().Contains(position) && Is_Btn_Play && Btn_Play.gameObject.activeSelf)
			{
				PlayAreaScript.myScript.Is_Paused = false;
				Time.timeScale = 1;	
				
				PausePage.gameObject.SetActive(false);
				PlayAreaObj.gameObject.SetActive(true);
				
				
				if (Sound_RS.Sound)
				{
					AudioListener.volume = 1;
				}
				else 
				{
					AudioListener.volume = 0;
				}
			}
			
		if (Btn_Home.GetScreenRect().Contains(position)) 
			{
				PlayAreaScript.myScript.Is_Paused = false;
				MenuNew.Is_CameFromGame = true;
				Time.timeScale = 1;
				Loading_RS.levelName = "MenuScene";
				Application.LoadLevel("Loading");
				if (Sound_RS.Sound)
				{
					AudioListener.volume = 1;
				}
				else 
				{
					AudioListener.volume = 0;
				}
			}
			// Both flags are cleared on every release, wherever it lands, so a press that ends
			// elsewhere cannot carry over to a later release.
			Is_Btn_Retry = false;
			Is_Btn_Play = false;
	}
}
